/*
 * DangerZone.Deserialize sets this as the formatter's Binder, so undo snapshots can only rebuild
 * contour types.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Telnelin.FieldEditor.Utils;
using Telnelin.Geometric;

namespace Telnelin.RS6045.FieldEditorImpl
{
    /// <summary>
    /// Restricts deserialization of danger zone data to the contour types; any other type name
    /// is rejected with a SerializationException.
    /// </summary>
    public class DangerZoneSerializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type desiredType = null;

            // Types are matched by full name only, and assemblyName is ignored. For the generic
            // list, the full name includes the assembly-qualified name of PolyLineD, so that name
            // must match exactly.
            if (typeName.Equals(typeof(PolyLineD).FullName))
            {
                desiredType = typeof(PolyLineD);
            }
            else if (typeName.Equals(typeof(PointD).FullName))
            {
                desiredType = typeof(PointD);
            }
            else if (typeName.Equals(typeof(List<PolyLineD>).FullName))
            {
                desiredType = typeof(List<PolyLineD>);
            }

            if (desiredType == null)
            {
                throw new SerializationException("Type not allowed in danger zone data: " + typeName);
            }

            return desiredType;
        }
    }
}
