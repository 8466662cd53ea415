/*
 * Turns a DCR header, an XML element at the start of a byte buffer or given as a string, into an
 * image header. The byte overload counts angle brackets to find where the first tag ends, decodes
 * that prefix as UTF-8, and passes it to the string parser with its byte length as the image
 * offset. The string parser deserializes the element and returns a valid header only for RAW
 * images of acceptable size or for PGM. Any other type, or any exception while deserializing,
 * yields the default invalid header.
 */
using System;
using System.Text;
using Alrotra.Imaging.Headers;

namespace Alrotra.Imaging
{
    public static class HeaderInfo
    {
        public static IImageHeader ParseDCR40(string xmlHeader)
        {
            return ParseDCR40(xmlHeader, 0);
        }

        static IImageHeader ParseDCR40(string xmlHeader, int offset)
        {
            ImageHeader imageInfo = new ImageHeader();
            try
            {
                DCR40ImageHeader dcrImgHeader = Telnelin.Xml.XmlSerialization.DeserializeFromString<DCR40ImageHeader>(xmlHeader);

                // The product is computed in long so it cannot overflow, and the cap keeps a
                // 4-byte-per-pixel buffer within int range; 30000 x 20000 = 600,000,000 exceeds
                // 536,870,911 and is rejected.
                if (dcrImgHeader.ImageType == "RAW" && dcrImgHeader.Width > 0 && dcrImgHeader.Height > 0
                    && (long)dcrImgHeader.Width * dcrImgHeader.Height <= int.MaxValue / 4)
                {
                    imageInfo = new ImageHeader(dcrImgHeader.Width, dcrImgHeader.Height, 8, offset, "RAW", xmlHeader);
                }
                else if (dcrImgHeader.ImageType == "PGM")
                {
                    // PGM headers carry no dimensions here, so width and height are 0 even though
                    // the header is valid.
                    imageInfo = new ImageHeader(0, 0, 8, offset, "PGM", xmlHeader);
                }
            }
            catch (Exception) { }
            return imageInfo;
        }

        public static IImageHeader ParseDCR40(byte[] data, int offset, int length)
        {
            ImageHeader returnData = new ImageHeader();

            int headerEnd = 0;

            int blockCount = 0;

            //Find the end of the XML header (first close tag at the root level)
            for (int i = 0; i < data.Length; i++)
            {
                // Depth returns to zero at the end of the first complete tag, so a self-closing
                // header element ends the scan right after its "/>".
                if (data[i] == '<')
                    blockCount++;
                else if (data[i] == '>')
                {
                    blockCount--;
                    if (blockCount == 0)
                    {
                        // This one value is both the length of the header text and the offset
                        // where the image data begins.
                        headerEnd = i + 1;
                        break;
                    }
                }
            }

            //If the header is found, parse it
            if (headerEnd > 0)
            {
                //DCR uses UTF8 encoding for header XML.
                return ParseDCR40(Encoding.UTF8.GetString(data, 0, headerEnd), headerEnd);
            }

            //Else just return the default (invalid) info
            return returnData;
        }
    }
}
