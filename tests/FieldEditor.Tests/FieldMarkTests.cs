/*
 * Tests the MarkMove tool on a protective field, with events raised through the canvas's own
 * protected mouse handlers. The field is a 1 m circle with outline marks on beams 90, 270 and 450.
 * The stub change handler merges each partial change into the selected field and redraws it. The
 * test drags mark 270 twice: once to 2 m ahead, then to 4.8 m. After each drag the mark must be on
 * the beam under the pointer, with its radius clamped to the field's maximum. The neighbour marks
 * must stay put, and every beam must stay between the minimum and maximum radius.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl;
using Telnelin.Geometric;
using Telnelin.Parameter;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditorImpl.MouseActions;
using Xunit;
using eFieldType = Telnelin.FieldEditor.eFieldType;

namespace FieldEditor.Tests
{
    /// <summary>
    /// The mark tool of 007 (eMouseModes.MarkMove) on a protective field, driven by mouse events raised on 038's canvas.
    /// </summary>
    public class FieldMarkTests
    {
        /// <summary>The editor side of the tool: a finished change is merged into the field and shown again, as RS6045Editor does before it stores the field.</summary>
        private class ChangeHandler : IChangeHandler
        {
            public ICanvas Canvas { get; set; }
            public IBeamMapping BeamLayer { get; set; }
            public FieldCollection FieldCollection { get; set; }
            public FieldAccessProfile FieldAccessProfile { get; set; }
            public ColorTable ColorTable { get { return null; } }
            public DangerZone DangerZone { get { return null; } }
            public ParameterAccessProfile ParameterAccessProfile { get { return null; } }
            public void SetHighlightedPoint(PointD location) { }
            public void FitZoom2Rect(RectangleD rect) { }
            /// <summary>
            /// Partial changes hold only the changed beams. They are merged into the selected
            /// field's beams, loaded back through the beam layer and redrawn, so the next hover
            /// finds the marks at their new pixels.
            /// </summary>
            public void FinishPartialFieldChange(FieldIdent ident, FieldBeams fieldChanges, bool fitZoom)
            {
                Field field = FieldCollection.SelField;
                field.BeamData.MergeChangedBeams(fieldChanges);
                field.LoadBeamData(BeamLayer, field.BeamData);
                field.Refresh(Canvas);
            }
            public void FinishFieldChange(FieldIdent ident, FieldBeams fieldChanges, bool fitZoom) { }
            public void FinishFieldChange(IParameter fieldParam, FieldIdent ident, byte[] fieldData, bool fitZoom) { }
        }

        /// <summary>
        /// OnMouseMove, OnMouseDown and OnMouseUp are protected members of Control, so they are
        /// reached through reflection. Raising them fires the canvas events that the tool
        /// subscribed to.
        /// </summary>
        private static void Raise(Control canvas, string handler, Point p, MouseButtons button)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas, new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) });
        }

        [Fact]
        public void DraggingAFieldMarkMovesItAndKeepsTheFieldWithinItsRadiusLimits()
        {
            // The profile numbers are passed as given. Only Protection is mapped in the
            // dictionary, with value 1.
            FieldAccessProfile profile = new FieldAccessProfile(540, 0, 200, 3000, 5000, 0.5, 270, 225, 90, 449, 3000, 0,
                null, new PointD(0, 0), new Dictionary<eFieldType, int> { { eFieldType.Protection, 1 } });
            ParameterAccessProfile parameters = new ParameterAccessProfile(false, false, false, "FR", "FRDesc", "FRMonMod", "FRMod",
                "FRModA", "FRSeqMod", "FRSeqModAset", "FRFollowers", "FRInputModSet", "FRInputMod", "FRInputModAset", "FRSwitchTim", "FRType");
            using (CFieldEditor editor = new CFieldEditor())
            {
                editor.Size = new Size(500, 400);
                editor.AxisLimits = new AxisLimits(-5000, 5000, -5000, 5000);
                BeamLayer beamLayer = new BeamLayer(profile);

                // A circle of 1 m with marks at 0°, 90° and 180° (beams 90, 270 and 450).
                FieldBeams beams = new FieldBeams(1000, profile);
                foreach (int mark in new[] { 90, 270, 450 })
                    beams[mark].SetState(BeamStates.IsDefiningOutline, true);
                // An empty record name is enough; the record only has to identify the field set
                // that gets selected.
                FieldRecordIdent record = new FieldRecordIdent(string.Empty, parameters);
                ProtectionField field = new ProtectionField(beamLayer, beams, record, profile, parameters, 0);
                ChangeHandler handler = new ChangeHandler
                {
                    Canvas = editor.Canvas, BeamLayer = beamLayer, FieldAccessProfile = profile,
                    FieldCollection = new FieldCollection(null, editor.Canvas, beamLayer),
                };
                // The warning entry is an empty array, so the protection field is the only one
                // shown and selectable.
                handler.FieldCollection.AddFieldRecordToView(record, new Dictionary<eFieldType, Field[]>
                    { { eFieldType.Warning, new Field[0] }, { eFieldType.Protection, new Field[] { field } } });
                // Selecting the record makes this protection field SelField, which
                // FinishPartialFieldChange edits.
                handler.FieldCollection.SelRecordIdent = record;

                new MouseMoveMark(handler);     // subscribes itself to the canvas, as the editor's MarkMove mode does
                Control canvas = editor.Canvas;
                BeamValue target = new BeamValue();
                int markIndex = 270;
                foreach (double y in new[] { 2000.0, 4800.0 })  // a move, then one beyond the field's maximum radius
                {
                    // VPData is in sorted beam order, so the mark's pixel position is looked up
                    // through its SortedIndex.
                    Point from = field.VPData[field.BeamData[markIndex].SortedIndex];
                    Point to = editor.Canvas.TransformE2VP(new PointD(0, y)).ToPoint();
                    Raise(canvas, "OnMouseMove", from, MouseButtons.None);    // hover finds the mark
                    Raise(canvas, "OnMouseDown", from, MouseButtons.Left);
                    Raise(canvas, "OnMouseMove", to, MouseButtons.Left);
                    Raise(canvas, "OnMouseUp", to, MouseButtons.Left);

                    // The drop point is mapped back to a beam. markIndex follows the mark to that
                    // beam, so the next drag starts from where it landed.
                    beamLayer.MapPoint2Beam(editor.Canvas.TransformVP2E(new PointD(to)), ref target);
                    markIndex = target.Index;
                    Assert.True(field.BeamData[markIndex].CheckState(BeamStates.IsDefiningOutline));
                    // For 2000 mm the expected radius is the mapped radius. At 4800 mm the
                    // expected value is capped at MaxRadius by Math.Min.
                    Assert.Equal(System.Math.Min(target.Radius, field.MaxRadius), field.BeamData[markIndex].Radius);
                    Assert.Equal(1000, field.BeamData[90].Radius);   // the neighbour marks stay
                    Assert.Equal(1000, field.BeamData[450].Radius);
                    for (int i = 0; i < field.BeamData.Length; i++)
                        Assert.InRange(field.BeamData[i].Radius, field.MinRadius, field.MaxRadius);
                }
                // The second target lies beyond the maximum radius, so after the loop the mark
                // must sit exactly on MaxRadius.
                Assert.Equal(field.MaxRadius, field.BeamData[markIndex].Radius);
            }
        }
    }
}
