using Telnelin.DriverInterface;

namespace Telnelin.LANInterface
{
    /// <summary>
    /// What a LAN discovery searches for; ServiceName is the mDNS service (e.g. "_le_std_prot").
    /// </summary>
    public class LANDeviceTypeDescription : DeviceTypeDescription
    {
    }
}
