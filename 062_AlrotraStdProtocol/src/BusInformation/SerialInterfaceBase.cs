using System;
using System.Xml.Serialization;
using System.IO.Ports;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains basic serial communication parameters.
    /// </summary>
    [Serializable]
    public class SerialInterfaceBase : ComInterface
    {
        /// <summary>
        /// Consts for baud rate values
        /// </summary>
        public enum eBaudRate
        {
            /// <summary>
            /// 300 baud
            /// </summary>
            Bd_300 = 300,
            /// <summary>
            /// 600 baud
            /// </summary>
            Bd_600 = 600,
            /// <summary>
            /// 900 baud
            /// </summary>
            Bd_900 = 900,
            /// <summary>
            /// 1200 baud
            /// </summary>
            Bd_1200 = 1200,
            /// <summary>
            /// 2400 baud
            /// </summary>
            Bd_2400 = 2400,
            /// <summary>
            /// 4800 baud
            /// </summary>
            Bd_4800 = 4800,
            /// <summary>
            /// 9600 baud
            /// </summary>
            Bd_9600 = 9600,
            /// <summary>
            /// 19200 baud
            /// </summary>
            Bd_19200 = 19200,
            /// <summary>
            /// 38400 baud
            /// </summary>
            Bd_38400 = 38400,
            /// <summary>
            /// 57600 baud
            /// </summary>
            Bd_57600 = 57600,
            /// <summary>
            /// 115200 baud
            /// </summary>
            Bd_115200 = 115200,
            /// <summary>
            /// 128000 baud
            /// </summary>
            Bd_12800 = 128000,
        }

        /// <summary>
        /// Consts for data bits
        /// </summary>
        public enum eDataBits
        {
            /// <summary>
            /// 5 databits
            /// </summary>
            Db_5 = 5,

            /// <summary>
            /// 6 databits
            /// </summary>
            Db_6 = 6,

            /// <summary>
            /// 7 databits
            /// </summary>
            Db_7 = 7,

            /// <summary>
            /// 8 databits
            /// </summary>
            Db_8 = 8,
        }

        /// <summary>
        /// Serial port number / name
        /// </summary>
        [XmlElement("PortName")]
        public string PortName { get; set; }

        /// <summary>
        /// Baudrate for the serial port
        /// </summary>
        [XmlElement("BaudRate")]
        public int BaudRate { get; set; }

        /// <summary>
        /// Number of data bits
        /// </summary>
        [XmlElement("DataBits")]
        public int DataBits { get; set; }

        /// <summary>
        /// Paritiy bit for the serial communication channel
        /// </summary>
        [XmlElement("Parity")]
        public System.IO.Ports.Parity Parity { get; set; }

        /// <summary>
        /// Number of stop bits for serial communcition channel
        /// </summary>
        [XmlElement("StopBits")]
        public System.IO.Ports.StopBits StopBits { get; set; }

        /// <summary>
        /// Serial port hand shake type (RTS / CTS)
        /// </summary>
        [XmlElement("Handshake")]
        public System.IO.Ports.Handshake Handshake { get; set; }
    }
}
