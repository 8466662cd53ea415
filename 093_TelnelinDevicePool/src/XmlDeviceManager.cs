/*
 * Root of the device XML: version, hex checksum, supported OEMs and managed devices. FastFind
 * builds a dictionary over Device on its first call and keeps it, so replacing Device afterwards
 * does not refresh lookups. The checksum is also reachable through IProtectableXml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Telnelin.Common.Collection;
using Telnelin.Xml;
using Encoding = System.Text.Encoding;

namespace Telnelin.DevicePool
{
    [XmlRoot("DeviceManager")]
    public class XmlDeviceManager : IProtectableXml
    {
        /// <summary>
        /// Version
        /// </summary>
        [XmlAttribute("version", DataType = "string")]
        public string Version;

        /// <summary>
        /// Checksum of the content.
        /// </summary>
        [XmlAttribute("checksum", DataType = "hexBinary")]
        public byte[] Checksum;

        /// <summary>
        /// Supported Oems
        /// </summary>
        [XmlArray("SupportedOems"), XmlArrayItem("Oem")]
        public XmlOem[] Oem;

        /// <summary>
        /// Supported Devices
        /// </summary>
        [XmlArray("Devices"), XmlArrayItem("Device")]
        public XmlManagedDevice[] Device;

        /// <summary>
        /// Lookups use the same hash of oem, family, type and version that XmlManagedDevice.ID
        /// produces.
        /// </summary>
        private IDictionary<string, XmlManagedDevice> m_FastFind;

        /// <summary>
        /// Returns null when nothing matches. The version must match as text, so "1.0" and "1" give
        /// different keys.
        /// </summary>
        public XmlManagedDevice FastFind(string oemid, string deviceFamily, string deviceType, string deviceVersion)
        {
            if (m_FastFind == null)
                m_FastFind = Dictionaries.ToDictionary(Device);

            XmlManagedDevice xmlManagedDevice;
            if (m_FastFind.TryGetValue(XmlManagedDevice.CreateId(oemid, deviceFamily, deviceType, deviceVersion), out xmlManagedDevice))
                return xmlManagedDevice;
            return null;
        }

        #region Implementation of IProtectableXml

        /// <summary>
        /// This explicit implementation reads and writes the public Checksum field, so both views
        /// share one array.
        /// </summary>
        byte[] IProtectableXml.Checksum
        {
            get
            {
                return Checksum;
            }
            set
            {
                Checksum = value;
            }
        }

        #endregion
    }
}
