using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains bluetooth interface parameters
    /// </summary>
    [Serializable]
    public class BTInterface : ComInterface
    {

        /// <summary>
        /// Bluetooth mac address of the device
        /// </summary>
        [XmlElement("Address")]
        public string Address { get; set; }

        /// <summary>
        /// Class of device definiton for bluetooth
        /// </summary>
        [XmlElement("COD")]
        public uint COD { get; set; }

        /// <summary>
        /// Pin which must be entered during the pairing process
        /// </summary>
        [XmlElement("Pin")]
        public string Pin { get; set; }

        /// <summary>
        /// Spp channel identifier for the communication channel
        /// </summary>
        [XmlElement("SppChannel")]
        public uint SppChannel { get; set; }
    }
}
