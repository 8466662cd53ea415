using System.Drawing;

namespace Telnelin.Common.Utils
{
    public static class ImageTool
    {
        /// <summary>
        /// A new bitmap of the first image's size with the overlay drawn over it, scaled to that
        /// size (the language buttons draw the "changed" marker over the flag this way). A null
        /// image gives a copy of the other one.
        /// </summary>
        public static Image MergeImages(Image image, Image overlay)
        {
            if (image == null && overlay == null)
                return null;
            if (image == null)
                return new Bitmap(overlay);
            if (overlay == null)
                return new Bitmap(image);

            Bitmap merged = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(merged))
            {
                g.DrawImage(image, 0, 0, image.Width, image.Height);
                g.DrawImage(overlay, 0, 0, image.Width, image.Height);
            }
            return merged;
        }
    }
}
