/*
 * Picture boxes for logos share one base that makes a transparent, right-docked, auto-sized
 * picture with no margin or padding. The small and large variants each load a default image from
 * resources when built without arguments. The small variant also adds 3 pixels of bottom padding.
 */
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    public class IdentLogoBase : PictureBox
    {
        public IdentLogoBase(Image image)
        {
            this.Image = image;
            this.Dock = DockStyle.Right;
            this.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Margin = Padding.Empty;
            this.Padding = Padding.Empty;

            this.SetStyle(ControlStyles.UserPaint
                   | ControlStyles.ResizeRedraw
                   | ControlStyles.SupportsTransparentBackColor
                   | ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.DoubleBuffer
                   | ControlStyles.OptimizedDoubleBuffer
                   , true);
            this.UpdateStyles();
            // Transparency comes after SupportsTransparentBackColor is enabled, because WinForms
            // refuses a transparent back colour on a control without that style.
            this.BackColor = Color.Transparent;
        }
    }


    public class IdentLogoSmall : IdentLogoBase
    {
        public IdentLogoSmall(Image image)
            : base(image)
        {
            // Replaces the empty padding set by the base constructor, which has already run.
            this.Padding = new Padding(0, 0, 0, 3);
        }

        public IdentLogoSmall()
            : this(Resources.LogoSmall)        // load default-image
        {
        }
    }

    public class IdentLogo : IdentLogoBase
    {
        public IdentLogo(Image image)
            : base(image)
        {
        }

        public IdentLogo()
            : this(Resources.LogoGross)        // load default-image
        {
        }
    }


}
