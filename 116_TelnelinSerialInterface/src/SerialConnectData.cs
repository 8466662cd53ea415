/*
 * Holds the port name and line settings a serial connection opens with; the constructor presets
 * 9600 baud, 8 data bits, no parity, one stop bit and no handshake, while PortName stays null
 * until set.
 */
using System.IO.Ports;
using Telnelin.DriverInterface;

namespace Telnelin.SerialInterface
{
    /// <summary>
    /// Line settings of a serial connection.
    /// </summary>
    public class SerialConnectData : ConnectData
    {
        public SerialConnectData()
        {
            BaudRate = 9600;
            DataBits = 8;
            Parity = Parity.None;
            StopBits = StopBits.One;
            Handshake = Handshake.None;
        }

        public string PortName { get; set; }

        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public Parity Parity { get; set; }

        public StopBits StopBits { get; set; }

        public Handshake Handshake { get; set; }
    }
}
