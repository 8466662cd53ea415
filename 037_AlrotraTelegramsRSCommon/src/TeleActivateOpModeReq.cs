/*
 * Request that asks the device to switch operating mode, sending the mode as a single byte in an
 * XML body rooted at ActivateOpMode.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleActivateOpModeReq : TeleRequest
    {
        [XmlRoot("ActivateOpMode")]
        public class XmlDataContent
        {
            private byte m_opMode;

            #region XML exchange

            [XmlElement("OpMode")]
            public byte OpMode
            {
                get { return m_opMode; }
                set { m_opMode = value; }
            }
            #endregion
        }

        private XmlDataContent m_xmlContent;

        /// <summary>
        /// The mode is cast to byte, so the XML carries its number and not its name; the command
        /// code comes from eTeleCmdCommon.
        /// </summary>
        public TeleActivateOpModeReq(eOpMode opMode)
            : base((ushort)eTeleCmdCommon.ActivateOpModeReq)
        {
            m_xmlContent = new XmlDataContent();
            m_xmlContent.OpMode = (byte)opMode;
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
