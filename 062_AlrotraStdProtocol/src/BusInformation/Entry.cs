/*
 * Key/value pair mapped for XmlSerializer: Id becomes the id attribute and Value the element text,
 * so id "COD" with value "5" is written as <Entry id="COD">5</Entry> where the item is named
 * Entry. The parameterless constructor is the one XmlSerializer uses.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Serializable type for key / value pairs
    /// </summary>
    public class Entry
    {
        /// <summary>
        /// Identification of the data in an entry.
        /// </summary>
        [XmlAttribute("id", DataType = "string")]
        public string Id;

        /// <summary>
        /// Value of the data in an entry.
        /// </summary>
        [XmlText(DataType = "string")]
        public string Value;

        /// <summary>
        /// Initializes a new instance of the Entry class.
        /// </summary>
        public Entry()
        { }

        /// <summary>
        /// Initializes a new instance of the Entry class.
        /// </summary>
        /// <param name="id">Id of the data</param>
        /// <param name="value">Value of the data</param>
        public Entry(string id, string value)
        {
            // Both values are stored as given, null included.
            this.Id = id;
            this.Value = value;
        }
    }
}
