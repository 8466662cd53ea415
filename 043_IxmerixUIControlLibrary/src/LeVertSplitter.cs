/*
 * A splitter for vertical dividers widens itself to at least the resize-handle width scaled to the
 * screen DPI. It paints the handle at its left edge, centred vertically.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    public class LeVertSplitter : LeSplitter
    {
        #region construction, intialization

        public LeVertSplitter()
            : base()
        {
        }
        #endregion

        #region InitLayout
        protected override void InitLayout()
        {
            using (Graphics gR = this.CreateGraphics())
            {
                // Uses the whole-number ratio of screen DPI to image resolution: a handle 6 pixels
                // wide on a 96 DPI image stays 6 at 96 DPI and becomes 12 at 192 DPI.
                int scaledHandleWidth = (m_resizeHandle.Width * (int)(gR.DpiX / m_resizeHandle.HorizontalResolution));
                this.Width = Math.Max(this.Width, scaledHandleWidth);
            }
            base.InitLayout();
        }
        #endregion

        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point upperLeft = new Point();
            upperLeft.Y = (Height - m_resizeHandle.Height) / 2;
            e.Graphics.DrawImage(m_resizeHandle, upperLeft);
        }
        #endregion
    }
}
