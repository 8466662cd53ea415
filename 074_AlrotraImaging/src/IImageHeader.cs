/*
 * A read-only view of a parsed header: its dimensions, bit depth, format, data offset, source text
 * and validity.
 */
namespace Alrotra.Imaging
{
    public interface IImageHeader
    {
        int Width { get; }
        int Height { get; }
        int BitsPerPlane { get; }
        string ImageFormat { get; }
        int ImageOffset { get; }
        object RawData { get; }
        bool Valid { get; }
    }
}
