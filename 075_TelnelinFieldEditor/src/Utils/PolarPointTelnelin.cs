/*
 * Polar points whose angle, after the base conversion, is remapped from θ to π/2 − θ. Angles below
 * −π/2 are first raised by 2π.
 */
using System;
using Telnelin.Geometric;

namespace Telnelin.FieldEditor.Utils
{
    public class PolarPointTelnelin : PolarPoint
    {
        public PolarPointTelnelin() { }
        public PolarPointTelnelin(PointD pKarth) : base(pKarth) { }

        public override void convert2Polar(PointD pKarth)
        {
            base.convert2Polar(pKarth);
            m_angle = PolarPointTelnelin.Convert2TelnelinAngle(m_angle);
        }

        /// <summary>
        /// Worked values: 0 becomes π/2, and −π is first raised to π, giving −π/2.
        /// </summary>
        public static double Convert2TelnelinAngle(double rad)
        {
            if (rad < -Math.PI / 2)
                rad += 2.0 * Math.PI;
            return -rad + Math.PI / 2.0;
        }

        public static double ConvertFromTelnelinAngle(double rad)
        {
            if (rad < -Math.PI / 2)
                rad += 2.0 * Math.PI;
            return -rad + Math.PI / 2.0;
        }

        /// <summary>
        /// Degrees map the same way without wrapping: 0° gives 90°, and 90° gives 0°.
        /// </summary>
        public static double ConvertFromTelnelinDeg(double deg)
        {
            return -deg + 90.0;
        }
    }
}
