/*
 * Response to the serial-number command. Deserialize passes the received bytes to the base class's
 * generic XML deserializer. That fills an XmlDataContent with root element SerialNumber and the
 * ConBoxSnr and StatorSnr child elements.
 */
using System;
using Telnelin.Common;
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;
using System.Xml;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSerialNumberRes : TeleResponse
    {
        public TeleSerialNumberRes()
            : base((ushort)eTeleResCmd.SerialNumber)
        { 
        }

        /// <summary>
        /// Stays null until Deserialize has run. Each later call replaces it with a new object.
        /// </summary>
        private XmlDataContent m_xmlContent;
        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }

        public override void Deserialize(byte[] data)
        {
            m_xmlContent = base.Deserialize<XmlDataContent>(data);
        }

        /// <summary>
        /// XmlRoot and XmlElement fix the element names read from the telegram, so renaming these
        /// properties does not change the XML they match.
        /// </summary>
        [XmlRoot("SerialNumber")]
        public class XmlDataContent
        {
            private String m_snrConBox;
            /// <summary>
            /// Serial Number of connection box.
            /// </summary>
            [XmlElement("ConBoxSnr")]
            public String SnrConBox
            {
                get { return m_snrConBox; }
                set { m_snrConBox = value; }
            }

            private String m_snrStator;
            /// <summary>
            /// Serial Number of stator.
            /// </summary>
            [XmlElement("StatorSnr")]
            public String SnrStator
            {
                get { return m_snrStator; }
                set { m_snrStator = value; }
            }
        }
    }
}
