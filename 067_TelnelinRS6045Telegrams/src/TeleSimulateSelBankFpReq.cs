/*
 * Request for the SimulateSelBankFp command. The constructor copies four values into an
 * XmlDataContent, and Serialize turns it into XML with the base class's generic serializer. The
 * root is SimulateSelBankFp, with ProtSet, Bank, Fp and ProtMod elements.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;
using System.Xml;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSimulateSelBankFpReq : TeleRequest
    {
        /// <summary>
        /// Arguments are stored unchecked. A null protSet or protMod replaces the empty-string
        /// default with null, and bank and fp accept any uint value.
        /// </summary>
        public TeleSimulateSelBankFpReq(string protSet, 
                                        uint bank, 
                                        uint fp, 
                                        string protMod)
            : base((ushort)eTeleReqCmd.SimulateSelBankFp)
        {
            m_xmlContent = new XmlDataContent();
            m_xmlContent.ProtSet = protSet;
            m_xmlContent.Bank = bank;
            m_xmlContent.Fp = fp;
            m_xmlContent.ProtMod = protMod;
        }
        #region private members
        /// <summary>
        /// Set once in the constructor and exposed through Content, so edits made through Content
        /// before Serialize change what is sent.
        /// </summary>
        private XmlDataContent m_xmlContent;

        [XmlRoot("SimulateSelBankFp")]
        public class XmlDataContent
        {
            /// <summary>
            /// The empty-string defaults for the string fields apply only when an instance is
            /// created outside the constructor above.
            /// </summary>
            private string m_protSet = string.Empty;
            [XmlElement("ProtSet")]
            public string ProtSet
            {
                get { return m_protSet; }
                set { m_protSet = value; }
            }

            private uint m_bank;
            [XmlElement("Bank")]
            public uint Bank
            {
                get { return m_bank; }
                set { m_bank = value; }
            }

            private uint m_fp;
            [XmlElement("Fp")]
            public uint Fp
            {
                get { return m_fp; }
                set { m_fp = value; }
            }


            private string m_protMod = string.Empty;
            [XmlElement("ProtMod")]
            public string ProtMod
            {
                get { return m_protMod; }
                set { m_protMod = value; }
            }
        }
        #endregion

        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }

        /// <summary>
        /// Reads m_xmlContent at call time, not a snapshot taken at construction.
        /// </summary>
        public override byte[] Serialize()
        {
            return base.Serialize<XmlDataContent>(m_xmlContent);
        }
    }
}
