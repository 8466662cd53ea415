using System.IO.Ports;

namespace Ixmerix.UIControlLibrary.Comm
{
    /// <summary>
    /// Settings of a serial port as the serial interface views edit them; each DTM adapts its own
    /// bus information to it.
    /// </summary>
    public interface ISerialPortSettings
    {
        object PortName { get; set; }
        int BaudRate { get; set; }
        int DataBits { get; set; }
        Parity Parity { get; set; }
        StopBits StopBits { get; set; }
        Handshake Handshake { get; set; }
    }
}
