namespace Telnelin.BTInterface
{
    /// <summary>
    /// Table of the Bluetooth address prefixes (UAPs) known to belong to the maker's devices.
    /// BTScan holds one; device types are resolved by class of device.
    /// </summary>
    public class WellKnowUAPs
    {
    }
}
