/*
 * Models a scanner as a set of beam segments. Each beam starts at its layout offset and points
 * along its layout angle. One of the Init overloads must run first, because the other methods read
 * m_Beams. CalculateContour intersects the beams with clearance shapes and produces one contour
 * point per beam. Reduce and Limit shorten the beams in place, and ToPolyLine and ToBeamData
 * export the beam ends or lengths in beam order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.AutoContour.Objects
{
    public class Scanner : Outline
    {
        /// <summary>
        /// FULL and LIMITED are aliases of Far and Close.
        /// </summary>
        public enum DistanceType { Far, Close, FULL = Far, LIMITED = Close }

        /// <summary>
        /// PREVIOUS and NEXT both equal Infinity, so CalculateContour treats them as Infinity.
        /// </summary>
        public enum EndPointType { Zero, Infinity, PREVIOUS = Infinity, NEXT = Infinity }

        public IBeamLayer BeamLayout { get; private set; }

        /// <summary>
        /// Null until an Init overload has run.
        /// </summary>
        private ReadOnlyCollection<Segment> m_Beams;

        public Scanner(string tags, IBeamLayer beamLayout)
            : base(tags)
        {
            this.BeamLayout = beamLayout;
        }

        /// <summary>
        /// Contains the scanner beams as segments.
        /// </summary>
        public ReadOnlyCollection<Segment> Beams
        {
            get { return m_Beams; }
        }

        /// <summary>
        /// Generate scanner 'beams'
        /// </summary>
        /// <param name="radius">beam length(radius)</param>
        public void Init(double radius)
        {
            // Passing the angle count itself means this call only checks that the angle and offset
            // arrays are non-empty and of equal length.
            CheckLength(BeamLayout.BeamAngles.Length);

            List<Segment> s = new List<Segment>();
            for (int i = 0; i < BeamLayout.BeamAngles.Length; i++)
            {

                // Angles are in radians, as Math.Cos and Math.Sin expect. For example, angle 0,
                // radius 100 and offset (10,0) give the beam (10,0) to (110,0).
                double x = radius * Math.Cos(BeamLayout.BeamAngles[i]);
                double y = radius * Math.Sin(BeamLayout.BeamAngles[i]);
                Segment seg = new Segment(Tags + ".Beam", BeamLayout.BeamOffsets[i].X, BeamLayout.BeamOffsets[i].Y,
                    BeamLayout.BeamOffsets[i].X + x, BeamLayout.BeamOffsets[i].Y + y);
                // This makes the beam's IsWithin accept any point on its line, so only the other
                // shape's bounds limit an intersection. FarDistantPoint and CloseDistantPoint
                // later drop points on the wrong side of the beam's start.
                seg.InfinitIntersectionCheck = true;
                s.Add(seg);
            }
            m_Beams = s.AsReadOnly();
        }

        private void CheckLength(int beamCount)
        {
            // Throws when the count is zero or differs from either layout array.
            if (beamCount == 0 || BeamLayout.BeamAngles.Length == 0 ||
                beamCount != BeamLayout.BeamAngles.Length ||
                BeamLayout.BeamOffsets.Length == 0 ||
                beamCount != BeamLayout.BeamOffsets.Length ||
                BeamLayout.BeamAngles.Length != BeamLayout.BeamOffsets.Length)
            {
                throw new Exception("BeamLayout: Beam count is inconsistent or zero.");
            }
        }

        /// <summary>
        /// Generate scanner 'beams' from beam data.
        /// </summary>
        /// <param name="beamData">beam data</param>
        public void Init(IBeamData beamData)
        {
            int beamCount = beamData.Length;
            CheckLength(beamCount);

            List<Segment> s = new List<Segment>();
            for (int i = 0; i < beamCount; i++)
            {
                // Each value is used as the beam length along BeamAngles[i] from BeamOffsets[i].
                double x = beamData[i] * Math.Cos(BeamLayout.BeamAngles[i]);
                double y = beamData[i] * Math.Sin(BeamLayout.BeamAngles[i]);
                Segment seg = new Segment(Tags + ".Beam", BeamLayout.BeamOffsets[i].X, BeamLayout.BeamOffsets[i].Y,
                    BeamLayout.BeamOffsets[i].X + x, BeamLayout.BeamOffsets[i].Y + y);
                seg.InfinitIntersectionCheck = true;
                s.Add(seg);
            }
            m_Beams = s.AsReadOnly();
        }

        /// <summary>
        /// Generate scanner 'beams' to polyline.
        /// </summary>
        /// <param name="polyLine">polyline</param>
        public void Init(PolyLine polyLine)
        {
            // The point count must match the layout, but these beams start at (0,0) rather than at
            // the layout offsets.
            CheckLength(polyLine.Points.Count);
            List<Segment> s = new List<Segment>();
            foreach (PointD ptD in polyLine.Points)
            {
                Segment seg = new Segment(Tags + ".Beam", 0, 0, ptD.X, ptD.Y);
                seg.InfinitIntersectionCheck = true;
                s.Add(seg);
            }
            m_Beams = s.AsReadOnly();
        }

        /// <summary>
        /// Move scanner 'beams' towards insection points to create field contour.
        /// </summary>
        /// <param name="tags">Tag mask for the generated polyline.</param>
        /// <param name="distanceType">Far/CLose distance selection to place point.</param>
        /// <param name="endPointType">Zero/Maximum distance selection to place point.</param>
        /// <param name="clearanceShapes">Intersectable shapes, such as circle, segment and polyline</param>
        /// <returns>Field polyline</returns>
        public PolyLine CalculateContour(string tags, DistanceType distanceType, EndPointType endPointType, ReadOnlyCollection<Outline> clearanceShapes)
        {
            // Only IInterSectable outlines are tested; other Outline types are skipped. With
            // either EndPointType value, each beam adds exactly one point, so the result lines up
            // with the beams by index.
            PolyLine p = new PolyLine(tags);

            // For each beam check if it 'hits' any outline and find the 'best'
            // intersection. Then add points accordingly.
            foreach (Segment s in m_Beams)
            {
                List<PointD> temp = new List<PointD>();
                foreach (Outline o in clearanceShapes)
                {
                    if (typeof(IInterSectable).IsInstanceOfType(o))
                    {
                        temp.AddRange(((IInterSectable)o).Intersection(s));
                    }
                }

                PointD dp = null;
                if (temp.Count > 0)
                {
                    dp = (distanceType == DistanceType.Far) ? s.FarDistantPoint(temp.AsReadOnly()) : s.CloseDistantPoint(temp.AsReadOnly());
                    if (dp != null)
                    {
                        p.AddPoint(dp);
                    }
                }

                if (dp == null)
                {
                    if (endPointType == EndPointType.Zero)
                    {
                        // Zero adds a point at (0,0); Infinity adds the beam's own End object by
                        // reference.
                        p.AddPoint(new PointD());
                    }
                    else if (endPointType == EndPointType.Infinity)
                    {
                        p.AddPoint(s.End);
                    }
                }

            }
            return p;
        }

        public PolyLine ToPolyLine(string tags)
        {
            // The beam End objects are added by reference, not copied.
            PolyLine p = new PolyLine(tags);
            foreach (Segment s in m_Beams)
            {
                p.AddPoint(s.End);
            }
            return p;
        }

        public IBeamData ToBeamData()
        {
            BeamData beamData = new BeamData(m_Beams.Count);
            for (int i = 0; i < beamData.Length; i++)
            {
                // The lengths are the cached Segment lengths, in beam order.
                beamData[i] = m_Beams[i].Length;
            }
            return beamData;
        }

        /// <summary>
        /// Each beam end gets a circle of radius clearance, which is intersected with the beams in
        /// a window of indices around it. Each beam is then cut to the closest hit in its
        /// direction.
        /// </summary>
        public void Reduce(double clearance)
        {
            List<PointD>[] temp = new List<PointD>[m_Beams.Count];

            // angle of attack of safety circle
            double alpha = Math.Abs((this.BeamLayout.BeamAngles[this.BeamLayout.BeamAngles.Length - 1] - this.BeamLayout.BeamAngles[0])) / BeamLayout.BeamAngles.Length / 2.0;
            for (int i = 0; i < temp.Length; i++)
            {
                Segment current = m_Beams[i];

                // half width of the safety circle
                double width = Math.Tan(alpha) * current.Length * 2;

                // For example, angles spanning 3 rad over 4 beams give alpha = 0.375. A beam of
                // length 100 then gives width ≈ 78.7, and with clearance 200, beamCount =
                // (int)2.54 = 2, so beams i-2..i+2 are checked. A width of 0 widens the window to
                // every beam.
                int beamCount = (width > 0) ? (int)Math.Min(clearance / width, m_Beams.Count) : m_Beams.Count;

                Circle clearanceCircle = new Circle("Temp", current.End, clearance);

                for (int j = Math.Max(i - beamCount, 0); j < Math.Min(i + beamCount + 1, m_Beams.Count); j++)
                {
                    Segment s = m_Beams[j];
                    ReadOnlyCollection<PointD> res = clearanceCircle.Intersection(s);
                    // Intersection never returns null, and the loop always reaches beam i itself,
                    // so temp[i] is set for every beam before its Count is read below.
                    if (res != null)
                    {
                        if (temp[j] == null)
                        {
                            temp[j] = new List<PointD>();
                        }
                        temp[j].AddRange(res);
                    }
                }
            }

            for (int i = 0; i < temp.Length; i++)
            {
                List<PointD> p = temp[i];
                Segment s = m_Beams[i];
                PointD temp2 = null;
                if (p.Count > 0)
                {
                    temp2 = s.CloseDistantPoint(p.AsReadOnly());
                    if (temp2 != null)
                    {
                        // When the closest hit is at or beyond the current length,
                        // CloseDistantPoint returns End, so the beam keeps its length. The End
                        // setter recomputes the slope and length.
                        m_Beams[i].End = temp2;
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the beams at the vertical lines x = left and x = right, which run from top to
        /// bottom. The west line applies only when left &lt; 0 and the east line only when right
        /// &gt;= 0. The east hits are found before any west cut, but they are compared with the
        /// possibly shortened length.
        /// </summary>
        public void Limit(double left, double top, double right, double bottom)
        {
            if (left == right)
            {
                throw new Exception("left == right");
            }
            Segment west = new Segment("West", left, top, left, bottom);
            Segment east = new Segment("East", right, top, right, bottom);

            foreach (Segment s in m_Beams)
            {
                ReadOnlyCollection<PointD> p = s.Intersection(west);
                ReadOnlyCollection<PointD> p2 = s.Intersection(east);

                if (left < 0 && p.Count > 0)
                {
                    PointD temp2 = s.CloseDistantPoint(p);
                    if (temp2 != null)
                    {
                        s.End = temp2;
                    }
                }
                if (right >= 0 && p2.Count > 0)
                {
                    PointD temp2 = s.CloseDistantPoint(p2);
                    if (temp2 != null)
                    {
                        s.End = temp2;
                    }
                }
            }
        }

        public override RectangleD GetDimension()
        {
            // Only the beam ends are measured; the start points are not included.
            PolyLine p = ToPolyLine("Temp");
            return Geo.ShapeSize(p.Points);
        }
    }
}
