/*
 * Named list types for integer and double-precision points. Both are marked serializable so a
 * whole list can be serialized as one object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Telnelin.Geometric;

namespace Telnelin.FieldEditor.Utils
{
    [Serializable()]
    public class PolyLine:List<Point>
    {
        public PolyLine(int capacity):base(capacity){}
        public PolyLine():base(){}
    }
    [Serializable()]
    public class PolyLineD : List<PointD>
    {
        public PolyLineD(int capacity) : base(capacity) { }
        public PolyLineD() : base() { }
    }
}
