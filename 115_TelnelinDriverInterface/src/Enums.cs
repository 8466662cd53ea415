namespace Telnelin.DriverInterface
{
    /// <summary>
    /// Interfaces a discovery can run on. The names match LeStdComConfig.eInterfaceList, into
    /// which they are parsed by name.
    /// </summary>
    public enum eInterfaceList
    {
        NONE = -1,
        LAN = 0,
        BT = 1,
        /// <summary>Bluetooth, other name of BT.</summary>
        BTM = BT,
        Serial = 2,
        SerialDCR4x5x = 4,
        Ethernet = LAN,
        USB = 5,
        Local = 6,
    }

    /// <summary>
    /// Step a discovery or a transport reports through ReportDetailEventArgs.
    /// </summary>
    public enum eDiscoveryStep
    {
        Scan,
        Discovering,
        Resolving,
        Complete,
    }
}
