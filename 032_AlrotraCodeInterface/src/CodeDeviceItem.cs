/*
 * Describes one device found during discovery, with the serial parameters, port name, interface
 * type and device path filled in by the scan.
 */
using System.IO.Ports;
using Telnelin.DriverInterface;

namespace Alrotra.CodeInterface
{
    public class CodeDeviceItem : DeviceItem
    {

        public string PortName { get; set; }

        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public Parity Parity { get; set; }

        public StopBits StopBits { get; set; }

        public Handshake Handshake { get; set; }

        public string InterfaceType { get; set; }
        
        public string DevicePath { get; set; }
    }
}
