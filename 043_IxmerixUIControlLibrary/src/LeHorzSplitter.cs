/*
 * A splitter for horizontal dividers turns the resize-handle image by 90 degrees. It makes itself
 * at least as tall as the handle scaled to the screen DPI and paints the handle centred
 * horizontally at the top.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    public class LeHorzSplitter : LeSplitter
    {
        #region construction, initialisation
        public LeHorzSplitter()
            : base()
        {
            m_resizeHandle.RotateFlip(RotateFlipType.Rotate90FlipNone);
        }
        #endregion

        #region InitLayout

        protected override void InitLayout()
        {
            using (Graphics gR = this.CreateGraphics())
            {
                // The DPI ratio is truncated to a whole number. A 96 DPI image gives 1 at both 96
                // and 144 screen DPI, and only 192 DPI doubles it.
                int scaledHandleHeight = (m_resizeHandle.Height * (int)(gR.DpiY / m_resizeHandle.VerticalResolution));
                this.Height = Math.Max(this.Height, scaledHandleHeight);
            }
            base.InitLayout();
        }
        #endregion

        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point upperLeft = new Point();
            upperLeft.X = (Width - m_resizeHandle.Width) / 2;
            e.Graphics.DrawImage(m_resizeHandle, upperLeft);
        }
        #endregion
    }
}
