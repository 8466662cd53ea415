/*
 * Parses the XML body of a negative response, which has an ErrorId and an optional Details
 * element, and always ends by throwing ResponseNegativeException with the parsed content.
 * TeleResponse calls this when a reply's status has the NACK bit set.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleNegativeResponse
    {
        [XmlRoot("NegativeResponse")]
        public class XmlDataContent
        {
            [XmlElement("ErrorId")]
            public UInt32 ErrorId { set; get; }
            [XmlElement("Details")]
            public XmlDocument Details { set; get; }
        }

        public XmlDataContent Content { private set; get; }


        public TeleNegativeResponse()
        {
            Content = null;
        }

        /// <summary>
        /// Command and status are not checked here; the caller must already have validated the
        /// length. Malformed XML throws from XmlSerializer rather than as a negative response.
        /// </summary>
        public virtual void Deserialize(byte[] data)
        {
            int offsetData = TeleBase.CmdSize + TeleResponse.StatusSize;
            string xmlText;

            xmlText = System.Text.Encoding.UTF8.GetString(data, offsetData, data.Length - offsetData);

            using (TextReader textReader = new StringReader(xmlText))
            {
                XmlSerializer serial = new XmlSerializer(typeof(XmlDataContent));

                Content = (XmlDataContent)serial.Deserialize(textReader);
            }

            throw new ResponseNegativeException(Content);
        }
    }
}
