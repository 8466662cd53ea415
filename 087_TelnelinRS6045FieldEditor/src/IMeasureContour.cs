/*
 * Exposes a contour as start and stop indexes plus display values.
 */
namespace Telnelin.RS6045.FieldEditor
{
    using System;
    using Telnelin.FieldEditor;

    public interface IMeasureContour
    {
        UInt16 StartIndex { get; }
        UInt16 StopIndex { get; }
        DispMeaVal[] DispMeaValues { get;  set; }
    }
}
