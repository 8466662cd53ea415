using System;
using System.IO;
using System.Xml.Serialization;

namespace Alrotra.PlutoUI.Service
{
    /// <summary>
    /// This class is used to read and interpret the xml string of event log information. This class
    /// tells you what is the specific content of the xml string, and serialize the content into the local structure.
    /// </summary>
    public class EventLogReferenceInformation
    {
        #region internal types
        /// <summary>
        /// This class data is used for an xml serialization of the event log reference data.
        /// </summary>
        [XmlRoot(ElementName = "TeleEventLogReferenceDateTimeScanNo")]
        public class XmlDataContent
        {
            /// <summary>
            /// Keeps 0 when the ReferenceScanNo element is absent, because the serializer only sets
            /// members it finds.
            /// </summary>
            private UInt32 m_scanNon = 0;
            /// <summary>
            /// Keeps the empty string when ReferenceTimeStamp is absent; the text is stored as is,
            /// not parsed as a date.
            /// </summary>
            private string m_timestamp = "";

            /// <summary>
            /// Specifies the scan number.
            /// </summary>
            [XmlElement("ReferenceScanNo")]
            public UInt32 ScanNo
            {
                get { return m_scanNon; }
                set { m_scanNon = value; }
            }

            /// <summary>
            /// Gets or sets the timestamp of the corresponding event log records.
            /// </summary>
            [XmlElement("ReferenceTimeStamp")]
            public string Timestamp
            {
                get { return m_timestamp; }
                set { m_timestamp = value; }
            }
        }
        #endregion

        /// <summary>
        /// Stays null until DeserializeXmlString succeeds, so Content returns null before the first
        /// successful call.
        /// </summary>
        private XmlDataContent m_xmlContent;

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public EventLogReferenceInformation()
        {

        }
        #endregion

        #region properties
        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }
        #endregion

        #region public interfaces
        /// <summary>
        /// Deserializes the xml string into the structure of XmlDataContent.
        /// </summary>
        /// <param name="sXml">The xml string.</param>
        public void DeserializeXmlString(string sXml)
        {
            //Read the xml file string.
            using (TextReader textReader = new StringReader(sXml))
            {
                // A new serializer per call, since the type is fixed; a null sXml makes
                // StringReader throw before this runs.
                XmlSerializer deserializer = new XmlSerializer(typeof(XmlDataContent));
                // XmlSerializer throws InvalidOperationException if the root element is not
                // TeleEventLogReferenceDateTimeScanNo or ReferenceScanNo is not a valid UInt32; on
                // any throw m_xmlContent keeps its earlier value.
                m_xmlContent = (XmlDataContent)deserializer.Deserialize(textReader);
            }
        }
        #endregion
    }
}
