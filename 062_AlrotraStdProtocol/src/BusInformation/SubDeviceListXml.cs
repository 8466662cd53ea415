using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Serializable class for the sub device list of the bus informaiton class.
    /// </summary>
    public class SubDeviceListXml
    {
        /// <summary>
        /// Array of sub device items.
        /// </summary>
        [XmlArray("SubDevices"), XmlArrayItem("SubDevice")]
        public SubDeviceXml[] SubDevices;
    }
}
