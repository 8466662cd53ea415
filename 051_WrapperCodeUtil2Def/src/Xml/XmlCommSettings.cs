/*
 * Communication settings mapped to an XML settings element, with defaults, field-by-field
 * comparison and copying.
 */
using System;
using System.Xml.Serialization;

namespace Wrapper.CodeUtil2.Def.Xml
{
    [XmlRoot(ElementName="settings")]
    public class XmlCommSettings:ICloneable
    {
        /// <summary>
        /// XmlSerializer calls this first, so these defaults remain for any element missing from
        /// the XML.
        /// </summary>
        public XmlCommSettings()
        {
            Baudrate = 115200;
            Databits = 8;
            Stopbits = 0;
            Parity = 0;
        }
        [XmlElement("baudrate",DataType="int")]
        public int Baudrate { get; set; }
        [XmlElement("databits", DataType = "int")]
        public int Databits { get; set; }
        [XmlElement("stopbits", DataType = "int")]
        public int Stopbits { get; set; }
        [XmlElement("parity", DataType = "int")]
        public int Parity { get; set; }

        /// <summary>
        /// Compares all four values; a null argument throws NullReferenceException.
        /// </summary>
        public bool Equals(XmlCommSettings xml)
        {
            return (
                ( Baudrate == xml.Baudrate)
                && (Parity == xml.Parity)
                && (Databits == xml.Databits)
                && (Stopbits == xml.Stopbits)
            );
        }

        /// <summary>
        /// Every property is an int, so the shallow copy shares nothing with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
