using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Telnelin.Documentation
{
  /// <summary>
  /// Reads a System.Drawing image into iText: the image is encoded in the given format and the
  /// bytes handed to iText (the served iTextSharp.LGPLv2.Core takes SkiaSharp bitmaps where
  /// iTextSharp 4 took System.Drawing images). A format without encoder (e.g. MemoryBmp) is
  /// encoded as PNG.
  /// </summary>
  internal static class PdfImageTool
  {
    public static iTextSharp.text.Image GetInstance(Image image, ImageFormat format)
    {
      using (var stream = new MemoryStream())
      {
        bool hasEncoder = false;
        foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
        {
          if (format != null && codec.FormatID == format.Guid)
            hasEncoder = true;
        }
        image.Save(stream, hasEncoder ? format : ImageFormat.Png);
        return iTextSharp.text.Image.GetInstance(stream.ToArray());
      }
    }
  }
}
