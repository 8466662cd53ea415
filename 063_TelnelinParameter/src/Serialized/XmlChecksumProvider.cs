using System.Xml.Serialization;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// Checksum provider defined in parameter description
    /// </summary>
    public class XmlChecksumProvider : XmlIdentity
    {
        /// <summary>
        /// Class name of the provider
        /// </summary>
        [XmlAttribute("class", DataType = "string")]
        public string ChecksumClass;       
    }
}
