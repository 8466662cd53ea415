namespace Telnelin.RS6045.TransactionService
{
  /// <summary>
  /// Interface type of the connection
  /// </summary>
  public enum eConnectedInterface
  {
    /// <summary>
    /// the connection type is unknown
    /// </summary>
    Undef = 0,

    /// <summary>
    /// the connection type is LAN
    /// </summary>
    LAN = 1,

    /// <summary>
    /// the connection type is Bluetooth
    /// </summary>
    Bluetooth = 2,

    /// <summary>serial line, USB, CAN bus, DTNET</summary>
    serial = 3, USB = 4, CanBus = 5, DTNET = 6,

    // Names the DTMs of other generations use for the values above.
    None = Undef,
    Ethernet = LAN, Tcpip = LAN, TCP = LAN, UDP = LAN, EIP = LAN, Bridge = LAN,
    RS_USB = USB,
  }
}
