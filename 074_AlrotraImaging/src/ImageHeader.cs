/*
 * An immutable header whose full constructor always sets Valid to true. The parameterless
 * constructor chains to it with zero values and the format "Unknown", then clears Valid, which
 * gives the invalid result that the parsers return.
 */
namespace Alrotra.Imaging
{
    public class ImageHeader : IImageHeader
    {
        public ImageHeader(int width, int height, int bitsPerPlane, int imageOffset, string imageFormat, object rawData)
        {
            Width = width;
            Height = height;
            BitsPerPlane = bitsPerPlane;
            ImageOffset = imageOffset;
            ImageFormat = imageFormat;
            RawData = rawData;
            Valid = true;
        }

        public ImageHeader()
            : this(0, 0, 0, 0, "Unknown", null)
        {
            // This has to run after the chained constructor, because that constructor sets Valid
            // to true.
            Valid = false;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public int BitsPerPlane { get; private set; }
        public string ImageFormat { get; private set; }
        public int ImageOffset { get; private set; }
        public object RawData { get; private set; }
        public bool Valid { get; private set; }
    }
}
