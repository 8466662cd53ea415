/*
 * Represents a line segment and caches its slope, y intercept and length. Assigning Start or End
 * recomputes those values. Intersection finds where two segments meet, using the cached line
 * equations and special handling for vertical and parallel cases. FarDistantPoint and
 * CloseDistantPoint choose one of a set of candidate points lying in the segment's direction,
 * capped at End. InfinitIntersectionCheck lets a segment act as an unbounded line in IsWithin.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Alrotra.Math;
using Telnelin.Geometric;

namespace Telnelin.AutoContour.Objects
{
    /// <summary>
    /// Segment creation by single-side setting.
    /// </summary>
    public class Segment : Outline, IInterSectable
    {
        protected Geometric.PointD m_Start = new Geometric.PointD();
        protected Geometric.PointD m_End = new Geometric.PointD();

        /// <summary>
        /// The cached values are refreshed only by RecalculateByStartEnd. Editing X or Y of the
        /// Start or End objects directly leaves them stale.
        /// </summary>
        protected bool m_InfinitIntersectionCheck;
        protected double m_YIntercept;
        protected double m_Slope;
        protected double m_Length;

        /// <summary>
        /// The cached values stay 0 until Start or End is assigned.
        /// </summary>
        public Segment() { }
        public Segment(string tags) : base(tags) { }
        public Segment(string tags, double x1, double y1, double x2, double y2) : this(tags)
        {
            // The coordinates are copied into this segment's own points.
            m_Start.X = x1; m_Start.Y = y1;
            m_End.X = x2; m_End.Y = y2;
            RecalculateByStartEnd();
        }
        public Segment(string tags, Geometric.PointD start, Geometric.PointD end)
            : this(tags, start.X, start.Y, end.X, end.Y)
        {
        }

        public Geometric.PointD Start
        {
            get { return m_Start; }
            // Stores the given object by reference, so it is shared with the caller.
            set { m_Start = value; RecalculateByStartEnd(); }
        }
        public Geometric.PointD End
        {
            get { return m_End; }
            set { m_End = value; RecalculateByStartEnd(); }
        }

        public double Length
        {
            get { return m_Length; }
            // Scales End along the current direction. For example, (0,0) to (3,4) set to length 10
            // gives End (6,8).
            set { SetLengthAndUpdateEnd(value); }
        }
        public double YIntercept
        {
            get { return m_YIntercept; }
        }
        public double Slope
        {
            get { return m_Slope; }
        }
        public bool InfinitIntersectionCheck
        {
            get { return m_InfinitIntersectionCheck; }
            set { m_InfinitIntersectionCheck = value; }
        }

        private void RecalculateByStartEnd()
        {
            double x = m_End.X - m_Start.X;
            double y = m_End.Y - m_Start.Y;
            // A vertical segment gets an infinite or NaN slope from double division. That is why
            // the vertical cases below compare X values instead of Slope.
            m_Slope = y / x;
            m_YIntercept = m_Start.Y - m_Slope * m_Start.X;
            // Absolute deltas are turned into the length with the same helper PolyPoint uses.
            m_Length = Geo.SegmentLength(Math.Abs(m_End.X - m_Start.X), Math.Abs(m_End.Y - m_Start.Y));
        }

        private void SetLengthAndUpdateEnd(double newLength)
        {
            // Mutates the End object in place. Slope and intercept are left unchanged because the
            // direction stays the same.
            m_End.X = m_Start.X + (newLength * (m_End.X - m_Start.X)) / m_Length;
            m_End.Y = m_Start.Y + (newLength * (m_End.Y - m_Start.Y)) / m_Length;
            m_Length = newLength;
        }

        /// <summary>
        /// Parallel segments yield only the endpoints that lie inside the other segment when both
        /// are on one line, and nothing otherwise. Non-parallel segments yield their line crossing
        /// if both IsWithin checks accept it. For example, (0,0)-(4,4) with slope 1 and intercept
        /// 0, against (0,4)-(4,0) with slope -1 and intercept 4, cross at x = 4/2 = 2, y = 2.
        /// </summary>
        public ReadOnlyCollection<PointD> Intersection(Segment segment)
        {
            List<PointD> res = new List<PointD>();
            Geometric.PointD cross = null;
            bool SegmentsAreParallel =
                    (
                    (
                        NumberTool.EqualsTo(m_Start.X, m_End.X) &&
                        NumberTool.EqualsTo(segment.m_Start.X, segment.m_End.X)
                    ) ||
                    NumberTool.EqualsTo(this.Slope, segment.Slope)
                    );
            bool OnSameLine =
                    (
                    // If both Vertical, and share same X, then intersect
                    (
                        NumberTool.EqualsTo(m_Start.X, m_End.X) &&
                        NumberTool.EqualsTo(segment.m_Start.X, segment.m_End.X) &&
                        NumberTool.EqualsTo(m_Start.X, segment.m_Start.X)
                    ) ||
                    (
                    // If not vertical and share same YIntercept, then intersect
                        !NumberTool.EqualsTo(m_Start.X, m_End.X) &&
                        !NumberTool.EqualsTo(segment.m_Start.X, segment.m_End.X) &&
                        NumberTool.EqualsTo(YIntercept, segment.YIntercept)
                    )
                    );
            if (SegmentsAreParallel)
            {
                if (OnSameLine)
                {
                    // Since we are not treating the segments like lines, we need to add the
                    // points who fall internally to the other segments.
                    if (segment.IsWithin(Start))
                    {
                        res.Add(Start);
                    }

                    // A shared start is added only once; the End check below works the same way.
                    if (!Start.Is(segment.Start))
                    {
                        if (IsWithin(segment.Start))
                        {
                            res.Add(segment.Start);
                        }
                    }

                    if (segment.IsWithin(End))
                    {
                        res.Add(End);
                    }
                    if (!End.Is(segment.End))
                    {
                        if (IsWithin(segment.End))
                        {
                            res.Add(segment.End);
                        }
                    }
                }
                return res.AsReadOnly();
            }
            else if (NumberTool.EqualsTo(m_Start.X, m_End.X))
            {
                cross = new Geometric.PointD();
                cross.X = Start.X;
                cross.Y = segment.Slope * cross.X + segment.YIntercept;
            }
            else if (NumberTool.EqualsTo(segment.m_Start.X, segment.m_End.X))
            {
                cross = new Geometric.PointD();
                cross.X = segment.Start.X;
                cross.Y = Slope * cross.X + YIntercept;
            }
            else
            {
                cross = new Geometric.PointD();
                cross.X = (segment.YIntercept - this.YIntercept) / (this.Slope - segment.Slope);
                cross.Y = this.Slope * cross.X + this.YIntercept;
            }


            if (cross != null)
            {
                if (IsWithin(cross) && segment.IsWithin(cross))
                {
                    res.Add(cross);
                }
            }
            return res.AsReadOnly();
        }
        public bool IsWithin(Geometric.PointD p)
        {
            return IsWithin(p.X, p.Y);
        }
        /// <summary>
        /// This is a bounding-box test with tolerance. It is exact for points already on the
        /// segment's line, which is what the shown callers pass.
        /// </summary>
        public bool IsWithin(double x, double y)
        {
            return
                m_InfinitIntersectionCheck ||
                (
                NumberTool.LesserOrEqualsTo(Math.Min(m_Start.X, m_End.X), x) &&
                NumberTool.GreaterOrEqualsTo(Math.Max(m_Start.X, m_End.X), x) &&
                NumberTool.LesserOrEqualsTo(Math.Min(m_Start.Y, m_End.Y), y) &&
                NumberTool.GreaterOrEqualsTo(Math.Max(m_Start.Y, m_End.Y), y)
                );
        }

        public bool IsPointAbove(Geometric.PointD p)
        {
            return PointPosition(p.X, p.Y);
        }
        public bool IsPointAbove(double x, double y)
        {
            return PointPosition(x, y);
        }

        public bool IsPointUnder(Geometric.PointD p)
        {
            return !PointPosition(p.X, p.Y);
        }
        public bool IsPointUnder(double x, double y)
        {
            return !PointPosition(x, y);
        }

        private bool PointPosition(double x, double y)
        {
            // Compares the slope from Start to the point with the segment's slope. For example,
            // start (0,0) with slope 1 and the point (1,2) gives 2 > 1, so the point counts as
            // above.
            return ((y - m_Start.Y)) / ((x - m_Start.X)) > this.m_Slope;
        }

        public Geometric.PointD FarDistantPoint(ReadOnlyCollection<Geometric.PointD> points)
        {
            // Find largest distance
            double MaxLength = 0;
            Geometric.PointD mdp = null;
            // Only points on the same X side of Start as End are considered. A point level with
            // Start in X must also lie on End's Y side. A candidate at or beyond Length returns
            // End at once; otherwise the farthest wins. For example, beam (0,0)-(10,0) with (4,0),
            // (7,0) and (-3,0) gives (7,0), and with (12,0) gives (10,0).
            bool direction = (Start.X - End.X) > 0;
            foreach (Geometric.PointD point in points)
            {
                double x = Start.X - point.X;
                if (direction == (x > 0))
                {
                    if ((Math.Abs(x) == 0) && (((Start.Y - End.Y) > 0) != ((Start.Y - point.Y) > 0)))
                    {
                        continue;
                    }
                    double length = Geo.SegmentLength(Start, point);
                    if (length >= Length)
                    {
                        mdp = End;
                        break;
                    }
                    else if (length > MaxLength)
                    {
                        MaxLength = length;
                        mdp = point;
                    }
                }
            }
            // A clone is returned, so callers can change it without touching End or the candidate.
            return mdp == null ? null : (mdp.Clone() as Geometric.PointD);
        }
        public Geometric.PointD CloseDistantPoint(ReadOnlyCollection<Geometric.PointD> points)
        {
            // Find smallest distance
            double MaxLength = double.MaxValue;
            Geometric.PointD mdp = null;
            // Uses the same direction filter as FarDistantPoint, but takes the nearest point. For
            // example, beam (0,0)-(10,0) with (4,0) and (7,0) gives (4,0). If the nearest lies at
            // or beyond Length, End is returned: (15,0) gives (10,0). Null means no candidate
            // passed the filter.
            bool direction = (Start.X - End.X) > 0;
            foreach (Geometric.PointD point in points)
            {
                if (direction != ((Start.X - point.X) > 0)) continue;
                if (((Start.X - End.X) == 0) && ((Start.X - point.X) == 0) &&
                    (((Start.Y - End.Y) > 0) != ((Start.Y - point.Y) > 0))) continue;

                double length = Geo.SegmentLength(Start, point);
                if (length < MaxLength)
                {
                    MaxLength = length;
                    mdp = point;
                }
            }
            if (mdp == null) { return null; }
            if (MaxLength >= Length)
            {
                mdp = this.End;
            }

            return mdp == null ? null : (mdp.Clone() as Geometric.PointD);
        }

        public override RectangleD GetDimension()
        {
            // The bounding box of the two end points.
            return Geo.ShapeSize(Start, End);
        }
    }
}
