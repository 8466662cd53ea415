/*
 * Builds a request that sends the DeleteFile command code with an XML body under a DeleteFile
 * root, naming a file location and a file name. The constructor fills the body, and Serialize
 * hands it to the base class's generic XML serialization.
 */
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleFactoryResetReq : TeleRequest
    {
        XmlDataContent m_xmlContent;
        

        public TeleFactoryResetReq(CFileTransferElement.eLocation location, string name) : base((ushort)eTeleCmdCommon.DeleteFileReq)
        {
            // This must be created before Content is used below, because Content only returns this
            // field.
            m_xmlContent = new XmlDataContent();

            Content.Location = location;
            Content.FileName = name;
        }

        #region ACCESSORS

        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        #endregion // ACCESSORS

        #region PUBLIC METHODS

        public override byte[] Serialize()
        {
            return base.Serialize<XmlDataContent>(m_xmlContent);
        }
        #endregion // PUBLIC METHODS

        #region NESTED TYPES

        [XmlRoot("DeleteFile")]
        public class XmlDataContent : CFileTransferElement
        {
            public XmlDataContent()
            {}
        }

        #endregion // NESTED TYPES

    }
}
