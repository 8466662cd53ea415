/*
 * Maps one device element to strings: type, path and hex handle. Ignored properties convert on
 * read, the handle to IntPtr and the type to XmlDeviceType, with Unknown on failure.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Wrapper.CodeUtil2.Def.Xml
{
    public enum XmlDeviceType
    {
        [XmlEnum("Unknown")]
        Unknown = 0,
        [XmlEnum("Serial_Port")]
        Serial_Port = 1,
        [XmlEnum("Hid_Native")]
        Hid_Native = 2,
        [XmlEnum("Hid_Vendor")]
        Hid_Vendor = 3,
        [XmlEnum("Hid_Keyboard")]
        Hid_Keyboard = 4,
        [XmlEnum("Vcom_Port")]
        Vcom_Port = 5,
        WIRED_SERIAL = 6,
        BLUETOOTH_SERIAL = 7,
        NON_BLUETOOTH_USB = 8,
        BLUETOOTH_USB = 9,
    }


    public class XmlDevice
    {
        [XmlElement("type", DataType = "string")]
        public string _Type { get; set; }
        [XmlElement("path", DataType = "string")]
        public string Path { get; set; }
        [XmlElement("devHandle", DataType = "string")]
        public string _DevHandle { get; set; }

        /// <summary>
        /// Parses on every read; for example "1A2B" gives 6699, while null, a "0x" prefix or
        /// non-hex text throws.
        /// </summary>
        [XmlIgnore]
        public IntPtr DevHandle { get { return (IntPtr)UInt32.Parse(_DevHandle, NumberStyles.HexNumber); } }

        [XmlIgnore]
        public XmlDeviceType Type
        {
            get
            {
                try
                {
                    // Case-sensitive match on member names; null or an unmatched name such as
                    // "hid_vendor" lands in the catch.
                    return (XmlDeviceType)Enum.Parse(typeof(XmlDeviceType),_Type);
                }
                catch
                {
                    return XmlDeviceType.Unknown;
                }
            }
        }
    }
}
