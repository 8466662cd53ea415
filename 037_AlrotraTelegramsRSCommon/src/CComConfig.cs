/*
 * Holds a device's communication settings as an XML-serializable record with no behaviour of its
 * own. It has IP settings for the main interface with a DHCP flag, a parallel Usb-prefixed set for
 * the USB interface, a device name and description, and two Bluetooth flags; XmlSerializer fills
 * it through the public setters.
 */
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    public class CComConfig
    {

        /// <summary>
        /// Every string starts empty and every flag false, so a fresh instance writes every element
        /// instead of dropping null strings, and elements missing from incoming XML keep these
        /// defaults.
        /// </summary>
        public CComConfig()
        {
            BtVisibility = false;
            BtActive = false;
            IpDnsAdr = string.Empty;
            IpGatewayAdr = string.Empty;
            IpSubnetMask = string.Empty;
            IpAdr = string.Empty;
            DHCP = false;
            DevDescription = string.Empty;
            DevName = string.Empty;
            UsbIpDnsAdr = string.Empty;
            UsbIpGatewayAdr = string.Empty;
            UsbIpSubnetMask = string.Empty;
            UsbIpAdr = string.Empty;
            UsbDHCP = false;
        }

        [XmlElement("DevName")]
        public string DevName { get; set; }
        [XmlElement("DevDescription")]
        public string DevDescription { get; set; }
        [XmlElement("DHCP")]
        public bool DHCP { get; set; }
        [XmlElement("IpAdr")]
        public string IpAdr { get; set; }
        [XmlElement("IpSubnetMask")]
        public string IpSubnetMask { get; set; }
        [XmlElement("IpGatewayAdr")]
        public string IpGatewayAdr { get; set; }
        [XmlElement("IpDnsAdr")]
        public string IpDnsAdr { get; set; }
        [XmlElement("BtActive")]
        public bool BtActive { get; set; }
        [XmlElement("BtVisibility")]
        public bool BtVisibility { get; set; }
        /// <summary>
        /// The USB element names start with a lowercase usb, unlike the property names, and XML
        /// element names must match exactly when reading.
        /// </summary>
        [XmlElement("usbDHCP")]
        public bool UsbDHCP { get; set; }
        [XmlElement("usbIpAdr")]
        public string UsbIpAdr { get; set; }
        [XmlElement("usbIpSubnetMask")]
        public string UsbIpSubnetMask { get; set; }
        [XmlElement("usbIpGatewayAdr")]
        public string UsbIpGatewayAdr { get; set; }
        [XmlElement("usbIpDnsAdr")]
        public string UsbIpDnsAdr { get; set; }
    }
}
