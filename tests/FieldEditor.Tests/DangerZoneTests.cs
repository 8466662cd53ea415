/*
 * Tests the danger-zone mouse tools on a real CFieldEditor canvas. The fixture loads one L-shaped
 * polyline into a DangerZone. A stub change handler exposes only the canvas and that zone, and a
 * lookup supplies the services DangerZone asks for. Each test feeds synthetic mouse events to a
 * tool: hover first, then press, move and release, or click. It then checks the SI coordinates.
 * Finished edits are reported through the Load callback into m_written. Serialization is checked
 * by reading the bytes into a second zone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.FieldEditorImpl;
using Telnelin.Geometric;
using Telnelin.LogService;
using Telnelin.Parameter;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditorImpl.MouseActions;
using Telnelin.Services;
using Xunit;

namespace FieldEditor.Tests
{
    /// <summary>
    /// The danger-zone tools of 007 driven by mouse events on a real canvas (038's CFieldEditor).
    /// </summary>
    public class DangerZoneTests : IDisposable
    {
        /// <summary>The services DangerZone looks for: an access profile (no saving to the device) and a log service.</summary>
        private class TestLookup : Lookup
        {
            /// <summary>
            /// The three leading false flags of the profile are what keeps the zone from saving to
            /// the device; the string arguments are parameter names passed through as they are.
            /// </summary>
            private readonly List<object> m_services = new List<object>
            {
                new ParameterAccessProfile(false, false, false, "FR", "FRDesc", "FRMonMod", "FRMod", "FRModA", "FRSeqMod",
                    "FRSeqModAset", "FRFollowers", "FRInputModSet", "FRInputMod", "FRInputModAset", "FRSwitchTim", "FRType"),
                new LogService(),
            };
            /// <summary>
            /// Returns the first service of the requested type, or default (null for classes) when
            /// none is registered.
            /// </summary>
            public override T LookFor<T>() { return m_services.OfType<T>().FirstOrDefault(); }
            public override ReadOnlyCollection<T> LookForAll<T>() { return m_services.OfType<T>().ToList().AsReadOnly(); }
        }

        private class LogService : AbstractLogService
        {
            /// <summary>
            /// The repository is set up in the constructor, so logging calls from DangerZone have
            /// somewhere to go.
            /// </summary>
            public LogService() { UpdateLoggerRepository(); }
        }

        /// <summary>The editor side the tools talk to; the danger-zone tools use the canvas and the danger zone only.</summary>
        private class ChangeHandler : IChangeHandler
        {
            public ICanvas Canvas { get; set; }
            public DangerZone DangerZone { get; set; }
            /// <summary>
            /// Everything below returns null or does nothing, so a tool that reached for these
            /// members would fail the test.
            /// </summary>
            public ColorTable ColorTable { get { return null; } }
            public IBeamMapping BeamLayer { get { return null; } }
            public FieldCollection FieldCollection { get { return null; } }
            public FieldAccessProfile FieldAccessProfile { get { return null; } }
            public ParameterAccessProfile ParameterAccessProfile { get { return null; } }
            public void SetHighlightedPoint(PointD location) { }
            public void FitZoom2Rect(RectangleD rect) { }
            public void FinishPartialFieldChange(FieldIdent ident, FieldBeams fieldChanges, bool fitZoom) { }
            public void FinishFieldChange(FieldIdent ident, FieldBeams fieldChanges, bool fitZoom) { }
            public void FinishFieldChange(IParameter fieldParam, FieldIdent ident, byte[] fieldData, bool fitZoom) { }
        }

        private readonly CFieldEditor m_editor;
        private readonly ChangeHandler m_handler;
        /// <summary>
        /// Set by the callback handed to DangerZone.Load; it stays null until a tool finishes an
        /// edit.
        /// </summary>
        private List<PolyLineD> m_written;

        public DangerZoneTests()
        {
            m_editor = new CFieldEditor();
            m_editor.Size = new Size(500, 400);
            m_editor.AxisLimits = new AxisLimits(-5000, 5000, -5000, 5000);
            m_handler = new ChangeHandler { Canvas = m_editor.Canvas };
            m_handler.DangerZone = new DangerZone(new TestLookup(), m_editor.Canvas);
            // Points (-2000,1000) to (2000,1000) to (2000,3000): a 4 m horizontal segment, then a
            // 2 m vertical one.
            PolyLineD line = new PolyLineD { new PointD(-2000, 1000), new PointD(2000, 1000), new PointD(2000, 3000) };
            m_handler.DangerZone.Load(new List<PolyLineD> { line }, lines => m_written = lines);
        }

        public void Dispose() { m_editor.Dispose(); }

        private PolyLineD Line { get { return m_handler.DangerZone.PolyLinesSI[0]; } }

        /// <summary>
        /// The click count is 0 for a plain move and 1 when a button is given, as WinForms reports
        /// it.
        /// </summary>
        private static MouseEventArgs At(Point p, MouseButtons button = MouseButtons.None)
        {
            return new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, p.X, p.Y, 0);
        }

        private Point ToVP(PointD si) { return m_editor.Canvas.TransformE2VP(si).ToPoint(); }

        [Fact]
        public void DraggingAPolygonPointMovesThatPointAndKeepsTheMinimumSegmentLength()
        {
            DZMouseMove move = new DZMouseMove(m_handler);
            // Mark 1 is the corner (2000,1000), read from the zone's own viewport copy so the
            // pixel position matches what the tool hit-tests.
            Point mark = m_handler.DangerZone.PolyLinesVP[0][1];
            Point to = new Point(mark.X - 20, mark.Y);

            // The hover must come before MouseDown; it is what picks the mark that the press then
            // grabs.
            move.MouseMove(null, At(mark));             // hover: hits mark 1
            move.MouseDown(null, At(mark, MouseButtons.Left));
            move.MouseMove(null, At(to, MouseButtons.Left));
            move.MouseUp(null, At(to, MouseButtons.Left));

            // The expected shift is the 20 px move converted back to field units, so the check
            // holds for any scale the canvas picked.
            double dx = m_editor.Canvas.TransformVP2E(new PointD(to)).X - m_editor.Canvas.TransformVP2E(new PointD(mark)).X;
            Assert.Equal(2000 + dx, Line[1].X, 6);
            Assert.Equal(1000, Line[1].Y, 6);
            Assert.Equal(-2000, Line[0].X, 6);
            Assert.Equal(3000, Line[2].Y, 6);
            // The callback must receive the zone's own list instance, not a copy.
            Assert.Same(m_handler.DangerZone.PolyLinesSI, m_written);   // the finished edit was written

            // A drag that would bring the point closer than the minimum segment length to its neighbour is refused.
            PointD before = (PointD)Line[1].Clone();
            // Positions are read again after the first drag, because the viewport points moved
            // with the edit.
            Point moved = m_handler.DangerZone.PolyLinesVP[0][1];
            Point onNeighbour = m_handler.DangerZone.PolyLinesVP[0][2];
            move.MouseMove(null, At(moved));
            move.MouseDown(null, At(moved, MouseButtons.Left));
            // Dropping onto mark 2 would make segment 1-2 zero length, so the point must keep its
            // position from before.
            move.MouseMove(null, At(onNeighbour, MouseButtons.Left));
            move.MouseUp(null, At(onNeighbour, MouseButtons.Left));
            Assert.Equal(before.X, Line[1].X, 6);
            Assert.Equal(before.Y, Line[1].Y, 6);
        }

        [Fact]
        public void AMarkInsertedOnASegmentLiesOnItAndRemovingItRestoresThePolygon()
        {
            Point a = m_handler.DangerZone.PolyLinesVP[0][0];
            Point b = m_handler.DangerZone.PolyLinesVP[0][1];
            // 10 px right of the midpoint and on the same row, so the hit lies on segment 0-1,
            // away from both ends.
            Point onSegment = new Point((a.X + b.X) / 2 + 10, a.Y);

            DZMouseInsertMark insert = new DZMouseInsertMark(m_handler);
            insert.MouseMove(null, At(onSegment));
            insert.MouseClick(null, At(onSegment, MouseButtons.Left));
            // Unregistering stops this tool from handling events while the remove tool works on
            // the same canvas.
            insert.UnregisterEvents();

            Assert.Equal(4, Line.Count);
            // The inserted point sits at index 1, between the two ends of the horizontal segment.
            Assert.Equal(1000, Line[1].Y, 6);                                  // on the segment (-2000,1000)-(2000,1000)
            Assert.Equal(m_editor.Canvas.TransformVP2E(new PointD(onSegment)).X, Line[1].X, 6);

            DZMouseRemove remove = new DZMouseRemove(m_handler);
            Point inserted = m_handler.DangerZone.PolyLinesVP[0][1];
            remove.MouseMove(null, At(inserted));
            remove.MouseClick(null, At(inserted, MouseButtons.Left));

            Assert.Equal(3, Line.Count);
            // Removing the inserted mark must give back the original three points in their
            // original order.
            Assert.Equal(new[] { -2000.0, 2000.0, 2000.0 }, Line.Select(p => p.X));
            Assert.Equal(new[] { 1000.0, 1000.0, 3000.0 }, Line.Select(p => p.Y));
        }

        [Fact]
        public void ADangerZoneSerializedAndReadBackIsEqual()
        {
            // Fractional coordinates make sure the serialized form keeps more than whole
            // millimetres.
            m_handler.DangerZone.PolyLinesSI.Add(new PolyLineD { new PointD(-100.5, 250), new PointD(300, 4000.25) });
            byte[] data = m_handler.DangerZone.Serialize();

            DangerZone copy = new DangerZone(new TestLookup(), m_editor.Canvas);
            // An empty load with a null callback is enough to set up the copy before Deserialize
            // replaces its lines.
            copy.Load(new List<PolyLineD>(), null);
            copy.Deserialize(data);

            Assert.Equal(2, copy.PolyLinesSI.Count);
            for (int i = 0; i < 2; i++)
            {
                // Points are compared as (X,Y) tuples, so the check rests on coordinate values
                // only, whatever equality PolyLineD's points have.
                Assert.Equal(m_handler.DangerZone.PolyLinesSI[i].Select(p => Tuple.Create(p.X, p.Y)),
                             copy.PolyLinesSI[i].Select(p => Tuple.Create(p.X, p.Y)));
            }
            Assert.Equal(2, copy.PolyLinesVP.Count);    // read back and shown on the canvas
        }
    }
}
