/*
 * Request carrying a SinglePwd and a new Pwd under a ChangePwd XML root; Deserialize can also
 * rebuild it from received bytes.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleChangeBySinglePwdReq : TeleRequest
    {
        [XmlRoot("ChangePwd")]
        public class XmlDataContent
        {
            private string m_singlePwd;
            /// <summary>
            /// Pwd starts empty while SinglePwd starts null, so an unset SinglePwd is left out of
            /// the XML.
            /// </summary>
            private string m_pwd = string.Empty;

            #region XML exchange

            [XmlElement("SinglePwd")]
            public string SinglePwd
            {
                get { return m_singlePwd; }
                set { m_singlePwd = value; }
            }

            [XmlElement("Pwd")]
            public string Pwd
            {
                get { return m_pwd; }
                set { m_pwd = value; }
            }
            #endregion
        }

        private XmlDataContent m_xmlContent;

        /// <summary>
        /// Chains to the parameterless constructor first because that constructor creates the
        /// content object; without it, both assignments would hit a null field.
        /// </summary>
        public TeleChangeBySinglePwdReq(string singlePwd,
                                        string pwd)
            : this()
        {
            m_xmlContent.SinglePwd = singlePwd;
            m_xmlContent.Pwd = pwd;
        }

        public TeleChangeBySinglePwdReq()
            : base((ushort)eTeleCmdCommon.ChangeBySinglePwdReq)
        {
            m_xmlContent = new XmlDataContent();
        }

        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        public override byte[] Serialize()
        {
            return base.Serialize<XmlDataContent>(m_xmlContent);
        }

        /// <summary>
        /// Replaces the content object, so a reference taken earlier from Content no longer
        /// reflects this telegram.
        /// </summary>
        public void Deserialize(byte[] data)
        {
            m_xmlContent = base.Deserialize<XmlDataContent>(data);
        }
    }
    #endregion
}
