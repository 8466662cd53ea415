// The drop-down arrow of DataGridViewDropDownButtonCell, drawn with the visual-style renderer where
// the platform has one and with ControlPaint where it has none (Mono under X11 has no visual styles,
// and System.Windows.Forms.ComboBoxRenderer then throws on every paint).
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Telnelin.FDT.StdCommUI
{
    internal static class ComboBoxRenderer
    {
        public static void DrawDropDownButton(Graphics g, Rectangle bounds, ComboBoxState state)
        {
            if (System.Windows.Forms.ComboBoxRenderer.IsSupported)
            {
                System.Windows.Forms.ComboBoxRenderer.DrawDropDownButton(g, bounds, state);
                return;
            }
            ControlPaint.DrawComboButton(g, bounds, state == ComboBoxState.Disabled ? ButtonState.Inactive
                : state == ComboBoxState.Pressed ? ButtonState.Pushed : ButtonState.Normal);
        }
    }
}
