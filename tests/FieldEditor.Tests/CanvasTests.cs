/*
 * Checks that the field editor's canvas transforms are exact inverses for all four device
 * orientations. A field point is mapped to viewport pixels and back, and it must match to six
 * decimals. Because the axis limits cover the point, its viewport position must also fall inside
 * the canvas size.
 */
using System.Drawing;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl;
using Telnelin.Geometric;
using Xunit;

namespace FieldEditor.Tests
{
    public class CanvasTests
    {
        [Theory]
        [InlineData(eDeviceOrientation.Up)]
        [InlineData(eDeviceOrientation.Right)]
        [InlineData(eDeviceOrientation.Down)]
        [InlineData(eDeviceOrientation.Left)]
        public void AFieldPointShownOnTheCanvasMapsBackToItself(eDeviceOrientation orientation)
        {
            using (CFieldEditor editor = new CFieldEditor())
            {
                // The size and axis limits are set before the orientation, so the transform is
                // built for a 500 x 400 control showing ±5000 on both axes.
                editor.Size = new Size(500, 400);
                editor.AxisLimits = new AxisLimits(-5000, 5000, -5000, 5000);
                editor.Orientation = orientation;

                PointD field = new PointD(1200, -700);
                // (1200,-700) is off both axes, so a swapped or mirrored axis in any orientation
                // would fail the round trip.
                PointD viewport = editor.Canvas.TransformE2VP(field);
                PointD back = editor.Canvas.TransformVP2E((PointD)viewport.Clone());

                Assert.Equal(field.X, back.X, 6);
                Assert.Equal(field.Y, back.Y, 6);
                // The whole area is shown, so the point lies inside the viewport.
                Assert.InRange(viewport.X, 0, editor.Canvas.Width);
                Assert.InRange(viewport.Y, 0, editor.Canvas.Height);
            }
        }
    }
}
