/*
 * Builds the beam direction table for a layout split into two halves of 0.2-degree steps. The
 * first half counts down from the profile's start angle, the second from 92.2 degrees. Values are
 * stored in radians and read back by index or by nearest angle, the same way as the evenly spaced
 * table.
 */
using System;
using Telnelin.FieldEditor;
using Telnelin.Geometric;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class BeamAnglesRsl200 : RS6045.FieldEditor.IBeamAngles
    {
        double[] m_values;
        public double[] Values { get { return m_values; } }

        internal BeamAnglesRsl200(FieldAccessProfile fieldAccessProfile)
        {
            m_values = new double[fieldAccessProfile.BeamCount];
            double startAngle = fieldAccessProfile.StartAngle;
            double endAngle = -92.2;
            double deltaAngle = 0.2;

            // With an odd BeamCount the last slot is never written and stays 0.0.
            int pCount = m_values.Length / 2;
            for (int i = 0; i < pCount; i++)
            {
                // Rounding to two decimals before conversion drops the drift from multiplying by
                // 0.2.
                m_values[i] = ConvertAngle.Deg2Rad(Math.Round(startAngle - i * deltaAngle, 2));
                // Negating endAngle makes the second half start at +92.2 degrees, so i = 3 gives
                // 91.6.
                m_values[i + pCount] = ConvertAngle.Deg2Rad(Math.Round(-endAngle - i * deltaAngle, 2));
            }
        }

        #region IBeamAngles 成员

        public double this[int index]
        {
            get
            {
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
            // Ties keep the lower index, and an empty table returns -1.
            int index = -1;
            double minDelta = Double.MaxValue;
            double rad = ConvertAngle.Deg2Rad(deg);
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
