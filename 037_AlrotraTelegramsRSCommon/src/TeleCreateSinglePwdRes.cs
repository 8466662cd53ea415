/*
 * Response that returns a Credential string inside a SinglePwd XML root; Deserialize fills it from
 * the received bytes, and Serialize writes it back out.
 */
using System;
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Response
    public class TeleCreateSinglePwdRes : TeleResponse
    {
        [XmlRoot("SinglePwd")]
        public class XmlDataContent
        {
            private string m_credential;

            #region XML exchange
            [XmlElement("Credential")]
            public string Credential
            {
                get { return m_credential; }
                set { m_credential = value; }
            }
            #endregion
        }

        private XmlDataContent m_xmlContent;

        /// <summary>
        /// Creates an empty content object so that Content is non-null before any data arrives;
        /// Credential stays null until it is deserialized.
        /// </summary>
        public TeleCreateSinglePwdRes()
            : base((ushort)eTeleCmdCommon.CreateSinglePwdRes)
        {
            m_xmlContent = new XmlDataContent();
        }

        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }
        /// <summary>
        /// A negative or malformed response throws to the caller.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            // Assigns a new content object rather than filling the old one, so Content references
            // taken earlier go stale.
            m_xmlContent = base.Deserialize<XmlDataContent>(data);
        }

        public byte[] Serialize()
        {
            return base.Serialize<XmlDataContent>(m_xmlContent);
        }
    }
    #endregion
}
