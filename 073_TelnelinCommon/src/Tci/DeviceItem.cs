/*
 * Describes one device for XmlSerializer. References, name and IsSelected are written as
 * attributes, with IsSelected left out when false, and ParameterList is written as a nested
 * element.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Telnelin.Common.Tci
{
    public class DeviceItem
    {
        [XmlAttribute]
        public String DeviceReference { get; set; }

        [XmlAttribute]
        public String DeviceCommReference { get; set; }

        [XmlAttribute]
        public String Name { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public Boolean IsSelected { get; set; }

        [XmlElement("ParameterList")]
        public ParameterList ParameterList { get; set; }
    }
}
