using System.Xml.Serialization;
using Telnelin.Common.Collection;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// Entry in the XmlParameters Metadata section
    /// </summary>
    public class XmlMetadata : IIdentifyable
    {      
        /// <summary>
        /// Metaid on which the id is valid on
        /// </summary>
        [XmlAttribute("id", DataType = "string")]
        public string ID {get;set;}

        /// <summary>
        /// Actual value store as string
        /// </summary>
        [XmlText(DataType = "string")]
        public string Value;
    }
}
