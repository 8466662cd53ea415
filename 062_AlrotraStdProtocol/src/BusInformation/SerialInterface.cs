/*
 * Serial parameters with prefix and postfix string lists and a BCC mode; the constructor presets
 * 57600 baud, 8 data bits, no parity, one stop bit and no handshake.
 */
using System;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains parameter for a serial interface
    /// </summary>
    [Serializable]
    public class SerialInterface : SerialInterfaceBase
    {
        /// <summary>
        /// Initializes a new instance of the SerialInterface class.
        /// </summary>
        public SerialInterface()
        {
            this.BaudRate = (int)eBaudRate.Bd_57600;
            this.DataBits = (int)eDataBits.Db_8;
            this.Parity = Parity.None;
            this.StopBits = StopBits.One;
            this.Handshake = Handshake.None;
        }

        /// <summary>
        /// PrefixList and PostfixList start null; each entry is written as a Prefix or Postfix
        /// child element.
        /// </summary>
        [XmlArray("PrefixList")]
        [XmlArrayItem(typeof(string), ElementName = "Prefix")]
        public Collection<string> PrefixList { get; set; }

        [XmlArray("PostfixList")]
        [XmlArrayItem(typeof(string), ElementName = "Postfix")]
        public Collection<string> PostfixList { get; set; }

        /// <summary>
        /// BccMode is written as a plain integer element named BCCMode.
        /// </summary>
        [XmlElement("BCCMode", typeof(int))]
        public int BccMode { get; set; }
    }
}
