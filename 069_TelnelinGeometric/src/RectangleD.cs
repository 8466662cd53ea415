using System;
using System.Globalization;

namespace Telnelin.Geometric {
    /// <summary>
    /// A rectangle with double coordinates: (X, Y) is the corner with the smaller values,
    /// Width and Height extend from it. A class: callers clone it and change it in place.
    /// </summary>
    [Serializable]
    public class RectangleD : ICloneable
    {
        private double m_x;
        private double m_y;
        private double m_width;
        private double m_height;

        public RectangleD() { }

        public RectangleD(double x, double y)
        {
            m_x = x;
            m_y = y;
        }

        public RectangleD(double x, double y, double width, double height)
        {
            m_x = x;
            m_y = y;
            m_width = width;
            m_height = height;
        }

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

        public double Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        public double Height
        {
            get { return m_height; }
            set { m_height = value; }
        }

        public double MinX
        {
            get { return System.Math.Min(m_x, m_x + m_width); }
        }

        public double MaxX
        {
            get { return System.Math.Max(m_x, m_x + m_width); }
        }

        public double MinY
        {
            get { return System.Math.Min(m_y, m_y + m_height); }
        }

        public double MaxY
        {
            get { return System.Math.Max(m_y, m_y + m_height); }
        }

        /// <summary>
        /// True when the rectangle covers no area.
        /// </summary>
        public bool IsEmpty
        {
            get { return m_width == 0 || m_height == 0; }
        }

        /// <summary>
        /// Grows the rectangle by size on every side (shrinks it for a negative size).
        /// </summary>
        public void Inflate(double size)
        {
            m_x -= size;
            m_y -= size;
            m_width += 2 * size;
            m_height += 2 * size;
        }

        /// <summary>
        /// True when the point lies inside the rectangle or on its border.
        /// </summary>
        public bool IsPointInRect(double x, double y)
        {
            return x >= MinX && x <= MaxX && y >= MinY && y <= MaxY;
        }

        public object Clone()
        {
            return new RectangleD(m_x, m_y, m_width, m_height);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{X={0}, Y={1}, Width={2}, Height={3}}}", m_x, m_y, m_width, m_height);
        }
    }
}
