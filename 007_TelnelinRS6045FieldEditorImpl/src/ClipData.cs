/*
 * Clipboard payload of a contour and a field record, turned into an XML string and back with
 * XmlSerializer.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

namespace Telnelin.RS6045.FieldEditorImpl
{
    [Serializable]
    [XmlRoot(ElementName = "ClipData" , Namespace = "")]
    public class ClipData
    {
        /// <summary>
        /// The contour bytes are written as base64 text.
        /// </summary>
        [XmlElement("Contour",DataType="base64Binary")] 
        public byte[] Contour { get; set; }

        [XmlElement("FieldRecord")]
        public FieldRecordClip FieldRecord { get; set; }

        public string SerializeToXml()
        {
            StringBuilder sb = new StringBuilder();

            // An XmlWriter over a StringBuilder declares UTF-16 encoding in the output.
            using (XmlWriter writer = XmlWriter.Create(sb))
            {
                XmlSerializer xmlSer = new XmlSerializer(this.GetType());
                xmlSer.Serialize(writer, this);
            }

            return sb.ToString();
        }

        public static ClipData DeserializeFromXml(string xml)
        {
            ClipData data = null;

            using (StringReader sr = new StringReader(xml))
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(ClipData));
                // Malformed XML makes XmlSerializer throw InvalidOperationException; a null string
                // fails in StringReader.
                data = (ClipData)xmlSer.Deserialize(sr);
            }

            return data;
        }
    }
}
