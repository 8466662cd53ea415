using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Telnelin.Common.Tci
{
    /// <summary>
    /// The project file (TPF) a tool-calling-interface host hands a DTM on its command line: the
    /// subsystems, each with its devices (DeviceItem, with IsSelected and its ParameterList). Written
    /// from its caller (the Pluto DTM's HandleTPF); lists follow ParameterList's shape.
    /// </summary>
    public class TpfXml
    {
        [XmlElement("SubsystemList")]
        public SubsystemList SubsystemList { get; set; }

        /// <summary>Reads a TPF file; null when the file does not hold one.</summary>
        public static TpfXml DeserializeFromXmlFile(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TpfXml));
            using (FileStream stream = File.OpenRead(fileName))
            {
                return serializer.Deserialize(stream) as TpfXml;
            }
        }
    }

    public class SubsystemList
    {
        public SubsystemList()
        {
            Items = new List<SubsystemItem>();
        }

        [XmlElement("SubsystemItem")]
        public List<SubsystemItem> Items { get; set; }
    }

    public class SubsystemItem
    {
        [XmlElement("DeviceList")]
        public DeviceList DeviceList { get; set; }
    }

    public class DeviceList
    {
        public DeviceList()
        {
            Items = new List<DeviceItem>();
        }

        [XmlElement("DeviceItem")]
        public List<DeviceItem> Items { get; set; }
    }
}
