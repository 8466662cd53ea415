/*
 * Base for response messages that adds an optional serialized exception, stored as base64 bytes in
 * the XML and exposed as an Exception object.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object which is the base for all response object.
    /// </summary>
    public abstract class ResponseBase : StdProtBase
    {
        /// <summary>
        /// Byte array of a serialized exception. Filled only if an exception has occured.
        /// </summary>
        [XmlElement("SerializedException", DataType = "base64Binary")]
        public byte[] SerializedException { get; set; }

        /// <summary>
        /// Gets the exception. If exception is stored as SerializedException the type will be created and returned.
        /// </summary>
        [XmlIgnore]
        public Exception Exception
        {
            get
            {
                if(SerializedException != null)
                {
                    // Deserializes on every read, so each access returns a new exception instance,
                    // and a rejected type or corrupt data throws from this getter.
                    return SerializedException.Deserialize();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Assigning null does nothing, which leaves any stored exception in place.
                if(value != null)
                {
                    SerializedException = value.Serialize();
                }
            }
        }
    }
}
