/*
 * Describes how to reach a device: name, description, protocol string, the selected interface kind
 * and a list of interface parameter objects. XmlSerializer writes each list item as an element
 * named after its concrete type, and GetInterface picks an item out by type. ShallowClone copies
 * the scalar settings but gives the copy its own empty interface list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Alrotra.StdProtocol.Properties;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains LeStd configuration with interface information
    /// </summary>
    [Serializable]
    public class LeStdComConfig
    {
        /// <summary>
        /// Initial value of the version attribute.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Initial Protocol value; a deserialized object keeps it when no Protocol element is
        /// present.
        /// </summary>
        public const string DefProtocol = "Alrotra.EmbGWProtocol";
        /// <summary>
        /// Enum which maps interface types to xml strings
        /// </summary>
        public enum eInterfaceList
        {
            /// <summary>
            /// LAN interface
            /// </summary>
            [XmlEnum(Name = "LAN")]
            LAN,
            /// <summary>
            /// Bluetooth interface
            /// </summary>
            [XmlEnum(Name = "Bluetooth")]
            Bluetooth,
            /// <summary>
            /// Serial interface configurable
            /// </summary>
            [XmlEnum(Name = "Serial")]
            Serial,
            /// <summary>
            /// Serial interface for scanners
            /// </summary>
            [XmlEnum(Name = "SyncSerial")]
            SyncSerial,

			/// <summary>
			/// Serial interface configurable. Parameters are overwritten with default 4x5x parameters
			/// </summary>
			[XmlEnum(Name = "SerialDCR4x5x")]
			SerialDCR4x5x,
            // Other names the callers use: one interface, one value; the aliases stay out of the XML.
            [XmlIgnore] LAN_Interface = LAN, [XmlIgnore] TCP = LAN, [XmlIgnore] Ethernet = LAN, [XmlIgnore] eEthernet = LAN,
            /// <summary>
            /// Each alias has its target's value, so comparisons match either name, while
            /// Enum.ToString on such a value may return any of the names that share it.
            /// </summary>
            [XmlIgnore] BT = Bluetooth, [XmlIgnore] BTM = Bluetooth, [XmlIgnore] BTSPP = Bluetooth, [XmlIgnore] BT_Interface = Bluetooth,
            [XmlIgnore] RS232 = Serial, [XmlIgnore] eRs232 = Serial, [XmlIgnore] SerialSync = SyncSerial,
            /// <summary>
            /// Explicit values continue the numbering after SerialDCR4x5x, which is 4; NONE is -1
            /// and is written as NONE.
            /// </summary>
            [XmlEnum(Name = "NONE")] NONE = -1, [XmlEnum(Name = "RS422")] RS422 = 5, [XmlEnum(Name = "USB")] USB = 6,
            [XmlIgnore] Usb = USB, [XmlIgnore] eUsb = USB, [XmlEnum(Name = "UsbVirtualCom")] UsbVirtualCom = 7,
            /// <summary>
            /// The member names here differ from their XML text: eUsbProfibus is written as
            /// UsbProfibus and eCANLAN as CANLAN.
            /// </summary>
            [XmlEnum(Name = "UsbProfibus")] eUsbProfibus = 8, [XmlEnum(Name = "CANLAN")] eCANLAN = 9,
            [XmlEnum(Name = "Local")] Local = 10, [XmlEnum(Name = "pn_tcip")] pn_tcip = 11,
        }

        /// <summary>
        /// Name of the device to connect
        /// </summary>
        [XmlElement("DevName")]
        public string DevName { get; set; }

        /// <summary>
        /// Device type string
        /// </summary>
        [XmlElement("DevDescription")]
        public string DevDescription { get; set; }

        /// <summary>
        /// Starts at VERSION and is overwritten by a version attribute when one is read.
        /// </summary>
        [XmlAttribute("version", DataType = "int")]
        public int Version = VERSION;

        private string m_protcol = DefProtocol;
        [XmlElement("Protocol")]
        public string Protocol
        {
            get { return m_protcol; }
            set { m_protcol = value; }
        }

        /// <summary>
        /// Identification of the active interface.
        /// </summary>
        [XmlElement("SelectedInterface")]
        public eInterfaceList SelectedInterface
        {
            // Returns value 0, which is LAN, when never set.
            get { return m_selInterface; }
            set { m_selInterface = value; }
        }

        /// <summary>
        /// Starts empty, so GetInterface finds nothing on a fresh object; the setter replaces the
        /// list and shares it with the caller. Element names are mapped only for LANInterface,
        /// BTInterface, SerialInterface and SerialDCR4x5xInterface.
        /// </summary>
        private List<ComInterface> m_interfaces = new List<ComInterface>();
        /// <summary>
        /// List of interfaces. 
        /// </summary>
        [XmlArray(ElementName = "Interfaces")]
        [XmlArrayItem(ElementName = "LAN", Type=typeof(LANInterface), IsNullable=true)]
        [XmlArrayItem(ElementName = "Bluetooth", Type = typeof(BTInterface), IsNullable = true)]
        [XmlArrayItem(ElementName = "Serial", Type = typeof(SerialInterface), IsNullable = true)]
        [XmlArrayItem(ElementName = "SerialDCR4x5x", Type = typeof(SerialDCR4x5xInterface), IsNullable = true)]
        public List<ComInterface> Interfaces
        {
            get { return m_interfaces; }
            set { m_interfaces = value; }
        }

        private eInterfaceList m_selInterface;

        /// <summary>
        /// Get all interfaces of type T.
        /// </summary>
        /// <typeparam name="T">Type of the interface. E.g. LANInterface</typeparam>
        /// <returns>List of interfaces. If no element the list is empty.</returns>
        public T GetInterface<T>() where T : ComInterface
        {
            // Returns the first item castable to T, so asking for SerialInterfaceBase also matches
            // a SerialInterface or a SerialDCR4x5xInterface; the result is null when nothing
            // matches or the list is empty.
            T returnValue = null;

            foreach(var a in m_interfaces)
            {
                returnValue = a as T;

                if (returnValue != null)
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Makes a shallow clone. Internal lists are cleared but not disposed.
        /// </summary>
        /// <returns>Shallow cloned object</returns>
        public virtual LeStdComConfig ShallowClone()
        {
            var clone = MemberwiseClone() as LeStdComConfig;
            // Without this the clone would share the original's list, and adding to one would
            // change both; the copy starts with no interfaces.
            clone.m_interfaces = new List<ComInterface>();
            return clone;
        }
    }
}
