/*
 * Lets mouse tools repaint the view, convert between client and screen points, set the cursor and
 * mouse state, and refit or query the displayed rectangle.
 */
namespace Telnelin.FieldEditor
{
    using System.Windows.Forms;
    using System.Drawing;
    using Telnelin.Geometric;

    public interface IUpdateVP : IVPSettings
    {
        Cursor Cursor { get; set; }
        eMouseState MouseState { get; set; }
        void Invalidate();
        void Refresh();
        Point PointToClient(Point p);
        Point PointToScreen(Point p);

        void UpdateCanvasSize();
        void UpdateAfterVPChange();
        void UpdateAfterVPMoving();
        void FitZoom2Rect(RectangleD rect);
        RectangleD GetDisplayRectSI();
    }
}
