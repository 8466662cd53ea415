/*
 * Request and response for writing one file to the device. The request wraps the location, file
 * name and file bytes in an XML element WriteFile, with the bytes as base64 text in Data, and
 * passes it to the inherited serializer. The response only binds WriteFileRes.
 */
using System.Xml.Serialization;

using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// Write file request
    /// </summary>
    public class TeleWriteFileReq : TeleRequest
    {
        #region Public properties

        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        #endregion Public properties

        /// <summary>
        /// Content of the request telegram
        /// </summary>
        [XmlRoot("WriteFile")]
        public class XmlDataContent : CFileTransferElement
        {
            #region Public properties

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

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="location"></param>
        /// <param name="name"></param>
        /// <param name="data"></param>
        public TeleWriteFileReq(CFileTransferElement.eLocation location, string name, byte[] data)
            : base((ushort)eTeleCmdCommon.WriteFileReq)
        {
            // Content must be assigned before the next three lines write through it.
            m_xmlContent = new XmlDataContent();
            Content.Location = location;
            Content.FileName = name;
            // Stores the caller's array reference without copying it, so changes to that array
            // before Serialize show up in the sent telegram.
            Content.FileData = data;
        }

        #endregion Constructor

        #region Explicit Telegram interface implementation

        public override byte[] Serialize()
        {
            // Calls the inherited Serialize overload that takes the content object. This class
            // declares only the parameterless Serialize, so the call does not recurse.
            return Serialize(m_xmlContent);
        }

        #endregion Explicit Telegram interface implementation

        private XmlDataContent m_xmlContent;
    }

    /// <summary>
    /// Write file response
    /// </summary>
    public class TeleWriteFileRes : TeleResponse
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public TeleWriteFileRes()
            : base((ushort)eTeleCmdCommon.WriteFileRes)
        {
        }

        #endregion Constructor
    }
}
