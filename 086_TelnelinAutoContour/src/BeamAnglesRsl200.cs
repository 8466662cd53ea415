using System;
using System.Linq;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.AutoContour
{
    /// <summary>
    /// Beam angles of the RSL200 layout for the auto-contour: the geometry the Pluto DTM gives its
    /// FieldAccessProfile (1400 beams, 0.2 degree apart, the first at 227.6 degrees). As in the
    /// field editor's BeamAnglesRsl200, the first half steps down from the start angle and the
    /// second half from +92.2 degrees. Angles are in radians.
    /// </summary>
    internal class BeamAnglesRsl200 : IBeamAngles
    {
        private const int BeamCount = 1400;
        private const double StartAngle = 227.6;
        private const double SecondHalfStartAngle = 92.2;
        private const double DeltaAngle = 0.2;

        /// <summary>
        /// Every RSL200 beam starts at the scanner origin.
        /// </summary>
        public static readonly PointD[] BEAM_OFFSET_POSITIONS = Enumerable.Range(0, BeamCount).Select(i => new PointD(0, 0)).ToArray();

        private readonly double[] m_values;

        public double[] Values
        {
            get { return m_values; }
        }

        internal BeamAnglesRsl200()
        {
            m_values = new double[BeamCount];
            int pCount = m_values.Length / 2;
            for (int i = 0; i < pCount; i++)
            {
                m_values[i] = ConvertAngle.Deg2Rad(Math.Round(StartAngle - i * DeltaAngle, 2));
                m_values[i + pCount] = ConvertAngle.Deg2Rad(Math.Round(SecondHalfStartAngle - i * DeltaAngle, 2));
            }
        }

        public double this[int index]
        {
            get { return (index < 0 || index >= m_values.Length) ? 0.0 : m_values[index]; }
        }

        public int Length
        {
            get { return m_values.Length; }
        }

        public int IndexAtDeg(double deg)
        {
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
    }
}
