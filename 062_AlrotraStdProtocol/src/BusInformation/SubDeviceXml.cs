using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Serializable class for the sub device entry type.
    /// </summary>
    public class SubDeviceXml
    {
        /// <summary>
        /// OemId attribute of the sub device entry.
        /// </summary>
        [XmlAttribute("oemId", DataType = "string")]
        public string OemId;

        /// <summary>
        /// DeviceFamily attribute of the sub device entry.
        /// </summary>
        [XmlAttribute("deviceFamily", DataType = "string")]
        public string DeviceFamily;

        /// <summary>
        /// DeviceType attribute of the sub device entry.
        /// </summary>
        [XmlAttribute("deviceType", DataType = "string")]
        public string DeviceType;

        /// <summary>
        /// Array of entry items.
        /// </summary>
        [XmlArray("Entries"), XmlArrayItem("Entry")]
        public Entry[] Entries;
    }
}
