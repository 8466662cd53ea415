/*
 * Keeps an ordered list of mutable points that serves both as an editable shape and as a source of
 * field geometry. Points come in through the AddPoint overloads and are stored by reference, so
 * Move, MovePoint and TrimHorizontal change the same PointD objects that callers and returned
 * collections hold. MergePoints combines two point lists of equal length index by index.
 * GetSafetyClearanceOutlines turns the points into circles and offset segments that
 * Scanner.CalculateContour can intersect beams with.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.Geometric;

namespace Telnelin.AutoContour.Objects
{
    public class PolyPoint : Outline
    {
        /// <summary>
        /// TBoundary is an alias of CirclesAndLines, so both values take the same branch.
        /// </summary>
        public enum ClearanceType { Circles, CirclesAndLines, TBoundary = CirclesAndLines }
        /// <summary>
        /// REPLACE and STAY both equal Close and merge the same way.
        /// </summary>
        public enum MergeType { Far, Close, REPLACE = Close, STAY = Close }

        protected List<Geometric.PointD> m_Points = new List<Geometric.PointD>();

        public PolyPoint() { }
        public PolyPoint(string tags) : base(tags) { }

        /// <summary>
        /// Contains way points that connect to the polyline.
        /// </summary>
        public ReadOnlyCollection<Geometric.PointD> Points
        {
            // A read-only wrapper over the live list: later additions show through it, and its
            // PointD items can still be mutated.
            get { return m_Points.AsReadOnly(); }
        }

        /// <summary>Add a way point to the polyline points' list.</summary>
        public void AddPoint(Geometric.PointD point) { m_Points.Add(point); }
        /// <summary>
        /// Points from System.Drawing are converted with PointD.From before they are stored.
        /// </summary>
        public void AddPoint(System.Drawing.Point point) { m_Points.Add(Geometric.PointD.From(point)); }

        /// <summary>Add a way points to the polyline points' list.</summary>
        public void AddPoints(Geometric.PointD[] points) { foreach (Geometric.PointD p in points) { m_Points.Add(p); } }
        public void AddPoints(System.Drawing.Point[] points) { foreach (System.Drawing.Point p in points) { m_Points.Add(Geometric.PointD.From(p)); } }
        public void AddPoints(List<Geometric.PointD> points) { foreach (Geometric.PointD p in points) { m_Points.Add(p); } }

        /// <summary>
        /// Each index compares Geo.SegmentLength of the coordinates, which is the helper Segment
        /// uses to turn dx, dy into a length, so in effect it compares distance from (0,0). For
        /// example, an existing (3,4) and an incoming (6,8) give lengths 5 and 10: Far takes the
        /// incoming point and Close keeps the existing one. On a tie the existing point stays.
        /// </summary>
        public bool MergePoints(MergeType mergeType, ReadOnlyCollection<Geometric.PointD> points)
        {
            // On differing counts nothing is changed and false is returned.
            if (points.Count != m_Points.Count) return false;

            for (int i = 0; i < points.Count; i++)
            {
                if (mergeType == MergeType.Far)
                {
                    if (Geo.SegmentLength(points[i].X, points[i].Y) > Geo.SegmentLength(m_Points[i].X, m_Points[i].Y))
                    {
                        m_Points[i] = points[i];
                    }
                }
                else if (mergeType == MergeType.Close)
                {
                    if (Geo.SegmentLength(points[i].X, points[i].Y) < Geo.SegmentLength(m_Points[i].X, m_Points[i].Y))
                    {
                        m_Points[i] = points[i];
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first index whose point, inflated by SnapToPointSize, contains (x, y), or -1
        /// if none does.
        /// </summary>
        public override int HitPoint(int x, int y)
        {
            for (int i = 0; i < m_Points.Count; i++)
            {
                RectangleD rect = new RectangleD(m_Points[i].X, m_Points[i].Y);
                rect.Inflate(SnapToPointSize);

                if (rect.IsPointInRect(x, y)) { return i; }
            }
            return -1;
        }

        public override void MovePoint(int index, int x, int y)
        {
            // Mutates the stored PointD in place. An index outside the list throws.
            m_Points[index].X = x;
            m_Points[index].Y = y;
        }

        public override RectangleD GetDimension()
        {
            return Geo.ShapeSize(Points);
        }

        public override bool Hit(int x, int y)
        {
            return HitPoint(x, y) > -1;
        }

        public override void Move(int index, int x, int y)
        {
            // The offset comes from the truncated coordinates of point index. For example, a point
            // at (10.7, 5) moved to (20, 5) gives xDiff = 10, so that point ends at (20.7, 5) and
            // every other point shifts by the same 10.
            int xDiff = x - (int)m_Points[index].X;
            int yDiff = y - (int)m_Points[index].Y;

            foreach (Geometric.PointD p in m_Points)
            { p.X += xDiff; p.Y += yDiff; }
        }

        /// <summary>
        /// Adds a clearance circle around each point when clearance &gt; 0. With CirclesAndLines it
        /// also adds, for each consecutive pair of points, segments offset by clearance on both
        /// sides. When clearance is 0, only one segment is added per pair, lying on the original
        /// line.
        /// </summary>
        public ReadOnlyCollection<Outline> GetSafetyClearanceOutlines(string tag, double clearance, ClearanceType clearanceType)
        {
            List<Outline> clearanceOutlines = new List<Outline>();
            for (int i = 0; i < m_Points.Count; i++)
            {
                if (clearance > 0)
                {
                    // Draw boundary circles
                    Circle c = new Circle(
                        tag,
                        m_Points[i],
                        clearance);
                    clearanceOutlines.Add(c);
                }
                if (clearanceType == ClearanceType.CirclesAndLines)
                {
                    // The last point has no successor, so the loop ends after its circle is added.
                    if (i >= m_Points.Count - 1) { break; }

                    // Get first and second points
                    double x1 = m_Points[i].X;
                    double y1 = m_Points[i].Y;
                    double x2 = m_Points[i + 1].X;
                    double y2 = m_Points[i + 1].Y;

                    double gapX; double gapY;
                    double deltaX = Math.Abs(x1 - x2);
                    double deltaY = Math.Abs(y1 - y2);

                    if (deltaX == 0) // Vertical line
                    {
                        gapX = clearance;
                        Segment s1 = new Segment(tag,
                            x1 + gapX, y1, x2 + gapX, y2);
                        clearanceOutlines.Add(s1);

                        if (clearance > 0)
                        {
                            Segment s2 = new Segment(tag,
                                x1 - gapX, y1, x2 - gapX, y2);
                            clearanceOutlines.Add(s2);
                        }
                    }
                    else if (deltaY == 0) // Horizontal line
                    {
                        gapY = clearance;

                        Segment s1 = new Segment(tag,
                            x1, y1 + gapY, x2, y2 + gapY);
                        clearanceOutlines.Add(s1);

                        if (clearance > 0)
                        {
                            Segment s2 = new Segment(tag,
                                x1, y1 - gapY, x2, y2 - gapY);
                            clearanceOutlines.Add(s2);
                        }
                    }
                    else
                    {
                        // The offset (gapX, gapY) has length clearance and is perpendicular to the
                        // segment, because gapX works out to deltaY*clearance/length. For example,
                        // (0,0) to (3,4) with clearance 5 gives gapY = 3 and gapX = 4.
                        gapY = (deltaX * clearance) / Math.Sqrt(Math.Pow(deltaX, 2) + Math.Pow(deltaY, 2));
                        gapX = (deltaY * gapY) / deltaX;

                        // The sign pattern of the offset is chosen by the slope sign so that it
                        // stays perpendicular. For direction (3,4) the else branch uses (-4, 3);
                        // for a negative slope the offset (4, 3) fits direction (3, -4).
                        if ((y1 - y2) / (x1 - x2) < 0)
                        {
                            Segment s1 = new Segment(tag,
                                x1 + gapX, y1 + gapY, x2 + gapX, y2 + gapY);
                            clearanceOutlines.Add(s1);

                            if (clearance > 0)
                            {
                                Segment s2 = new Segment(tag,
                                  x1 - gapX, y1 - gapY, x2 - gapX, y2 - gapY);
                                clearanceOutlines.Add(s2);
                            }
                        }
                        else
                        {
                            Segment s1 = new Segment(tag,
                                x1 - gapX, y1 + gapY, x2 - gapX, y2 + gapY);
                            clearanceOutlines.Add(s1);

                            if (clearance > 0)
                            {
                                Segment s2 = new Segment(tag,
                                    x1 + gapX, y1 - gapY, x2 + gapX, y2 - gapY);
                                clearanceOutlines.Add(s2);
                            }

                        }
                    }
                }
            }
            return clearanceOutlines.AsReadOnly();
        }

        /// <summary>
        /// Find points that overlap with one or more waypoints
        /// </summary>
        /// <param name="tags">Tag mask to overlap on</param>
        public PolyPoint Overlap(string tags, PolyLine polyLine)
        {
            // Returns null when no point matches. A point that matches several points of polyLine
            // is added once per match.
            PolyPoint p = null;
            foreach (Geometric.PointD p1 in this.m_Points)
            {
                foreach (Geometric.PointD p2 in polyLine.m_Points)
                {
                    if (p1.Is(p2)) // Overlap found
                    {
                        if (p == null) { p = new PolyPoint(tags); }
                        p.AddPoint(p1);
                    }
                }
            }
            return p;
        }

        public Geometric.PointD[] ToPoint()
        {
            Geometric.PointD[] p = new Geometric.PointD[this.m_Points.Count];
            for (int i = 0; i < p.Length; i++)
            {
                // Each point round-trips through the integer System.Drawing.Point, so the results
                // have whole-number coordinates.
                p[i] = (Geometric.PointD)(System.Drawing.Point)m_Points[i];
            }
            return p;
        }

        public void TrimHorizontal(double trimValue)
        {
            // A zero trim value leaves every point unchanged.
            if (trimValue == 0)
            {
                return;
            }

            for (int i = 0; i < m_Points.Count; i++)
            {
                // With a positive value, points whose X is below it collapse to (0,0); with a
                // negative value, points whose X is above it collapse. For example, trimValue 2
                // turns (1,5) into (0,0) and keeps (3,5). Points are zeroed rather than removed,
                // so the count, which MergePoints checks, does not change.
                if (trimValue > 0
                    && m_Points[i].X < trimValue)
                {
                    m_Points[i].X = 0;
                    m_Points[i].Y = 0;
                }
                else if (trimValue < 0
                    && m_Points[i].X > trimValue)
                {
                    m_Points[i].X = 0;
                    m_Points[i].Y = 0;
                }
            }
        }
    }
}
