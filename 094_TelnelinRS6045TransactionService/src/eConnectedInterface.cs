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
    Bluetooth = 2
  }
}
