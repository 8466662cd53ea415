/*
 * XML-serializable field-record contours: each list entry becomes a repeated element without a
 * wrapper, plus one base64 danger contour.
 */
using System;
using System.Collections.Generic;


namespace Telnelin.RS6045.FieldEditorImpl
{
    [Serializable]
    public class FieldRecordClip
    {
        [System.Xml.Serialization.XmlElement("PConts")]
        public List<Byte[]> PConts { get; set; }

        [System.Xml.Serialization.XmlElement("WConts")]
        public List<Byte[]> WConts { get; set; }

        [System.Xml.Serialization.XmlElement("DangerCont", DataType = "base64Binary")]
        public Byte[] DangerCont { get; set; }
    }
}
