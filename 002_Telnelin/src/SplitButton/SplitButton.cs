using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telnelin.SplitButton
{
    /// <summary>
    /// Button with a drop-down arrow at its right edge. A click on the arrow opens the button's
    /// ContextMenuStrip below the button (so the menu's SourceControl is this button); a click
    /// elsewhere raises Click as usual. ID names the parameter the button stands for.
    /// </summary>
    public class SplitButton : Button
    {
        private const int ArrowAreaWidth = 14;
        private const int WM_CONTEXTMENU = 0x007B;

        public string ID { get; set; }

        private bool _arrowPressed;

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            _arrowPressed = mevent.Button == MouseButtons.Left && ContextMenuStrip != null
                && mevent.X >= Width - ArrowAreaWidth;
            base.OnMouseDown(mevent);
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (_arrowPressed)
            {
                _arrowPressed = false;
                ShowContextMenuStrip();
                return;
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Opens the menu at the button's bottom left corner as a right click does (WM_CONTEXTMENU),
        /// which makes this button the menu's SourceControl; Mono's ContextMenuStrip.Show(control,
        /// point) leaves SourceControl null.
        /// </summary>
        private void ShowContextMenuStrip()
        {
            Point corner = PointToScreen(new Point(0, Height - 1));
            Message m = Message.Create(Handle, WM_CONTEXTMENU, Handle, (IntPtr)((corner.Y << 16) | (corner.X & 0xFFFF)));
            WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (ContextMenuStrip == null)
            {
                return;
            }
            int x = Width - ArrowAreaWidth;
            int y = Height / 2;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 4);
            var arrow = new[] { new Point(x + 4, y - 2), new Point(x + 10, y - 2), new Point(x + 7, y + 2) };
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }
    }
}
