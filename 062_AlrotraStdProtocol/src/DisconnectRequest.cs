/*
 * Disconnect request message that names the channel by communication reference and gives a
 * timeout, 3 seconds unless set. Each constructor fills only one of these two values, and the
 * other keeps its default. XML goes through the FDT envelope.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object which contains a request to disconnect from a communication channel
    /// </summary>
    public class DisconnectRequest : StdProtBase
    {
        /// <summary>
        /// A number expressing a number of seconds. Only non negative values are valid.
        /// The default value is 3 seconds.
        /// </summary>
        [XmlAttribute("timeout", DataType = "unsignedInt")]
        public uint Timeout { get => m_timeout; set => m_timeout = value; }

        /// <summary>
        /// A shorter default than the 10 seconds the connect and transaction requests use; it
        /// applies to every constructor that does not set it.
        /// </summary>
        private uint m_timeout = 3;

        /// <summary>
        /// Initializes a new instance of the DisconnectRequest class.
        /// </summary>
        /// <param name="commReference">Communication reference of a valid communication channel.</param>
        /// <remarks>The attribute communicationReference must be a valid communication reference</remarks>
        public DisconnectRequest(string commReference)
        {
            // Timeout stays at 3 seconds with this constructor.
            this.CommunicationReference = commReference;
        }

        /// <summary>
        /// Initializes a new instance of the DisconnectRequest class.
        /// </summary>
        /// <param name="timeout">Sets the timeout.</param>
        public DisconnectRequest(uint timeout)
        {
            // CommunicationReference stays null here, and a null value is left out of the
            // serialized attributes.
            m_timeout = timeout;
        }

        /// <summary>
        /// Initializes a new instance of the DisconnectRequest class.
        /// </summary>
        public DisconnectRequest()
        {

        }

        #region Serialization
        /// <summary>
        /// Creates the disconnect request object from xml.
        /// </summary>
        /// <param name="xml">Disconnect request in xml format</param>
        /// <returns>Disconnect request object</returns>
        public static DisconnectRequest Deserialize(string xml)
        {
            // Returns the FDT's DisconnectRequest, or null if the document holds another message;
            // malformed XML makes XmlSerializer throw InvalidOperationException.
            return XmlEntitySerializer.DeserializeFromXml<FDT>(xml).DisconnectRequest;
        }

        /// <summary>
        /// Creates the xml of the communcation channel disconnect request object. 
        /// </summary>
        /// <returns>DisconnectRequest object in xml format</returns>
        public override string Serialize()
        {
            // Serializes an FDT envelope that holds only this request, with no XML declaration and
            // no namespace declarations.
            return XmlEntitySerializer.SerializeToXml<FDT>(new FDT() { DisconnectRequest = this }, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }
        #endregion
    }
}
