/*
 * Request and response for reading one file from the device. The request puts a location and file
 * name in an XML element ReadFileReq and hands it to the inherited serializer. The response turns
 * the returned ReadFileRes XML into an object whose Data element carries the file bytes as base64
 * text.
 */
using System.Xml.Serialization;

using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// Read file request
    /// </summary>
    public class TeleReadFileReq : TeleRequest
    {
        #region Public properties

        /// <summary>
        /// Content
        /// </summary>
        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        #endregion Public properties

        /// <summary>
        /// Content of the request telegram
        /// </summary>
        [XmlRoot("ReadFileReq")]
        public class XmlDataContent : CFileTransferElement
        {
        }

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="location"></param>
        /// <param name="name"></param>
        public TeleReadFileReq(CFileTransferElement.eLocation location, string name)
            : base((ushort)eTeleCmdCommon.ReadFileReq)
        {
            // The field must be set before the next two lines, because they write through Content
            // and would otherwise hit a null reference.
            m_xmlContent = new XmlDataContent();
            Content.Location = location;
            Content.FileName = name;
        }

        #endregion Constructor

        #region Explicit Telegram interface implementation

        public override byte[] Serialize()
        {
            return base.Serialize(m_xmlContent);
        }

        #endregion Explicit Telegram interface implementation

        private XmlDataContent m_xmlContent;
    }

    /// <summary>
    /// Read file response
    /// </summary>
    public class TeleReadFileRes : TeleResponse
    {
        #region Public properties

        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        #endregion Public properties

        /// <summary>
        /// Content of the response telegram
        /// </summary>
        [XmlRoot("ReadFileRes")]
        public class XmlDataContent : CFileTransferElement
        {
            #region Public properties

            /// <summary>
            /// Type and DataType make XmlSerializer read the Data element as base64 text and
            /// convert it back into raw bytes.
            /// </summary>
            [XmlElement("Data", DataType = "base64Binary", Type = typeof(byte[]))]
            public byte[] FileData
            {
                get { return m_fileData; }
                set { m_fileData = value; }
            }

            #endregion Public properties

            private byte[] m_fileData;
        }

        #region Constructor

        public TeleReadFileRes()
            : base((ushort)eTeleCmdCommon.ReadFileRes)
        {
        }

        #endregion Constructor

        #region Explicit Telegram interface implementation

        /// <summary>
        /// Content is null until this runs and is replaced with a new object on each call.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            m_xmlContent = Deserialize<XmlDataContent>(data);
        }

        #endregion Explicit Telegram interface implementation

        private XmlDataContent m_xmlContent;
    }
}
