using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.FieldEditor.Utils;
using Telnelin.Geometric;

namespace Telnelin.AutoContour.Objects
{
    public class PolyLine : PolyPoint, IInterSectable
    {
        public PolyLine() { }
        public PolyLine(string tags) : base(tags) { }

        public ReadOnlyCollection<PointD> Intersection(Segment segment)
        {
            List<PointD> res = new List<PointD>();
            // Each consecutive pair of points is tested as its own segment; fewer than two points
            // gives no intersections.
            for (int i = 0; i < m_Points.Count - 1; i++)
            {
                Segment s = new Segment(Outline.Empty, m_Points[i], m_Points[i + 1]);
                ReadOnlyCollection<PointD> points = s.Intersection(segment);
                if (points.Count > 0)
                {
                    res.AddRange(points);
                }
            }
            return res.AsReadOnly();
        }

        /// <summary>
        /// Generate beam data.
        /// This method create beam data from polyline, assuming the poly line is (0,0) centered.
        /// </summary>
        /// <param name="origin">Shift value to (0, 0) position.</param>
        /// <returns>beam data</returns>
        public IBeamData PolyLineToBeamData(PointD origin)
        {
            int beamCount = Points.Count;
            BeamData beamData = new BeamData(beamCount);
            for (int i = 0; i < beamCount; i++)
            {
                beamData[i] = Geo.SegmentLength(origin, Points[i]);
            }
            return beamData;
        }

        /// <summary>
        /// Generate beam data.
        /// This method create beam data from polyline.
        /// </summary>
        /// <param name="offsets">Beams' offsets to create beam data.</param>
        /// <param name="fieldStartPoint">Field start point is used to calculate the angle of each point.</param>
        /// <returns>beam data</returns>
        public IBeamData PolyLineToBeamData(PointD[] offsets, PointD fieldStartPoint)
        {
            int beamCount = Points.Count;
            if (offsets.Length != beamCount)
            {
                throw new Exception("Invalid match: beam count/offsets count.");
            }
            BeamData beamData = new BeamData(beamCount);
            Dictionary<int, double> sortedAngles = new Dictionary<int, double>();
            for (int i = 0; i < beamCount; i++)
            {
                sortedAngles.Add(i, CalculateSortedAngleForPoint(Points[i], fieldStartPoint));
            }

            int step = 0;
            foreach (KeyValuePair<int, double> pair in sortedAngles)
            {
                // Pairs each point with the offset at the same index.
                beamData[pair.Key] = Geo.SegmentLength(offsets[step], Points[step]);
                step++;
            }
            return beamData;
        }

        private double CalculateSortedAngleForPoint(PointD p, PointD fieldStartPoint)
        {
            double dx = p.X - fieldStartPoint.X;
            return PolarPointTelnelin.Convert2TelnelinAngle(Math.Atan2((p.Y - fieldStartPoint.Y), dx));
        }
    }
}
