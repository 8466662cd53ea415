/*
 * A base splitter in the divider width and white. It is double buffered and paints its background
 * only from within OnPaint. It supplies the resize-handle image that the horizontal and vertical
 * variants draw.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    public class LeSplitter : Splitter
    {
        #region member

        protected Image m_resizeHandle = Properties.Resources.ResizeHandle;
        #endregion

        #region construction, initialisation

        public LeSplitter()
        {
            this.Width = Konstanten.panelDividerWidth;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint
                        | ControlStyles.ResizeRedraw
                        | ControlStyles.SupportsTransparentBackColor
                        | ControlStyles.AllPaintingInWmPaint
                        | ControlStyles.DoubleBuffer
                        | ControlStyles.OptimizedDoubleBuffer
                        , true);
            this.UpdateStyles();
        }
        #endregion

        #region OnPaintBackground
        /// <summary>
        /// Left empty so the background is not erased in a separate step; OnPaint draws it in the
        /// same buffered pass.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        #endregion

        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            base.OnPaint(e);
        }
        #endregion
    }
}
