using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeVioUI
{
    /// <summary>
    /// Button with a drop-down part on its right: a click there opens the button's ContextMenuStrip
    /// below the button (the menu's SourceControl is then this button); a click on the rest raises
    /// Click as usual. ID names the parameter the button edits.
    /// </summary>
    public class SplitButton : Button
    {
        private const int SplitWidth = 14;
        private const int WM_CONTEXTMENU = 0x007B;

        public string ID { get; set; }

        private Rectangle SplitRectangle
        {
            get { return new Rectangle(Width - SplitWidth, 0, SplitWidth, Height); }
        }

        public SplitButton()
        {
            // Room for the split part, which the preferred size then holds. (Adding it to the
            // preferred size widened the button at each layout under Mono, whose preferred size of
            // a GrowOnly button already holds the current width.)
            Padding = new Padding(0, 0, SplitWidth, 0);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left && ContextMenuStrip != null && SplitRectangle.Contains(mevent.Location))
            {
                ShowContextMenuStrip();
                return;
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            if (kevent.KeyCode == Keys.Down && ContextMenuStrip != null)
            {
                ShowContextMenuStrip();
                kevent.Handled = true;
                return;
            }
            base.OnKeyDown(kevent);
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
            Rectangle split = SplitRectangle;
            int x = split.Left + split.Width / 2;
            int y = split.Top + split.Height / 2;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (Pen line = new Pen(SystemColors.ButtonShadow))
            using (Brush arrow = new SolidBrush(color))
            {
                pevent.Graphics.DrawLine(line, split.Left, split.Top + 4, split.Left, split.Bottom - 5);
                pevent.Graphics.FillPolygon(arrow, new[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
            }
        }
    }
}
