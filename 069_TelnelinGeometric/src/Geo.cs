using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Telnelin.Geometric {
    /// <summary>
    /// Handles common calculations like Angle Conversions and Trigonometry calculations.
    /// See the documentation of the additional Geo... classes for their individual usage.
    /// </summary>
    public class Geo
    {
        /// <summary>
        /// Disabled constructor, only use the static members.
        /// </summary>
        private Geo()
        {
                     
        }


        public static bool IsNumber(PointD p) {

            return IsNumber(p.X) && IsNumber(p.Y);
        }

        /// <summary>
        /// Checks if double is not NaN or Infinity
        /// </summary>
        public static bool IsNumber(double n) {
            return
                !(double.IsNaN(n) || double.IsInfinity(n));
        }

        public static double SegmentLength(double x, double y) {
            return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
        }

        public static double SegmentLength(PointD start, PointD end) {
            return SegmentLength(Math.Abs( end.X - start.X), Math.Abs(end.Y - start.Y));
        }

        #region Shape

        public enum Direction {
            Center = 0,
            North = 1,
            NorthEast = 2,
            East = 3,
            SouthEast = 4,
            South = 5,
            SouthWest = 6,
            West = 7,
            NorthWest = 8
        }

        public static RectangleD ShapeSize(ReadOnlyCollection<PointD> points) {
        
            double XMin = 0;
            double YMin = 0;
            double XMax = 0;
            double YMax = 0;

            for (int i = 0; i < points.Count; i++) {

                // The first point seeds the bounds, so negative coordinates are not compared
                // against the zero defaults. An empty set yields a zero rectangle at (0,0).
                if (i == 0) {
                    XMin = XMax = points[0].X;
                    YMin = YMax = points[0].Y;
                }

                else {
                    XMin = Math.Min(XMin, points[i].X);
                    XMax = Math.Max(XMax, points[i].X);
                    YMin = Math.Min(YMin, points[i].Y);
                    YMax = Math.Max(YMax, points[i].Y);

                }
            }

            return new RectangleD(XMin, YMin, XMax - XMin, YMax - YMin);
        }

        public static RectangleD ShapeSize(params PointD[] points) {

            double XMin = 0;
            double YMin = 0;
            double XMax = 0;
            double YMax = 0;

            for (int i = 0; i < points.Length; i++) {

                // The first point seeds the bounds. An empty or absent params list yields a zero
                // rectangle at (0,0).
                if (i == 0) {
                    XMin = XMax = points[0].X;
                    YMin = YMax = points[0].Y;
                }

                else {
                    XMin = Math.Min(XMin, points[i].X);
                    XMax = Math.Max(XMax, points[i].X);
                    YMin = Math.Min(YMin, points[i].Y);
                    YMax = Math.Max(YMax, points[i].Y);

                }
            }

            return new RectangleD(XMin, YMin, XMax - XMin, YMax - YMin);
        }

        #endregion
    }

    /// <summary>
    /// A Helper Class that handles Angle Calculations and Conversions.
    /// </summary>
    public class ConvertAngle
    {
        /// <summary>
        /// Converts Radiant Values into Degree
        /// </summary>
        /// <param name="Radiant">Value in Radiant</param>
        /// <returns>Value in Degree</returns>
        public static double Rad2Deg(double Radiant)
        {
            return Radiant * 180 / Math.PI;
        }	// Rad2Deg (=Convert to Degree)

        /// <summary>
        /// Converts Degree Values to Radiant.
        /// </summary>
        /// <param name="Degree">Value in Degree</param>
        /// <returns>Value in Radiant</returns>
        public static double Deg2Rad(double Degree)
        {
            return Degree * Math.PI / 180;
        }	// Deg2Rad (=Convert to Radiant)

        /// <summary>
        /// Normalize Radiant to positive values.
        /// </summary>
        /// <param name="Radiant">Value in Radiant</param>
        /// <returns>Value in Radiant (always positive)</returns>
        public static double NormRad2Pos(double Radiant)
        {
            double tmp = NormRad(Radiant);
            // The C# % operator keeps the sign of the dividend, so -PI/2 becomes 3*PI/2. The
            // result lies in [0, 2*PI).
            if (tmp < 0) tmp += Math.PI * 2;
            return tmp;
        }	// NormRad2Pos	

        /// <summary>
        /// Max. Wert = 2*PI
        /// </summary>
        public static double NormRad(double Radiant)
        {
            // The result lies in (-2*PI, 2*PI) and has the same sign as the input.
            return Radiant % (Math.PI * 2);
        }	// NormRad
    }

    /// <summary>
    /// A Class that represents a Point in Polar Coordinates.
    /// </summary>
    public class PolarPoint
    {
        #region Fields
        /// <summary>
        /// The distance from the Point to the Origin.
        /// </summary>
        protected double m_radius;

        /// <summary>
        /// The Angle of this point.
        /// </summary>
        protected double m_angle;

        /// <summary>
        /// The distance from the Origin to this Instance of the pole.
        /// </summary>
        public double Radius
        {
            get { return m_radius; }
            set { m_radius = value; }
        }

        /// <summary>
        /// The angle (clockwise) of this point.
        /// </summary>
        public double Angle
        {
            get { return m_angle; }
            set { m_angle = value; }
        }

        /// <summary>
        /// The angle (clockwise) of this point in degree.
        /// </summary>
        public double Degree
        {
            get { return ConvertAngle.Rad2Deg(m_angle); }
            set { m_angle = ConvertAngle.Deg2Rad(value); }
        }
        #endregion

        /// <summary>
        /// Converts the specified cartesian point into a polar one.
        /// </summary>
        /// <param name="pKarth">The 'karthesic' 'cube/square/westlike' XY-Point.</param>
        /// <returns>Returns a new PolarPoint.</returns>
        public static PolarPoint Convert2Polar(PointD pKarth)
        {
            return new PolarPoint(pKarth);
        }

        /// <summary>
        /// Converts a polar point into a cartesian one.
        /// </summary>
        /// <param name="pPolar">The polar representation</param>
        /// <returns>The cartesian representation</returns>
        public static PointD Convert2XY(PolarPoint pPolar)
        {
            return Convert2XY(pPolar.Radius, pPolar.Angle);
        }

        /// <summary>
        /// Converts a polar point it's cartesian representation.
        /// </summary>
        /// <param name="radius">The distance from the origin</param>
        /// <param name="angle">The angle relative to the x-axis (clockwise).</param>
        /// <returns>The cartesian representation.</returns>
        public static PointD Convert2XY(double radius, double angle)
        {
            PointD res = PointD.Empty;
            // Cos and Sin take radians, and the angle is measured from the positive x-axis.
            res.X = radius * Math.Cos(angle);
            res.Y = radius * Math.Sin(angle);
            return res;
        }

        /// <summary>
        /// Constructor. Simple.
        /// </summary>
        public PolarPoint() { }

        /// <summary>
        /// Constructor. Converts the specified cartesian point into a polarpoint.
        /// </summary>
        /// <param name="pKarth">The 'karthesic' 'cube/square/westlike' XY-Point.</param>
        public PolarPoint(PointD pKarth)
        {
            convert2Polar(pKarth);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="radius">Radius</param>
        /// <param name="angle">Angle</param>
        public PolarPoint(double radius, double angle)
        {
            m_radius = radius;
            m_angle = angle;
        }

        /// <summary>
        /// Converts the specified cartesian point into a new polarpoint.
        /// </summary>
        /// <param name="pKarth">The 'karthesic' 'cube/square/westlike' XY-Point.</param>
        public virtual void convert2Polar(PointD pKarth)
        {

            m_radius = Math.Sqrt(Math.Pow(pKarth.X, 2) + Math.Pow(pKarth.Y, 2));
            // At the origin the angle is left unchanged, whether from the previous value or the
            // default 0, because the direction is undefined there.
            if (m_radius != 0)
            {
                m_angle = Math.Atan2(pKarth.Y, pKarth.X);
            }
        }

        /// <summary>
        /// Converts this polarpoint into a cartesian one.
        /// </summary>
        /// <returns>The cartesian representation.</returns>
        public PointD convert2XY()
        {
            return Convert2XY(this);
        }
    }

    /// <summary>
    /// Class to convert world/model into system coords.
    /// </summary>
    public class Transformation
    {
        public bool UpdateEnable { get; set; }
        /// <summary>
        /// The sign multiplier is always 1 or -1; the bool properties map onto it.
        /// </summary>
        private int m_XInverted = 1;
        private int m_YInverted = 1;
        private double m_Zoom = 1;
        private double m_XOrigin;
        private double m_YOrigin;

        private readonly IRefreshable m_Refreshable;

        public Transformation(IRefreshable refreshable) {
            m_Refreshable = refreshable;
        }

        public bool XInverted {
            get { return m_XInverted == -1; }
            set {
                m_XInverted = value ? -1 : 1;
                // Refresh fires only when UpdateEnable is set, so callers can clear it, change
                // several properties, and refresh once.
                if (UpdateEnable) {
                    m_Refreshable.Refresh();
                }

            }

        }

        public bool YInverted {
            get { return m_YInverted == -1; }
            set {
                m_YInverted = value ? -1 : 1;
                // Unlike the other setters, this calls Refresh even when UpdateEnable is false.
                m_Refreshable.Refresh();
            }

        }


        public double Zoom {
            get { return m_Zoom; }
            set {
                m_Zoom = value;
                if (UpdateEnable) {
                    m_Refreshable.Refresh();
                }
            }

        }


        public double XOrigin {
            get { return m_XOrigin; }
            set {
                m_XOrigin = value;
                if (UpdateEnable) {
                    m_Refreshable.Refresh();
                }
            }

        }

        public double YOrigin {
            get { return m_YOrigin; }
            set {
                m_YOrigin = value;
                if (UpdateEnable) {
                    m_Refreshable.Refresh();
                }

            }
        }



        public PointD[] ToSystem(PointD[] points) {

            return ToSystem(points, 1.0, 1.0);
        }

        public PointD[] ToSystem(PointD[] points, double xScale, double yScale) {
            PointD[] res = new PointD[points.Length];
            for (int index = 0; index < points.Length; index++) {
                res[index] = new PointD(
                    ToSystemX(points[index].X, xScale),
                    ToSystemY(points[index].Y, yScale));
            }
            return res;
        }


        public PointD ToSystem(PointD point) {

            return ToSystem(point, 1.0, 1.0);
        }

        public PointD ToSystem(PointD point, double xScale, double yScale) {

            // Converts a copy so the caller's point is left unchanged.
            PointD res = point.Clone() as PointD;

            res.X = ToSystemX(res.X, xScale);
            res.Y = ToSystemY(res.Y, yScale);
            return res;
        }

        public RectangleD ToSystem(RectangleD rect) {
            return ToSystem(rect, 1.0, 1.0);


        }

        public RectangleD ToSystem(RectangleD rect, double xScale, double yScale) {

            RectangleD res = rect.Clone() as RectangleD;

            res.X = ToSystemX(res.X, xScale);
            res.Y = ToSystemY(res.Y, yScale);

            // Width and height are scaled without the origin, since they are lengths. An inverted
            // axis makes them negative, and the next steps fix that.
            res.Width *= (m_XInverted * m_Zoom * xScale);
            res.Height *= (m_YInverted * m_Zoom * yScale);

            // Keeps the rectangle normalized. Example: X=10 maps to 50 with Width -30, which
            // becomes X=20, Width=30, so the same area is covered with a positive width.
            if (res.Width < 0) {
                res.X += res.Width;
                res.Width *= -1;
            }


            if (res.Height < 0) {
                res.Y += res.Height;
                res.Height *= -1;
            }


            return res;
        }

        public double ToSystemX(double x, double xScale) {

            // Screen coordinate = origin + model * zoom * sign * scale, where the sign is -1 when
            // the axis is inverted. Example: origin 100, zoom 2, inverted, x=5 gives 90.
            return m_XOrigin + x * m_Zoom * m_XInverted * xScale;
        }

        public double ToSystemY(double y, double yScale) {

            return m_YOrigin + y * m_Zoom * m_YInverted * yScale;
        }




        public PointD ToModel(PointD point) {
            return ToModel(point, 1, 1);
        }

        public PointD ToModel(PointD point, double xScale, double yScale) {

            PointD res = point.Clone() as PointD;

            res.X = ToModelX(res.X, xScale);
            res.Y = ToModelY(res.Y, yScale);
            return res;
        }

        public RectangleD ToModel(RectangleD rect) {
            return ToModel(rect, 1, 1);

        }

        public RectangleD ToModel(RectangleD rect, double xScale, double yScale) {
            RectangleD res = rect.Clone() as RectangleD;

            res.X = ToModelX(res.X, xScale);
            res.Y = ToModelY(res.Y, yScale);
            // Unlike ToSystem, this does not normalize, so an inverted axis gives a negative width
            // or height.
            res.Width /= m_XInverted * m_Zoom * xScale;
            res.Height /= m_YInverted * m_Zoom * yScale;
            return res;
        }

        public double ToModelX(double x, double xScale) {
            // This is the inverse of ToSystemX. A zoom or scale of zero gives Infinity or NaN
            // here.
            return (x - m_XOrigin) / (m_Zoom * m_XInverted * xScale);
        }

        public double ToModelY(double y, double yScale) {
            return (y - m_YOrigin) / (m_Zoom * m_YInverted * yScale);
        }


        /// <summary>
        /// Converts relative (model) zoom into system.
        /// </summary>
        public double ToSystemZoom(double zoom) {
            return ToSystemZoom(zoom, 1);
        }

        /// <summary>
        /// Converts relative (model) zoom into system, taking scale in account
        /// </summary>
        public double ToSystemZoom(double zoom, double scale) {
            return zoom * m_Zoom * scale;
        }

        /// <summary>
        /// Converts absolute zoom (system) into relative model.
        /// </summary>
        public double ToModelZoom(double zoom) {
            return ToModelZoom(zoom, 1);
        }

        /// <summary>
        /// Converts absolute zoom (system) into relative, taking scale in account.
        /// </summary>
        public double ToModelZoom(double zoom, double scale) {
            return zoom / (m_Zoom * scale);
        }


    }

    /// <summary>
    /// Helper class that contains static fields and methods.
    /// </summary>
    public class Trigonometrie
    {
        /// <summary>
        /// Calculates the 2 Dim Distance between 2 Points.
        /// </summary>
        /// <param name="ptA">First Point.</param>
        /// <param name="ptPos">Second Point.</param>
        /// <returns>Returns the distance between the 2 Points.</returns>
        public static int CalcPt2PtDist(PointD ptA, PointD ptPos)
        {
            // The distance is truncated toward zero to an int.
            return (int)Math.Sqrt(Math.Pow(ptA.X - ptPos.X, 2) + Math.Pow(ptA.Y - ptPos.Y, 2));
        }
        /// <summary>
        /// Calculates the distance between two points.
        /// </summary>
        /// <param name="ptA">First point.</param>
        /// <param name="ptPos">Second point.</param>
        /// <returns>Returns an integer value containing the distance between the 2 points.</returns>
        public static int CalcPt2PtDist(System.Drawing.Point ptA, System.Drawing.Point ptPos)
        {
            return (int)Math.Sqrt(Math.Pow(ptA.X - ptPos.X, 2) + Math.Pow(ptA.Y - ptPos.Y, 2));
        }
        /// <summary>
        /// Calculates the distance between a point and a given line.
        /// </summary>
        /// <param name="ptA">The startpoint of the line.</param>
        /// <param name="ptB">The endpoint of the line.</param>
        /// <param name="ptPos">Any point.</param>
        public static int CalcPt2LineDist(System.Drawing.Point ptA, System.Drawing.Point ptB, System.Drawing.Point ptPos)
        {
            //Calculate distance from mouse position to nearest point in line.
            int dist = Int32.MaxValue;
            // Returns Int32.MaxValue when the line is a single point (no junction) or when the
            // foot of the perpendicular lies outside the segment's bounding box, so callers can
            // treat that value as "not near this segment".
            PointD ptLineJunction = CalcPt2LineJunction((PointD)ptA, (PointD)ptB, (PointD)ptPos);
            if (ptLineJunction != null)
            {
                //Check if ptLineJunction is in the given line segment.
                if (ptLineJunction.X >= Math.Min(ptA.X, ptB.X) && ptLineJunction.X <= Math.Max(ptA.X, ptB.X) &&
                    ptLineJunction.Y >= Math.Min(ptA.Y, ptB.Y) && ptLineJunction.Y <= Math.Max(ptA.Y, ptB.Y))
                {
                    // The distance is truncated to int, so a gap of 0.9 reports as 0.
                    dist = (int)Math.Sqrt(Math.Pow(ptLineJunction.X - ptPos.X, 2) + Math.Pow(ptLineJunction.Y - ptPos.Y, 2));
                }
            }
            return dist;
        }

        /// <summary>
        /// Calculates the 2 dimensional representation of a point on a line which is the nearest to the given point.
        /// </summary>
        /// <param name="ptA">The start point of the line.</param>
        /// <param name="ptB">The end point of the line.</param>
        /// <param name="ptPos">The given point.</param>
        public static PointD CalcPt2LineJunction(PointD ptA, PointD ptB, PointD ptPos)
        {
            PointD ptLineJunction = null;

            double m = 0;
            double n = 0;
            double o = 0;

            double dX = ptB.X - ptA.X;
            double dY = ptB.Y - ptA.Y;

            // The slope form y = m*x + n is only valid when the line is neither horizontal nor
            // vertical; those cases get their own branches so that neither dY/dX nor -1/m divides
            // by zero.
            if (dX != 0 && dY != 0) // Linienform 1
            {
                m = dY / dX;
                n = ptA.Y - m * ptA.X;
                o = -1 / m;
                // The perpendicular through ptPos has slope o = -1/m, and x is where the two lines
                // meet. Example: A(0,0), B(2,2), ptPos(2,0) gives m=1, n=0, o=-1, so x=(0+2-0)/2=1
                // and the junction is (1,1).
                double x = (ptPos.Y - o * ptPos.X - n) / (m - o);
                ptLineJunction = new PointD(x, m * x + n);

            }
            else if (dX != 0 && dY == 0) // Linienform 2
            {
                ptLineJunction = new PointD(ptPos.X, ptA.Y);
            }
            else if (dX == 0 && dY != 0) // Linienform 3
            {
                ptLineJunction = new PointD(ptA.X, ptPos.Y);
            }
            // Null when ptA equals ptB, because a point defines no line.
            return ptLineJunction;
        }
    }
}
