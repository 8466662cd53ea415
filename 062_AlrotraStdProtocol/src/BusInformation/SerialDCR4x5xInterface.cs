/*
 * Serial interface parameters whose constructor presets 115200 baud, 8 data bits, no parity, one
 * stop bit and no handshake. InterfaceType can make the object point at a device path instead of a
 * port.
 */
using System;
using System.Xml.Serialization;
using System.IO.Ports;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains parameter for serial communication
    /// which is similiar to 4x5x communication
    /// </summary>
    [Serializable]
    public class SerialDCR4x5xInterface : SerialInterfaceBase
    {
        /// <summary>
        /// Initializes a new instance of the SerialDCR4x5xInterface class.
        /// </summary>
        public SerialDCR4x5xInterface()
        {
            this.BaudRate = 115200;
            this.DataBits = 8;
            this.Parity = Parity.None;
            this.StopBits = StopBits.One;
            Handshake = Handshake.None;
            this.InterfaceType = "Serial";
            this.DevicePath = string.Empty;
        }

        [XmlElement("IfType")]
        public string InterfaceType { get; set; }

        [XmlElement("DevicePath")]
        public string DevicePath { get; set; }

        [XmlIgnore]
        public string InterfaceName
        {
            get
            {
                // Ordinal, case-sensitive match: "Usb" gives DevicePath, "Serial" gives PortName
                // and anything else gives an empty string; with the constructor defaults this
                // returns PortName, which is null until set.
                if (InterfaceType == "Usb")
                    return DevicePath;
                else if (InterfaceType == "Serial")
                    return PortName;
                else
                    return string.Empty;
            }
        }
    }
}
