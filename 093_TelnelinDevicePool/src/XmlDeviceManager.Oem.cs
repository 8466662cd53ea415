using System.Xml.Serialization;

namespace Telnelin.DevicePool
{
    /// <summary>
    ///    Specifies a supported oem.
    /// </summary>
    public class XmlOem
    {
        /// <summary>
        ///   Oem ID
        /// </summary>
        [XmlAttribute("id", DataType = "string")]
        public string Id;
    }
}
