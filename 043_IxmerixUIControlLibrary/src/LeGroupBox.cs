using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Group box in the DTM look: filled with the theme's group box colour, caption in the bold
    /// base font over a divider line, no 3D frame.
    /// </summary>
    public class LeGroupBox : GroupBox
    {
        public LeGroupBox()
        {
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.BackColor = Konstanten.colorGroupBoxBack;
            this.ForeColor = Konstanten.colorText;
            this.Font = Konstanten.basisFont;
            this.Padding = new Padding(6, 3, 6, 6);
        }

        /// <summary>
        /// Set by the DCR40 view designers. A GroupBox does not scroll, so the value is only kept
        /// for them to read back; their group boxes are sized to hold all of their controls.
        /// </summary>
        public bool AutoScroll { get; set; }

        /// <summary>
        /// Height of the caption strip: one line of the caption font plus a small gap.
        /// </summary>
        protected int CaptionHeight
        {
            get { return this.Font.Height + 4; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rc = this.ClientRectangle;
                int top = CaptionHeight + this.Padding.Top;
                return new Rectangle(rc.Left + this.Padding.Left, rc.Top + top,
                    System.Math.Max(0, rc.Width - this.Padding.Horizontal),
                    System.Math.Max(0, rc.Height - top - this.Padding.Bottom));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rc = this.ClientRectangle;

            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(back, rc);
            }

            Color header = Konstanten.colorGroupBoxHeader;
            if (header.A != 0)
            {
                using (SolidBrush brush = new SolidBrush(header))
                {
                    g.FillRectangle(brush, rc.Left, rc.Top, rc.Width, CaptionHeight);
                }
            }

            Rectangle textRc = new Rectangle(rc.Left + this.Padding.Left, rc.Top + 2,
                System.Math.Max(0, rc.Width - this.Padding.Horizontal), this.Font.Height);
            TextRenderer.DrawText(g, this.Text, this.Font, textRc,
                this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            using (Pen pen = new Pen(Konstanten.colorToolBarSeparator))
            {
                int y = rc.Top + CaptionHeight - 1;
                g.DrawLine(pen, rc.Left + this.Padding.Left, y, rc.Right - this.Padding.Right - 1, y);
            }

            Color border = Konstanten.Theme.colorGroupBoxBorderOuter;
            if (border.A != 0)
            {
                using (Pen pen = new Pen(border))
                {
                    g.DrawRectangle(pen, rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
                }
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }
    }
}
