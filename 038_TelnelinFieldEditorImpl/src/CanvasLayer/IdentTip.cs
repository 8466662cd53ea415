using System.Windows.Forms;

namespace Telnelin.FieldEditorImpl.CanvasLayer
{
    /// <summary>
    /// The tooltip the canvas shows for the field or beam under the mouse.
    /// </summary>
    public class IdentTip : ToolTip
    {
        public IdentTip()
        {
            ShowAlways = true;
            InitialDelay = 200;
            ReshowDelay = 100;
        }
    }
}
