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

        public string ID { get; set; }

        private Rectangle SplitRectangle
        {
            get { return new Rectangle(Width - SplitWidth, 0, SplitWidth, Height); }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            return new Size(size.Width + SplitWidth, size.Height);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left && ContextMenuStrip != null && SplitRectangle.Contains(mevent.Location))
            {
                ContextMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            if (kevent.KeyCode == Keys.Down && ContextMenuStrip != null)
            {
                ContextMenuStrip.Show(this, new Point(0, Height));
                kevent.Handled = true;
                return;
            }
            base.OnKeyDown(kevent);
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
