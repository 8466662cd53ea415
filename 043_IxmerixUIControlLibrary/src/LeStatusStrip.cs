/*
 * LeStatusStrip gives status strips a flat look: panel colors, table layout and buffered user
 * painting, with StatusStripRenderer installed to draw the separators and the border. The renderer
 * draws each separator as a solid bar in the separator's ForeColor, so StatusStripSeparator's
 * divider color becomes the bar color. It also paints a 3-pixel divider-colored band across the
 * strip's top edge.
 */
namespace Ixmerix.UIControlLibrary
{
    using System.Drawing;
    using System.Windows.Forms;

    public class LeStatusStrip : StatusStrip
    {
        public LeStatusStrip()
        {
            ForeColor = Color.Black;
            BackColor = Konstanten.colorBackPanel;
            Renderer = new StatusStripRenderer();
            LayoutStyle = ToolStripLayoutStyle.Table;
            SizingGrip = false;
            AutoSize = true;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            ShowItemToolTips = true;
            DoubleBuffered = true;
            // Together with DoubleBuffered, these styles make the strip paint itself into a
            // buffer; UpdateStyles applies them immediately.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer, 
                true);
            UpdateStyles();
        }
    }
    
    public class StatusStripSeparator : LeToolStripSeparator
    {
        public StatusStripSeparator(): base()
        {
            ForeColor = Konstanten.colorPanelDivider;
            BackColor = Konstanten.colorBackPanel;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            AutoSize = true;
        }
    }

    public class StatusStripRenderer : ToolStripSystemRenderer
    {
        public StatusStripRenderer()
            : base()
        {
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            base.OnRenderSeparator(e);

            // The bar starts at the content rectangle's left edge and runs from y 0 over the
            // item's full height, so padding never shortens it. It is filled after the base
            // separator and covers it where they overlap.
            e.Graphics.FillRectangle(new SolidBrush(e.Item.ForeColor), e.Item.ContentRectangle.X, 0, e.Item.ContentRectangle.Width, e.Item.Bounds.Height);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);

            // Filled after the base border, so the top 3 rows of the affected bounds show the
            // divider color over whatever the base drew there.
            e.Graphics.FillRectangle(new SolidBrush(Konstanten.colorPanelDivider), e.AffectedBounds.Left, e.AffectedBounds.Top, e.AffectedBounds.Width, 3);
        }
    }
}
