/*
 * Request that sets the password for a numeric user level, sent as UserLevel and Pwd under a
 * ChangePwd XML root. The SinglePwd variant uses the same root, and the command code tells the two
 * apart.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleChangePwdReq : TeleRequest
    {
        [XmlRoot("ChangePwd")]
        public class XmlDataContent
        {
            private uint m_userLevel;
            private string m_pwd = string.Empty;

            #region XML exchange

            [XmlElement("UserLevel")]
            public uint UserLevel
            {
                get { return m_userLevel; }
                set { m_userLevel = value; }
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
        /// Chains to the parameterless constructor so that the content object exists before the
        /// level and password are stored in it.
        /// </summary>
        public TeleChangePwdReq(uint userLevel, string pwd)
            : this()
        {
            m_xmlContent.UserLevel = userLevel;
            m_xmlContent.Pwd = pwd;
        }

        public TeleChangePwdReq()
            : base((ushort)eTeleCmdCommon.ChangePwdReq)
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
        /// Swaps in a newly deserialized content object; references taken earlier from Content keep
        /// the old values.
        /// </summary>
        public void Deserialize(byte[] data)
        {
            m_xmlContent = base.Deserialize<XmlDataContent>(data);
        }
    }
    #endregion
}
