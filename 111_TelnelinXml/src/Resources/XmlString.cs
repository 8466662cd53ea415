using System.Xml.Serialization;

namespace Telnelin.Xml.Resources
{
    /// <summary>
    /// One translated text and its id.
    /// </summary>
    public class XmlString
    {
        [XmlAttribute("id", DataType = "string")]
        public string ID;

        [XmlText(DataType = "string")]
        public string Text;
    }
}
