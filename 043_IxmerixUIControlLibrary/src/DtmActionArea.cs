using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Button row at the bottom of the application panel (apply, cancel, ...): the controls
    /// added are placed right to left with the panel's margins, above a divider line.
    /// </summary>
    public class DtmActionArea : FlowLayoutPanel
    {
        public DtmActionArea()
        {
            this.Dock = DockStyle.Bottom;
            this.FlowDirection = FlowDirection.RightToLeft;
            this.WrapContents = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.MinimumSize = new Size(0, 34);
            this.Padding = new Padding(Konstanten.panelDividerWidth, Konstanten.panelDividerWidth + 1,
                Konstanten.panelDividerWidth, Konstanten.panelDividerWidth);
            this.BackColor = Konstanten.colorBackPanel;
            this.ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Konstanten.colorToolBarSeparator))
            {
                e.Graphics.DrawLine(pen, 0, 0, this.ClientSize.Width, 0);
            }
        }
    }
}
