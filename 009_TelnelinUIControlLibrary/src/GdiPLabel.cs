/*
 * Draws its text with GDI+ and grows to fit that text whenever Text or Font changes. The control
 * is transparent and double-buffered, never takes tab focus, and is drawn entirely in OnPaint.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Telnelin.UIControlLibrary
{
    public class GdiPLabel : Control
    {
        public override string Text
        {
            set
            {
                // After the base stores the text, the label is resized to fit it and repainted at
                // once.
                base.Text = value;
                Size = PreferredSize;
                Refresh();
            }
        }

        public override Font Font
        {
            set
            {
                base.Font = value;
                Size = PreferredSize;
                Refresh();
            }
        }

        public new virtual Size PreferredSize
        {
            // Ignores any proposed size and returns the measured fit.
            get { return GetPreferredSize(Size.Empty); }
        }

        public GdiPLabel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            Margin = Padding.Empty;
            BackColor = Color.Transparent;
            ForeColor = SystemColors.ControlText;
            // Assigned through base.Font so that the override's resize and Refresh do not run
            // during construction.
            base.Font = SystemFonts.DefaultFont;
            TabStop = false;
        }

        /// <summary>
        /// The result is never smaller than the current Size, so the label grows but never shrinks.
        /// Example: with Size 100x20 and text measuring 80x25, the result is 100x25. A null Text is
        /// measured as empty.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size preferredSize = Size;
            using (Graphics g = CreateGraphics())
            {
                Size proposeSz = Size.Round(g.MeasureString(Text ?? string.Empty, Font));
                preferredSize.Width = System.Math.Max(Size.Width, proposeSz.Width);
                preferredSize.Height = System.Math.Max(Size.Height, proposeSz.Height);
            }
            return preferredSize;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color color = ForeColor;
            if (!Enabled)
            {
                // When disabled, the text colour is derived from the background colour rather than
                // taken from ForeColor.
                color = TextRenderCtrlBase.DisabledTextColor(BackColor);
            }
            e.Graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
            using (SolidBrush brush = new SolidBrush(color))
            {
                // Text is drawn from the top-left corner. GenericTypographic adds none of the
                // default padding that MeasureString includes.
                e.Graphics.DrawString(Text, Font, brush, PointF.Empty, StringFormat.GenericTypographic);
            }
        }
    }
}
