using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telnelin.Common.Utils;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// TeleNegativeResponse
    /// </summary>
    public class TeleNegativeResponse
    {
        /// <summary>
        /// XML Data content
        /// </summary>
        [XmlRoot("NegativeResponse")]
        public class XmlDataContent
        {
            /// <summary>
            /// The XML root element must be NegativeResponse, with an ErrorId element and an
            /// optional Details element.
            /// </summary>
            [XmlElement("ErrorId")]
            public uint ErrorId { get; set; }

            [XmlElement("Details")]
            public XmlDocument Details { get; set; }
        }

        /// <summary>
        /// Get/Set Content
        /// </summary>
        public XmlDataContent Content { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public TeleNegativeResponse()
        {
            Content = null;
        }

        /// <summary>
        /// Deserialize data in xml format
        /// </summary>
        /// <param name="data">Data to deserialize</param>
        public virtual void Deserialize(byte[] data)
        {
            // The XML starts after the 2-byte command and the 2 status bytes.
            int offset = TeleBase.CmdSize + TeleResponse.StatusSize;
            using (TextReader strToRead = new StringReader(UTF8Encoding.UTF8.GetString(data, offset, data.Length - offset)))
            using (XmlReader xmlToRead = XmlReader.Create(strToRead, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                var serializer = new XmlSerializer(typeof(XmlDataContent));
                Content = (XmlDataContent)serializer.Deserialize(xmlToRead);
            }

            // Always throws, even after a successful parse; callers see a negative reply only
            // through this exception.
            throw new ResponseNegativeException(Content);
        }
    }

    public class ResponseNegativeException : Exception
    {
        /// <summary>
        /// Gets the negative response.
        /// </summary>
        /// <value>
        /// The negative response.
        /// </value>
        public TeleNegativeResponse.XmlDataContent NegativeResponse
        { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="content">Content of response</param>
        public ResponseNegativeException(TeleNegativeResponse.XmlDataContent content)
        {
            this.NegativeResponse = content;
        }

        /// <summary>
        /// Gets the formatted message.
        /// </summary>
        /// <value>
        /// The formatted message.
        /// </value>
        public string FormattedMessage
        {
            get
            {
                // Throws NullReferenceException when the content is missing.
                return String.Format("Negative Response -> Code: '{0}', Content: '{1}'", NegativeResponse.ErrorId, NegativeResponse.Details != null ? NegativeResponse.Details.InnerXml : string.Empty);
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets a message that describes the current exception.
        /// </summary>
        /// Gets a message that describes the current exception.
        public override string Message
        {
            get
            {
                return string.Format("{0} [{1}]", FormattedMessage, base.Message);
            }
        }
    }
}
