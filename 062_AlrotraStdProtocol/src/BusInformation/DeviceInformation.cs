/*
 * Holds device details as a string-to-string dictionary and writes it to XML as a list of Entry
 * elements, each key becoming an id attribute and each value the element text. WriteXml copies the
 * pairs into a List<Entry> and hands it to XmlEntitySerializer with no namespaces. ReadXml
 * reverses this and replaces the dictionary's content with the entries it reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains information about a device (e.g. serial number, etc.)
    /// </summary>
    public class DeviceInformation : Dictionary<string, string>, IXmlSerializable
    {
        /// <summary>
        /// Key for the TxtRecord entry
        /// </summary>
        public const string TxtRecord = "TxtRecord";

        /// <summary>
        /// Key for the ServiceName entry
        /// </summary>
        public const string ServiceName = "ServiceName";

        #region constructor
        /// <summary>
        /// Initializes a new instance of the DeviceInformation class.
        /// </summary>
        public DeviceInformation()
            :base()
        { }

        /// <summary>
        /// Initializes a new instance of the DeviceInformation class.
        /// </summary>
        /// <param name="capacity">Number of initially empty elements.</param>
        public DeviceInformation(int capacity)
            :base(capacity)
        { }
        #endregion

        /// <summary>
        /// Reads the XML representation of the object.
        /// </summary>
        /// <param name="reader">XmlReader stream from which the object is deserialized.</param>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // Reading into an existing instance replaces its entries rather than merging them.
            this.Clear();

            var xs = new XmlSerializer(typeof(List<Entry>));
            // Steps past the wrapping start element onto the serialized entry list.
            reader.Read();
            var list = (List<Entry>)xs.Deserialize(reader);
            foreach (var e in list)
            {
                // Add throws on a repeated id, and on an Entry with no id attribute, because
                // dictionary keys must be unique and non-null.
                this.Add(e.Id, e.Value);
            }
            // Consumes the wrapper's end tag so the outer serializer resumes after this element.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">XmlWriter stream to which the object is serialized</param>
        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            // Pre-sized to Count; the entries keep the dictionary's enumeration order.
            List<Entry> items = new List<Entry>(this.Count);
            foreach (var item in this)
            {
                items.Add(new Entry(item.Key, item.Value));
            }
            XmlEntitySerializer.SerializeToXml(writer, items, string.Empty, XmlEntitySerializer.EmptyNamespace);
        }

        /// <summary>
        /// This method is reserved and should not be used.
        /// </summary>
        /// <returns>Returns a null reference (Nothing in Visual Basic).</returns>
        public XmlSchema GetSchema()
        {
            // IXmlSerializable requires this member; null means no schema is supplied.
            return null;
        }
    }
}
