/*
 * Maps the TYPE, WIDTH and HEIGHT attributes of the root IMAGE element onto properties for XML
 * deserialization.
 */
using System.Xml.Serialization;

namespace Alrotra.Imaging.Headers
{
    [XmlRoot("IMAGE")]
    public class DCR40ImageHeader
    {
        [XmlAttribute("TYPE")]
        public string ImageType { get; set; }
        [XmlAttribute("WIDTH")]
        public int Width { get; set; }
        [XmlAttribute("HEIGHT")]
        public int Height { get; set; }
    }
}
