/*
 * Contract for items painted into a control, given a view rectangle, transformation and horizontal
 * scale.
 */
using System.Windows.Forms;
using Telnelin.Geometric;

namespace Alrotra.Ui.Core
{
    public interface IDrawable
    {
        bool Visible { get; set; }

        void Draw(RectangleD viewRectangle, Transformation transformation, double xScale, Control control, PaintEventArgs paintEventArgs);
    }
}
