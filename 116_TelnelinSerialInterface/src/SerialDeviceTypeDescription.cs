using Telnelin.DriverInterface;

namespace Telnelin.SerialInterface
{
    /// <summary>
    /// What a serial discovery searches for: the child's protocol, which names the request its
    /// device is asked who it is with, and the child's line settings, with which each port is opened.
    /// </summary>
    public class SerialDeviceTypeDescription : DeviceTypeDescription
    {
        public string Protocol { get; set; }

        public SerialConnectData ConnectData { get; set; }
    }
}
