/*
 * Reads values from the device's XML replies and decodes image uploads. GetResult reads the Val
 * and Description attributes of a Response root element. GetStringValue and GetIntValue fetch a
 * named attribute from an element at path p/s. GetImage checks the text header of a ResponseData
 * and builds a bitmap from its RawData.
 */
using System;
using System.Drawing;
using System.Xml;
using Alrotra.Imaging;

namespace Alrotra.Com.DCR40
{
    /// <summary>
    ///     Convenience class for getting common data from the response xml.
    /// </summary>
    public static class ResponseHelper
    {
        /// <summary>
        /// Throws if the attribute is missing, because Int32.Parse rejects null, and also throws
        /// when the value is not an integer.
        /// </summary>
        public static int GetIntValue(String xml, String p, String s, String parameter)
        {
            var value = GetStringValue(xml, p, s, parameter);
            return Int32.Parse(value);
        }

        public static String GetStringValue(String xml, String p, String s, String parameter)
        {
            String value = null;
            var document = new XmlDocument();
            // With XmlResolver set to null, the parser resolves no external entities or DTDs while
            // loading device replies.
            document.XmlResolver = null;
            document.LoadXml(xml);
            // The two path parts are joined as an XPath expression. For p "Response" and s "Info",
            // this selects Response/Info.
            var node = document.SelectSingleNode(p + "/" + s);
            if (node != null && node.Attributes != null && node.Attributes.Count > 0)
            {
                XmlAttribute attr = node.Attributes[parameter];
                if (attr != null)
                {
                    value = attr.Value;
                }
            }
            return value;
        }

        public static int GetResult(String xml)
        {
            string description;
            return GetResult(xml, out description);
        }

        public static int GetResult(String xml, out String description)
        {
            // int.MinValue is returned when there is no Val attribute, so callers can tell a
            // missing code apart from a real result. For `<Response Val="0" Description="none" />`
            // the result is 0 with description "none".
            int result = int.MinValue;
            description = "Unknown";
            var document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xml);
            var node = document.SelectSingleNode("Response");
            if (node != null && node.Attributes != null && node.Attributes.Count > 0)
            {
                XmlAttribute resultAttr = node.Attributes["Val"];
                if (resultAttr != null)
                {
                    result = Int32.Parse(resultAttr.Value);
                }
                resultAttr = node.Attributes["Description"];
                if (resultAttr != null)
                {
                    description = resultAttr.Value;
                }
            }
            return result;
        }


        public static Bitmap GetImage(ResponseData responseData)
        {
            var header = HeaderInfo.ParseDCR40(responseData.Data);
            // Only the RAW image format is accepted. Any other format, or a missing or invalid
            // header, throws a FormatException.
            if (header != null && header.Valid && "RAW".Equals(header.ImageFormat))
            {
                // The pixel data runs from ImageOffset to the end of RawData. For example, with
                // 1000 bytes and an offset of 40, 960 bytes are passed on.
                return RawImage.FromMonochrome8(header.Width, header.Height, 
                    responseData.RawData, 
                    header.ImageOffset, responseData.RawData.Length - header.ImageOffset);
            }
            throw new FormatException();
        }


    }
}
