using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains parameters for a network interface
    /// </summary>
    [Serializable]
    public class LANInterface : ComInterface
    {
        /// <summary>
        /// Ip address of the network interface
        /// </summary>
        [XmlElement("IPAddress")]
        public string IPAddress { get; set; }

        /// <summary>
        /// Mac address of the network interface
        /// </summary>
        [XmlElement("MACAddress")]
        public string MACAddress { get; set; }

        /// <summary>
        /// DHCP mode for ip
        /// </summary>
        [XmlElement("DHCP")]
        public bool DHCP { get; set; }

        /// <summary>
        /// Stata ip configuration
        /// </summary>
        [XmlElement("StaticIPAddress")]
        public string StaticIPAddress { get; set; }

        /// <summary>
        /// Ip port for communication
        /// </summary>
        [XmlElement("Port")]
        public uint Port { get; set; }

        /// <summary>
        /// End point string representation
        /// </summary>
        [XmlElement("LocalEndPoint")]
        public string LocalEndPoint { get; set; }
    }
}
