/*
 * Defines the XmlSerializer shape of a datalogger document in its own XML namespace, with
 * metadata, configuration and snapshot lists each written as id-value elements.
 */
using System;

using System.Xml;
using System.Xml.Serialization;


namespace Alrotra.MC6040
{
    // Teil für XmlParameter
    // #####################

    public class XmlIdValue
    {
        /// <summary>
        /// ctor XmlIdValue
        /// </summary>
        public XmlIdValue() { }

        [XmlAttribute("id", typeof(string))]
        public string Id { get; set; }

        /// <summary>
        /// Written as the element's text beside the id attribute, so each item is one element with
        /// an id and a text body.
        /// </summary>
        [XmlText()]
        public string Value { get; set; }
    }

    // Teil für XmlParameter
    // #####################
    [XmlRoot("DataLogger", Namespace = "http://www.vendor.example/DataLogger/2015/12")]
    public class XmlDataLogger
    {
        [XmlArray("MetaData"), XmlArrayItem("Meta")]
        public XmlIdValue[] MetaData;

        [XmlAttribute("version", typeof(string))]
        public string Version { get; set; }

        [XmlArray("Configuration"), XmlArrayItem("Parameter")]
        public XmlIdValue[] Configuration;

        [XmlArray("Snapshots"), XmlArrayItem("Data")]
        public XmlIdValue[] Snapshots;
    }

}
