/*
 * Root of all protocol messages: every message has a communication reference attribute and turns
 * itself into XML through Serialize.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Abstract object for all types of the std. protocol
    /// </summary>
    public abstract class StdProtBase
    {
        /// <summary>
        /// Communication reference of the actual communcation channel.
        /// The attribute stores a value which is unique for the actual connection..
        /// </summary>
        [XmlAttribute("communicationReference")]
        public string CommunicationReference { get; set; }

        /// <summary>
        /// Creates the xml of the object. 
        /// </summary>
        /// <returns>Object as string in xml format</returns>
        public abstract string Serialize();

        /// <summary>
        /// Xml representation of the object
        /// </summary>
        [XmlIgnore]
        public virtual string Xml
        {
            get
            {
                // Returns whatever the subclass's Serialize produces, for every message here an
                // FDT document, and serializes again on each access; XmlIgnore keeps this property
                // out of the message's own XML.
                return this.Serialize();
            }
        }
    }
}
