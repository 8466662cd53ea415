/*
 * XML root CodeDevices holding each repeated device element as an XmlDevice entry.
 */
using System.Xml.Serialization;

namespace Wrapper.CodeUtil2.Def.Xml
{
    [XmlRoot(ElementName = "CodeDevices")]
    public class XmlCodeDevices
    {
        [XmlElement("device")]
        public XmlDevice[] Devices { get; set; }
    }
}
