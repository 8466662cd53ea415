/*
 * Carries a mouse position to event handlers as an SI location, an angle and a radius, optionally
 * with a general SI location. Every value can be replaced after construction through its setter,
 * and all handlers of one event receive the same instance.
 */
using System;
using Telnelin.Geometric;

namespace Telnelin.FieldEditor
{
    public class MousePosChangedEventArgs : EventArgs
    {

        private PointD m_locationSI = PointD.Empty;
        /// <summary>
        /// This starts as PointD.Empty, so after the three-argument constructor GeneralLocationSI
        /// still reads PointD.Empty.
        /// </summary>
        private PointD m_generalLocationSI = PointD.Empty;
        private double m_angle;
        private double m_radiusSI;

        public PointD LocationSI
        {
            get { return m_locationSI; }
            set { m_locationSI = value; }
        }
        public PointD GeneralLocationSI
        {
            get { return m_generalLocationSI; }
            set { m_generalLocationSI = value; }
        }

        public double Angle
        {
            get { return m_angle; }
            set { m_angle = value; }
        }

        public double RadiusSI
        {
            get { return m_radiusSI; }
            set { m_radiusSI = value; }
        }


        public MousePosChangedEventArgs(PointD locationSI, double angle, double radiusSI)
            : base()
        {
            this.m_locationSI = locationSI;
            this.m_angle = angle;
            this.m_radiusSI = radiusSI;
        }

        /// <summary>
        /// Same as the three-argument constructor, but also sets the general SI location.
        /// </summary>
        public MousePosChangedEventArgs(PointD locationSI, double angle, double radiusSI, PointD generalLocationSI)
            : base()
        {
            this.m_locationSI = locationSI;
            this.m_angle = angle;
            this.m_radiusSI = radiusSI;
            this.m_generalLocationSI = generalLocationSI;
        }
    }
}
