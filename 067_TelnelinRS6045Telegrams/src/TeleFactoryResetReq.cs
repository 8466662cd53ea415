/*
 * Builds a factory reset request with an XML payload. The constructor stores the given location
 * and file name in an XmlDataContent, and Serialize passes that object to the base class XML
 * serializer. The root element is named DeleteFile, and the remaining elements come from
 * CFileTransferElement.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleFactoryResetReq : TeleRequest
    {
        public TeleFactoryResetReq(CFileTransferElement.eLocation location, string name)
            : base((ushort)TelegramTypes.FactoryReset)
        {
            this.m_xmlContent = new XmlDataContent();
            this.Content.Location = location;
            this.Content.FileName = name;
        }

        public TeleFactoryResetReq.XmlDataContent Content
        {
            get
            {
                return this.m_xmlContent;
            }
        }

        public override byte[] Serialize()
        {
            // Content is created in the constructor, so Serialize always has an object to write.
            return base.Serialize<TeleFactoryResetReq.XmlDataContent>(this.m_xmlContent);
        }

        private TeleFactoryResetReq.XmlDataContent m_xmlContent;

        [XmlRoot("DeleteFile")]
        public class XmlDataContent : CFileTransferElement
        {
            public XmlDataContent()
            {
            }
        }
    }
}
