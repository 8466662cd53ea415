using Telnelin.DriverInterface;

namespace Telnelin.LANInterface
{
    /// <summary>
    /// Where a LAN device is reached: its address (the one last found, or the static one when
    /// DHCP is off), the TCP port and optionally the local end point to connect from.
    /// </summary>
    public class LANConnectData : ConnectData
    {
        public string DeviceName { get; set; }

        public bool DHCP { get; set; }

        public string IPAddress { get; set; }

        public string StaticIPAddress { get; set; }

        public uint Port { get; set; }

        public string LocalEndPoint { get; set; }
    }
}
