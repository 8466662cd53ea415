/*
 * Holds one offset point per beam, copied from the device profile when constructed, and exposes it
 * both as the raw array and through a bounds-checked indexer.
 */
using Telnelin.FieldEditor.Utils;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;
using System;
using System.Collections.Generic;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class BeamOffsets : RS6045.FieldEditor.IBeamOffsets
    {
        private PointD[] m_values;
        /// <summary>
        /// Returns the internal array itself, so writes through it change the offsets this object
        /// reports.
        /// </summary>
        public PointD[] Values
        {
            get { return m_values; }
        }

        public BeamOffsets(FieldAccessProfile fieldAccessProfile)
        {
            m_values = new PointD[fieldAccessProfile.BeamCount];
            fieldAccessProfile.BeamOffsetPositions.CopyTo(m_values, 0);
        }

        public PointD this[int index]
        {
            get
            {
                // An out-of-range index yields a default PointD instead of throwing.
                if (index < 0 || index >= m_values.Length)
                {
                    return new PointD();
                }
                return m_values[index];
            }
        }

        public int Length
        {
            get { return m_values.Length; }
        }
    }
}
