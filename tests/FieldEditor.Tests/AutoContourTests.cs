/*
 * Tests the automatic contour of a field built from a measured environment scan plus danger-zone
 * polylines. An RSL400 layout is scanned with every beam at 5000 mm. A 400 mm square obstacle sits
 * 2 m ahead, and the contour is limited to 4000 mm with a 300 mm gap. Every beam end must stay
 * inside the limits and at least the gap away from each obstacle edge. A second test covers how a
 * segment picks the nearest point in front of its start.
 */
using System;
using System.Collections.Generic;
using Telnelin.AutoContour;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;
using Xunit;

namespace FieldEditor.Tests
{
    public class AutoContourTests
    {
        private sealed class DangerZones : IDangerZone
        {
            public PointD[][] PolyLinesSI { get; set; }
        }

        /// <summary>
        /// Shortest distance from p to segment ab. The projection parameter t is clamped to [0,1],
        /// so points beyond either end measure to that end. Example: p=(0,0), a=(-200,2000),
        /// b=(200,2000) gives t=80000/160000=0.5 and nearest point (0,2000), so the distance is
        /// 2000. a and b must differ, or the denominator is zero.
        /// </summary>
        private static double DistanceToSegment(PointD p, PointD a, PointD b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double t = ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / (dx * dx + dy * dy);
            t = Math.Max(0, Math.Min(1, t));
            return Geo.SegmentLength(p, new PointD(a.X + t * dx, a.Y + t * dy));
        }

        [Fact]
        public void FieldFromMeasuredContourKeepsItsDistanceFromTheObstacleAndStaysWithinTheLimits()
        {
            // The measured 5000 mm lies beyond the 4000 mm limit, so the scan never shortens a
            // beam and only the limit and the obstacle shape the field.
            const double measured = 5000, maxRadius = 4000, gap = 300;
            BeamLayout layout = new BeamLayout(DeviceLayoutType.RSL400);
            BeamData scan = new BeamData(layout.BeamAngles.Length);
            for (int i = 0; i < scan.Length; i++)
                scan[i] = measured;

            // A 400 x 400 mm obstacle straight in front of the scanner, 2 m away (closed outline).
            PointD[] obstacle =
            {
                new PointD(-200, 2000), new PointD(200, 2000), new PointD(200, 2400),
                new PointD(-200, 2400), new PointD(-200, 2000),
            };

            Telnelin.AutoContourImpl.AutoContourImpl autoContour = new Telnelin.AutoContourImpl.AutoContourImpl();
            autoContour.BeamLayout = layout;
            autoContour.EnvironmentScans = new List<IBeamData> { scan }.AsReadOnly();
            autoContour.DangerZoneGap = gap;
            autoContour.MaxRadius = maxRadius;

            // The obstacle is passed as the only danger-zone polyline, in SI units.
            IBeamData field = autoContour.CreateAutoContour(new DangerZones { PolyLinesSI = new[] { obstacle } });

            Assert.Equal(layout.BeamAngles.Length, field.Length);
            int cut = 0;
            for (int i = 0; i < field.Length; i++)
            {
                // Beam ends are converted from polar to XY and checked against each of the four
                // closed-outline edges; the 1 mm slack absorbs rounding.
                Assert.InRange(field[i], 0, maxRadius);
                PointD end = PolarPoint.Convert2XY(field[i], layout.BeamAngles[i]);
                for (int k = 0; k + 1 < obstacle.Length; k++)
                    Assert.True(DistanceToSegment(end, obstacle[k], obstacle[k + 1]) >= gap - 1,
                        string.Format("beam {0} ends {1:0} mm from the obstacle", i, DistanceToSegment(end, obstacle[k], obstacle[k + 1])));
                // Counts beams that the obstacle shortened below the limit; at least one must
                // exist, or the distance check would pass trivially.
                if (field[i] < maxRadius - 1)
                    cut++;
            }
            // The beam straight ahead stops in front of the obstacle's clearance.
            Assert.Equal(2000 - gap, field[layout.BeamAngles.IndexAtDeg(90)], 0);
            Assert.True(cut > 0);
        }

        [Fact]
        public void VerticalBeamTakesTheNearestPointInFrontOfItsStart()
        {
            // A vertical segment from (0,0) to (0,1000).
            var beam = new Telnelin.AutoContour.Objects.Segment("Beam", 0, 0, 0, 1000);

            // (0,-100) lies behind the start, so (0,400) is the expected answer even though it is
            // farther away.
            PointD p = beam.CloseDistantPoint(new List<PointD> { new PointD(0, -100), new PointD(0, 400) }.AsReadOnly());

            Assert.Equal(400, p.Y);
        }
    }
}
