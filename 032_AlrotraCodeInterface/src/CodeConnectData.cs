/*
 * Holds connection settings for a code reader. Baud rate, data bits, stop bits and parity live
 * only inside an XmlCommSettings object, and the enum properties translate to and from its small
 * integer codes on every get and set. Handshake, port name, interface type and device path are
 * plain properties beside it. Clone gives the copy its own settings object.
 */
using System;
using System.IO.Ports;
using Telnelin.DriverInterface;
using Wrapper.CodeUtil2.Def.Xml;

namespace Alrotra.CodeInterface
{
	public class CodeConnectData :  ConnectData, ICloneable
    {
        public CodeConnectData()
        {
            // Xml must exist before any serial property is used, since each of those accessors
            // reads or writes through it.
            Xml = new XmlCommSettings();
        }

        public XmlCommSettings Xml { get; set; }

        public int Baudrate
        {
            get { return Xml.Baudrate; }
            set { Xml.Baudrate = value; }
        }

        public int Databits
        {
            get { return Xml.Databits; }
            set { Xml.Databits = value; }
        }

        public StopBits Stopbits
        {
            get
            {
                // Code 1 reads as OnePointFive, 2 as Two, and 0 or any other code as One.
                return Xml.Stopbits == 1 ? StopBits.OnePointFive :
                       Xml.Stopbits == 2 ? StopBits.Two : StopBits.One;
            }
            set
            {
                // Starting from 0 means any value other than Two or OnePointFive, None included,
                // is stored as 0 and reads back as One.
                Xml.Stopbits = 0;
                if (value != StopBits.Two)
                {
                    if (value == StopBits.OnePointFive)
                    {
                        Xml.Stopbits = 1;
                    }
                }
                else
                {
                    Xml.Stopbits = 2;
                }
            }
        }

        public Parity Parity
        {
            get
            {
                // Codes 1 to 4 map to Odd, Even, Mark and Space, and any other code reads as None.
                return Xml.Parity == 1 ? Parity.Odd :
                       Xml.Parity == 2 ? Parity.Even :
                       Xml.Parity == 3 ? Parity.Mark:
                       Xml.Parity == 4 ? Parity.Space : Parity.None;
            }
            set
            {
                Xml.Parity = 0;
                if (value != Parity.Even)
                {
                    if (value != Parity.Mark)
                    {
                        if (value == Parity.Odd)
                        {
                            Xml.Parity = 1;
                        }
                        else if (value == Parity.Space)
                        {
                            Xml.Parity = 4;
                        }
                    }
                    else
                    {
                        Xml.Parity = 3;
                    }
                }
                else
                {
                    Xml.Parity = 2;
                }
            }
        }

        public Handshake Handshake { get; set; }

        public string PortName { get; set; }

        public string InterfaceType { get; set; }

        public string DevicePath { get; set; }

        public object Clone()
        {
            // MemberwiseClone alone would leave both objects pointing at one Xml, so the copy is
            // given the result of Xml.Clone() instead.
            var c = (CodeConnectData)MemberwiseClone();
            c.Xml = (XmlCommSettings)Xml.Clone();
            return c;
        }
    }
}
