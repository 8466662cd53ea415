/*
 * Telegrams for reading a file from the device. The request stores a location and a file name in
 * XML content with root ReadFileReq and serializes it after the command header. The response
 * validates command and status, then reads XML with root ReadFileReq's counterpart ReadFileRes,
 * whose Data element carries the file bytes as base64.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleReadFileReq : TeleRequest
    {
        [XmlRoot("ReadFileReq")]
        public class XmlDataContent : CFileTransferElement
        {
        }

        private XmlDataContent m_xmlContent;

        /// <summary>
        /// Content is ready right after construction, so callers may change it before Serialize.
        /// </summary>
        public TeleReadFileReq(CFileTransferElement.eLocation location, string name)
            : base(eTeleCmd.ReadFileReq)
        {
            m_xmlContent = new XmlDataContent();
            Content.Location = location;
            Content.FileName = name;
        }

        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }

        public override byte[] Serialize()
        {
            return Serialize<XmlDataContent>(m_xmlContent);
        }
    }

    public class TeleReadFileRes : TeleResponse
    {
        [XmlRoot("ReadFileRes")]
        public class XmlDataContent : CFileTransferElement
        {
            private byte[] m_fileData;

            /// <summary>
            /// Base64 text in Data is decoded to bytes; a missing Data element leaves FileData
            /// null.
            /// </summary>
            [XmlElement("Data", DataType="base64Binary", Type=typeof(Byte[]))]
            public byte[] FileData
            {
                get
                {
                    return m_fileData;
                }
                set
                {
                    m_fileData = value;
                }
            }
        }

        private XmlDataContent m_xmlContent;




        public TeleReadFileRes()
            : base(eTeleCmd.ReadFileRes)
        { }




        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }

        public override void Deserialize(byte[] data)
        {
            m_xmlContent = Deserialize<XmlDataContent>(data);
        }
    }
}
