using System;

namespace ALROTRA.Wizard
{
    /// <summary>
    /// static helper functions
    /// </summary>
    public class IconHelper
    {
        /// <summary>
        /// prefered icon size 
        /// </summary>
        private static int m_prefIconSize = 32;
        /// <summary>
        /// alternative icon size 
        /// </summary>
        private static int m_smallIconSize = 16;
        /// <summary>
        /// gets the used prefered IconSize 
        /// </summary>
        public static int PrefIconSize
        {
            get { return IconHelper.m_prefIconSize; }
        }
        /// <summary>
        /// gets the alternative IconSize 
        /// </summary>
        public static int SmallIconSize
        {
            get { return IconHelper.m_smallIconSize; }
        }

        /// <summary>
        /// return an icon with prefered height 
        /// </summary>
        public static System.Drawing.Icon getOptimalIcon(System.Drawing.Icon dtmIcon)
        {
            System.Drawing.Icon icon = dtmIcon;
            try
            {
                if (dtmIcon != null)
                {
                    icon = new System.Drawing.Icon(dtmIcon, IconHelper.PrefIconSize, IconHelper.PrefIconSize);
                    // This constructor picks the closest image stored in the icon, which can be
                    // larger than the requested size.
                    if (icon.Height > IconHelper.PrefIconSize)
                    { // optimize icon height (scale it) 
                        System.Drawing.Icon smallIcon = new System.Drawing.Icon(dtmIcon, IconHelper.SmallIconSize, IconHelper.SmallIconSize);
                        if (smallIcon.Height <= IconHelper.PrefIconSize)
                        {                            
                            icon = smallIcon; // take small icon
                        }
                        else
                        {
                            // create an scaled icon (since direct constructor fails)
                            System.Drawing.Image orgimg = System.Drawing.Image.FromHbitmap(icon.ToBitmap().GetHbitmap());
                            System.Drawing.Image img32 = orgimg.GetThumbnailImage(IconHelper.PrefIconSize, IconHelper.PrefIconSize, null, new IntPtr());
                            icon = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)img32).GetHicon());
                        }
                    }
                }
                else
                {
                    icon = new System.Drawing.Icon(Properties.Resources.emptyIcon, IconHelper.SmallIconSize, IconHelper.SmallIconSize);
                }
            }
            catch (Exception)
            {

            }
            return icon;
        }

    }
}
