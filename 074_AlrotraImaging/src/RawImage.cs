/*
 * Builds a 32-bit ARGB bitmap from 8-bit grayscale bytes by copying each byte into the three
 * colour channels with full alpha. The pixels are staged in unmanaged memory so a Bitmap can wrap
 * them. That bitmap is then copied into one that owns its own pixels before the memory is freed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace Alrotra.Imaging
{
    public class RawImage
    {
        public static Bitmap FromMonochrome8(int width, int height, byte[] data, int offset, int length)
        {
            if (width <= 0)
                throw new ArgumentOutOfRangeException("width");
            if (height <= 0)
                throw new ArgumentOutOfRangeException("height");
            // This is the same cap the header parser applies, so the 4-byte-per-pixel buffer fits
            // in an int.
            if ((long)width * height > int.MaxValue / 4)
                throw new ArgumentOutOfRangeException("height");

            int pixelCount = width * height;
            int available = Math.Min(length, data == null ? 0 : data.Length);

            byte[] renderData = new byte[pixelCount * 4];
            for (int i = 0; i < pixelCount; i++)
            {
                byte datachar = 0;
                // Pixels beyond the available data, or every pixel when offset is negative, stay
                // black instead of throwing; with 10 available bytes at offset 4, only pixels 0 to
                // 5 are filled.
                if (offset >= 0 && i < available - offset)
                {
                    datachar = data[i + offset];
                }

                renderData[i * 4] = datachar;
                renderData[i * 4 + 1] = datachar;
                renderData[i * 4 + 2] = datachar;
                renderData[i * 4 + 3] = 255;
            }
            IntPtr m = Marshal.AllocHGlobal(renderData.Length);
            Marshal.Copy(renderData, 0, m, renderData.Length);
            Bitmap bi;
            try
            {
                using (Bitmap wrapper = new Bitmap(width, height, width * 4, System.Drawing.Imaging.PixelFormat.Format32bppArgb, m))
                {
                    // The copy keeps the result independent of the wrapped buffer, which is freed
                    // below.
                    bi = new Bitmap(wrapper);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(m);
            }
            return bi;
        }
    }
}
