/*
 * Container for an OEM id attribute and an array of Entry key/value items, serialized as an
 * Entries element holding Entry children.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Serializable container class for Device identification in a xml structure
    /// </summary>
    public class Identify
    {
        /// <summary>
        /// Ids an Entries item may carry; this class itself never reads them.
        /// </summary>
        public const string COD = "COD";
        public const string ProductId = "ProductId";

        /// <summary>
        /// OemId attribute of the device identification.
        /// </summary>
        [XmlAttribute("oemId", DataType = "string")]
        public string OemId;

        /// <summary>
        /// Array of entry items.
        /// </summary>
        [XmlArray("Entries"), XmlArrayItem("Entry")]
        public Entry[] Entries;
    }
}
