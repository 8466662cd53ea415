using System.Xml.Serialization;
using Telnelin.Common.Collection;

namespace Telnelin.DevicePool
{
    /// <summary>
    ///    Specify the device of a device type.
    /// </summary>
    [XmlRoot("Device")]
    public class XmlManagedDevice : IIdentifyable
    {
        /// <summary>
        ///   Oem ID
        /// </summary>
        [XmlAttribute("oemId", DataType = "string")]
        public string OemId;

        /// <summary>
        /// Device family
        /// </summary>
        [XmlAttribute("deviceFamily", DataType = "string")]
        public string DeviceFamily;

        /// <summary>
        /// Device type
        /// </summary>
        [XmlAttribute("deviceType", DataType = "string")]
        public string DeviceType;

        /// <summary>
        /// Device version
        /// </summary>
        [XmlAttribute("deviceVersion", DataType = "string")]
        public string DeviceVersion;

        /// <summary>
        /// If the Identify list contains all of these values, the current device is this device.
        /// </summary>
        [XmlArray("Identify"), XmlArrayItem("Entry")]
        public XmlEntry[] Identify;

        /// <summary>
        /// If the Reject list contains a few of these values, the current device is not this device.
        /// </summary>
        [XmlArray("Reject"), XmlArrayItem("Entry")]
        public XmlEntry[] Reject;

        /// <summary>
        /// Device description files.
        /// </summary>
        [XmlArray("Descriptions"), XmlArrayItem("Description")]
        public XmlDeviceDescription[] Description;

        /// <summary>
        /// A device read without a deviceVersion attribute keeps 1.0, so its key stays consistent
        /// with lookups that pass 1.0.
        /// </summary>
        public XmlManagedDevice()
        {
            DeviceVersion = "1.0";
        }

        /// <summary>
        /// Returns a unique identifier.
        /// </summary>
        public string ID
        {
            get
            {
                return CreateId(OemId, DeviceFamily, DeviceType, DeviceVersion);
            }
        }

        /// <summary>
        /// The parts are concatenated with no separator before hashing, so differently split values
        /// can yield the same key.
        /// </summary>
        public static string CreateId(string oemId, string deviceFamily, string deviceType, string deviceVersion)
        {
            return (oemId + deviceFamily + deviceType + deviceVersion).GetHashCode().ToString();
        }
    }
}
