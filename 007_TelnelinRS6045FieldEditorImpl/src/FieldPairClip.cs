/*
 * Carries three byte buffers that XmlSerializer writes as base64 text in elements named PCont,
 * WCont and DangerCont.
 */
using System;
using System.Xml.Serialization;

namespace Telnelin.RS6045.FieldEditorImpl
{
    [Serializable]
    public class FieldPairClip
    {
        /// <summary>
        /// The arrays are kept as given, with no copy on get or set.
        /// </summary>
        [XmlElement(DataType = "base64Binary", ElementName = "PCont")]
        public byte[] PCont { get; set; }

        [XmlElement(DataType = "base64Binary", ElementName = "WCont")]
        public byte[] WCont { get; set; }

        [XmlElement(DataType = "base64Binary", ElementName = "DangerCont")]
        public byte[] DangerCont { get; set; }
    }
}
