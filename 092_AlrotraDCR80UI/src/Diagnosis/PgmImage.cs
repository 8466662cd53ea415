namespace Alrotra.DCR80UI.Diagnosis
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// A grey-scale picture in the portable graymap format (PGM) that the reader uploads when the
    /// image compression is 0: a text header "P5" (binary) or "P2" (ASCII), width, height and the
    /// maximum grey value, then one sample per pixel, row by row (two bytes, big-endian, when the
    /// maximum exceeds 255).
    /// </summary>
    public class PgmImage
    {
        public int Width { get; private set; }

        public int Height { get; private set; }

        public int MaxValue { get; private set; }

        /// <summary>
        /// Samples row by row, each between 0 and MaxValue.
        /// </summary>
        public int[] Pixels { get; private set; }

        /// <summary>
        /// Reads one PGM picture from the stream's current position.
        /// </summary>
        /// <exception cref="ArgumentException">The data is not a PGM picture or is cut short.</exception>
        public static PgmImage LoadImageFromStream(Stream stream)
        {
            string magic = ReadToken(stream);
            if (magic != "P5" && magic != "P2")
            {
                throw new ArgumentException("No PGM image (magic number " + magic + ").");
            }

            var image = new PgmImage();
            image.Width = ParseHeaderValue(ReadToken(stream));
            image.Height = ParseHeaderValue(ReadToken(stream));
            image.MaxValue = ParseHeaderValue(ReadToken(stream));
            if (image.Width <= 0 || image.Height <= 0 || image.MaxValue <= 0 || image.MaxValue > 65535)
            {
                throw new ArgumentException("Invalid PGM header.");
            }

            int count = image.Width * image.Height;
            image.Pixels = new int[count];
            if (magic == "P2")
            {
                for (int i = 0; i < count; i++)
                {
                    image.Pixels[i] = ParseHeaderValue(ReadToken(stream));
                }
            }
            else
            {
                // After the maximum value exactly one white-space character precedes the samples;
                // ReadToken has consumed it.
                int bytesPerSample = image.MaxValue > 255 ? 2 : 1;
                var data = new byte[count * bytesPerSample];
                int read = 0;
                while (read < data.Length)
                {
                    int n = stream.Read(data, read, data.Length - read);
                    if (n <= 0)
                    {
                        throw new ArgumentException("PGM image data is incomplete.");
                    }
                    read += n;
                }
                for (int i = 0; i < count; i++)
                {
                    image.Pixels[i] = bytesPerSample == 1 ? data[i] : (data[2 * i] << 8) | data[2 * i + 1];
                }
            }
            return image;
        }

        /// <summary>
        /// Draws the picture as a 24-bit bitmap, each pixel as a square of scale by scale pixels,
        /// grey values stretched from 0..MaxValue to 0..255.
        /// </summary>
        public static Bitmap MakeBitmap(PgmImage image, int scale)
        {
            if (scale < 1)
            {
                throw new ArgumentOutOfRangeException("scale");
            }
            int width = image.Width * scale;
            int height = image.Height * scale;
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                var row = new byte[bits.Stride];
                for (int y = 0; y < height; y++)
                {
                    int source = (y / scale) * image.Width;
                    for (int x = 0; x < width; x++)
                    {
                        byte grey = (byte)(image.Pixels[source + x / scale] * 255 / image.MaxValue);
                        row[3 * x] = grey;
                        row[3 * x + 1] = grey;
                        row[3 * x + 2] = grey;
                    }
                    Marshal.Copy(row, 0, new IntPtr(bits.Scan0.ToInt64() + (long)y * bits.Stride), bits.Stride);
                }
            }
            finally
            {
                bitmap.UnlockBits(bits);
            }
            return bitmap;
        }

        private static int ParseHeaderValue(string token)
        {
            int value;
            if (!int.TryParse(token, out value))
            {
                throw new ArgumentException("Invalid PGM value '" + token + "'.");
            }
            return value;
        }

        /// <summary>
        /// Next white-space separated token of the header, skipping '#' comments to the line end;
        /// the white-space character that ends the token is consumed.
        /// </summary>
        private static string ReadToken(Stream stream)
        {
            var token = new StringBuilder();
            while (true)
            {
                int c = stream.ReadByte();
                if (c < 0)
                {
                    if (token.Length > 0)
                    {
                        return token.ToString();
                    }
                    throw new ArgumentException("PGM header is incomplete.");
                }
                if (c == '#' && token.Length == 0)
                {
                    while (c >= 0 && c != '\n')
                    {
                        c = stream.ReadByte();
                    }
                    continue;
                }
                if (char.IsWhiteSpace((char)c))
                {
                    if (token.Length > 0)
                    {
                        return token.ToString();
                    }
                    continue;
                }
                token.Append((char)c);
            }
        }
    }
}
