using System;
using System.Drawing;
using System.Globalization;

namespace Telnelin.Geometric {
    /// <summary>
    /// A point with double coordinates. A class (callers compare it with null, clone it and
    /// change X and Y in place), so Empty hands out a new point each time.
    /// </summary>
    [Serializable]
    public class PointD : ICloneable
    {
        private double m_x;
        private double m_y;

        public PointD() { }

        public PointD(double x, double y)
        {
            m_x = x;
            m_y = y;
        }

        public PointD(Point point) : this(point.X, point.Y) { }

        public PointD(PointF point) : this(point.X, point.Y) { }

        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        /// <summary>
        /// A new point at the origin.
        /// </summary>
        public static PointD Empty
        {
            get { return new PointD(0, 0); }
        }

        public bool IsEmpty
        {
            get { return m_x == 0 && m_y == 0; }
        }

        public static PointD From(Point point)
        {
            return new PointD(point);
        }

        public static PointD From(PointF point)
        {
            return new PointD(point);
        }

        public void Offset(double dx, double dy)
        {
            m_x += dx;
            m_y += dy;
        }

        public void Offset(PointD vector)
        {
            Offset(vector.X, vector.Y);
        }

        /// <summary>
        /// The nearest whole-pixel point.
        /// </summary>
        public Point ToPoint()
        {
            return new Point((int)System.Math.Round(m_x), (int)System.Math.Round(m_y));
        }

        public PointF ToPointF()
        {
            return new PointF((float)m_x, (float)m_y);
        }

        /// <summary>
        /// True when both points stand at the same place, compared to six decimals so that the
        /// rounding noise of intersections does not separate them.
        /// </summary>
        public bool Is(PointD other)
        {
            return other != null
                && System.Math.Round(m_x, 6) == System.Math.Round(other.m_x, 6)
                && System.Math.Round(m_y, 6) == System.Math.Round(other.m_y, 6);
        }

        public object Clone()
        {
            return new PointD(m_x, m_y);
        }

        public static implicit operator PointD(Point point)
        {
            return new PointD(point);
        }

        public static explicit operator Point(PointD point)
        {
            return point.ToPoint();
        }

        public static explicit operator PointD(PointF point)
        {
            return new PointD(point);
        }

        public override bool Equals(object obj)
        {
            PointD other = obj as PointD;
            return other != null && other.m_x == m_x && other.m_y == m_y;
        }

        public override int GetHashCode()
        {
            return m_x.GetHashCode() ^ (m_y.GetHashCode() * 397);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{X={0}, Y={1}}}", m_x, m_y);
        }
    }
}
