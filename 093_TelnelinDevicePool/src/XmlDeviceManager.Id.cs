/*
 * One XML-serialized device description: id and version attributes, plus GUID, layout and
 * configuration type names and a checksum.
 */
using System.Xml.Serialization;
using Telnelin.Common.Collection;

namespace Telnelin.DevicePool
{
    public class XmlDeviceDescription : IIdentifyable
    {
        /// <summary>
        ///   Description ID
        /// </summary>
        [XmlIgnore]
        public string ID
        {
            get
            {
                // The id attribute is returned unchanged as the lookup key, unlike the hashed keys
                // of XmlManagedDevice.
                return Id;
            }
        }

        public XmlDeviceDescription()
        {
            // The constructor runs before the serializer sets attributes, so "1" applies only when
            // no version attribute is present.
            Version = "1";
        }

        [XmlAttribute("id", DataType = "string")]
        public string Id;

        [XmlAttribute("version", DataType = "string")]
        public string Version;

        [XmlElement("GUID", DataType = "string")]
        public string Guid;

        [XmlElement("LayoutType", DataType = "string")]
        public string LayoutType;

        [XmlElement("ConfigurationDataType", DataType = "string")]
        public string ConfigurationDataType;

        [XmlElement("ConfigurationContextType", DataType = "string")]
        public string ConfigurationContextType;

        /// <summary>
        /// hexBinary means the checksum is written as hex digits and read back as bytes.
        /// </summary>
        [XmlElement("Checksum", DataType = "hexBinary")]
        public byte[] Checksum;
    }
}
