using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alrotra.Ui.Technical
{
    /// <summary>
    /// Picture of a device with its indicators (LEDs, displays) placed on it: the device image is
    /// the BackgroundImage, drawn at its own size, and the control takes that size.
    /// </summary>
    public class DeviceControl : UserControl
    {
        public DeviceControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            BackColor = Color.Transparent;
            BackgroundImageLayout = ImageLayout.None;
        }

        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            base.OnBackgroundImageChanged(e);
            if (BackgroundImage != null)
            {
                Size = BackgroundImage.Size;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return (BackgroundImage != null) ? BackgroundImage.Size : base.GetPreferredSize(proposedSize);
        }
    }
}
