/*
 * Builds a table of beam directions in radians from a field access profile, evenly spaced and
 * decreasing from the start angle. Callers can read a beam by index or find the beam nearest to a
 * given angle in degrees.
 */
using System;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class BeamAngles : RS6045.FieldEditor.IBeamAngles
    {
        double[] m_values;
        public double[] Values { get { return m_values; } }

        internal BeamAngles(Telnelin.FieldEditor.FieldAccessProfile fieldAccessProfile)
        {
            m_values = new double[fieldAccessProfile.BeamCount];
            // Step per beam: an AngleRange of 180 over 360 beams gives 0.5, so beam i points at
            // StartAngle - 0.5*i degrees.
            double deltaAngle = fieldAccessProfile.AngleRange / fieldAccessProfile.BeamCount;
            for (int i = 0; i < m_values.Length; i++)
            {
                m_values[i] = Geometric.ConvertAngle.Deg2Rad(fieldAccessProfile.StartAngle - i * deltaAngle);
            }
        }

        #region IBeamAngles 成员

        public double this[int index]
        {
            get
            {
                // An index outside the table yields 0.0 instead of throwing.
                if (index < 0 || index >= m_values.Length)
                    return 0.0;
                else
                    return m_values[index];
            }
        }

        public int Length
        {
            get { return m_values.Length; }
        }

        public int IndexAtDeg(double deg)
        {
            // Linear nearest-match scan over the radian table. The strict < keeps the first of
            // tied beams, and an empty table returns -1.
            int index = -1;
            double minDelta = Double.MaxValue;
            double rad = Geometric.ConvertAngle.Deg2Rad(deg);
            for (int i = 0; i < m_values.Length; i++)
            {
                double delta = Math.Abs(m_values[i] - rad);
                if (delta < minDelta)
                {
                    minDelta = delta;
                    index = i;
                }
            }
            return index;
        }

        #endregion
    }
}
