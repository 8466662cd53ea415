using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Teleobject representation of CCCOMConfig struct.
  /// </summary>
  public class CComConfig
  {
    /// <summary>
    /// Every string starts as empty rather than null, so a fresh instance serializes each element
    /// instead of leaving it out.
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

      // The USB interface settings repeat the network fields above, and are written under
      // lower-case element names.
      UsbIpDnsAdr = string.Empty;
      UsbIpGatewayAdr = string.Empty;
      UsbIpSubnetMask = string.Empty;
      UsbIpAdr = string.Empty;
      // A default of false for both DHCP flags means a new instance describes static addressing
      // until told otherwise.
      UsbDHCP = false;
    }
    # region XmlSerialization Members
    // Members of this section are used for serialization.

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("DevName")]    
    public string DevName { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("DevDescription")]    
    public string DevDescription { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("DHCP")]    
    public bool DHCP { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("IpAdr")]    
    public string IpAdr { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("IpSubnetMask")]    
    public string IpSubnetMask { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("IpGatewayAdr")]    
    public string IpGatewayAdr { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("IpDnsAdr")]    
    public string IpDnsAdr { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("BtActive")]    
    public bool BtActive { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("BtVisibility")]    
    public bool BtVisibility { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("usbDHCP")]    
    public bool UsbDHCP { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("usbIpAdr")]    
    public string UsbIpAdr { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("usbIpSubnetMask")]    
    public string UsbIpSubnetMask { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("usbIpGatewayAdr")]    
    public string UsbIpGatewayAdr { get; set; }
    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("usbIpDnsAdr")]    
    public string UsbIpDnsAdr { get; set; }
    #endregion
  }
}
