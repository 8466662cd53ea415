// Same class as 108's (Pluto UI) first-commit GeneralInformation.cs (the service file's header); 102's DeviceServiceFileItem uses it too. Copied into RS6045UI's namespace.
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Principal;

namespace Telnelin.RS6045UI.Diagnosis
{
    /// <summary>
    /// Snapshot of version, local time, Windows account and machine name, round-tripped as an XML
    /// fragment; only the uint constructor fills Content.
    /// </summary>
    public class GeneralInformation
    {
        private XmlDataContent m_xmlContent;

        public GeneralInformation(uint version)
        {
            m_xmlContent = new XmlDataContent();

            m_xmlContent.Version = version;

            DateTime now = DateTime.Now;
            // Time is stored as text in the current culture's formats, so it is not reliably
            // parsed back on a machine with other regional settings.
            m_xmlContent.Time = now.ToShortDateString() + " " + now.ToLongTimeString();

            m_xmlContent.User = WindowsIdentity.GetCurrent().Name;

            m_xmlContent.PC = System.Environment.MachineName;
        }

        /// <summary>
        /// Leaves Content null until DeserializeXmlString is called; serializing before that has no
        /// content to write.
        /// </summary>
        public GeneralInformation()
        {
        }

        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        public string SerializeXmlString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
				// The empty default namespace together with the empty XmlSerializerNamespaces
				// below keeps xmlns attributes off the Information root.
				XmlSerializer xmlSer = new XmlSerializer(typeof(XmlDataContent), String.Empty);
                XmlWriterSettings settings = new XmlWriterSettings();
                // Without the declaration the result can be embedded as a fragment in a larger XML
                // document.
                settings.OmitXmlDeclaration = true;
                using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
                {
                    xmlSer.Serialize(xmlWriter, Content, new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty }));
                }
                // The writer is disposed first so all output is flushed into the stream before it
                // is rewound and read back.
                ms.Position = 0;
                using (StreamReader reader = new System.IO.StreamReader(ms))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Replaces Content wholesale; malformed XML or a root other than Information makes
        /// Deserialize throw, leaving the previous content in place.
        /// </summary>
        public void DeserializeXmlString(string sXml)
        {
			using (System.IO.TextReader reader = new System.IO.StringReader(sXml))
			{
				XmlSerializer xmlSer = new XmlSerializer(typeof(XmlDataContent));
                m_xmlContent = (XmlDataContent)xmlSer.Deserialize(reader);
			}
        }

        [XmlRoot("Information")]
        public class XmlDataContent
        {
            public XmlDataContent() { }

            [XmlElement("Version")]
            public uint Version
            {
                get { return m_version; }
                set { m_version = value; }
            }

            [XmlElement("Time")]
            public string Time
            {
                get { return m_time; }
                set { m_time = value; }
            }

            [XmlElement("User")]
            public string User
            {
                get { return m_user; }
                set { m_user = value; }
            }

            /// <summary>
            /// The element is named Pc while the property is PC; stored XML depends on the element
            /// name.
            /// </summary>
            [XmlElement("Pc")]
            public string PC
            {
                get { return m_pc; }
                set { m_pc = value; }
            }

            #region private members

            private uint m_version;
            private string m_time = "";
            private string m_user = "";
            private string m_pc = "";

            #endregion  // private members
        }
    }
}
