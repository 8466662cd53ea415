/*
 * Request to delete a named file at a given location, serialized as XML under a DeleteFile root.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleDeleteFileReq : TeleRequest
    {
        /// <summary>
        /// Inherits the Location and Name elements from CFileTransferElement and adds only the
        /// DeleteFile root name.
        /// </summary>
        [XmlRoot("DeleteFile")]
        public class XmlDataContent : CFileTransferElement
        {

        }

        private XmlDataContent m_xmlContent;

        public TeleDeleteFileReq(CFileTransferElement.eLocation location, string name)
            : base((ushort)eTeleCmdCommon.DeleteFileReq)
        {
            // The content object must exist before the Content property can set the location and
            // name.
            m_xmlContent = new XmlDataContent();
            Content.Location = location;
            Content.FileName = name;
        }

        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        public override byte[] Serialize()
        {
            return base.Serialize<XmlDataContent>(m_xmlContent);
        }
    }
    #endregion
}
