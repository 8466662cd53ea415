/*
 * Base for XML entries that carry an id attribute. IsValid accepts only a non-null, non-empty ID.
 */
using System.Xml.Serialization;

namespace Telnelin.Parameter.Serialized
{
    public class XmlIdentity
    {
        [XmlAttribute("id", DataType = "string")]
        public string ID;

        public virtual bool IsValid()
        {
            return (!string.IsNullOrEmpty(ID));
        }
    }
}
