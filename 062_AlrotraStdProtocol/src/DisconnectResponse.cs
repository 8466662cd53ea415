/*
 * Disconnect response message that echoes the request's communication reference, optionally with
 * an exception serialized through ResponseBase. It is serialized through the FDT envelope like the
 * other messages.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object which contains a response to a disconnect request
    /// </summary>
    public class DisconnectResponse : ResponseBase
    {
        /// <summary>
        /// This constructor shall be used in an error case. In other cases the default constructor shall be used.
        /// </summary>
        /// <param name="commReference">Communication reference of the comm. channel. The one of the request object</param>
        /// <param name="ex">Exception which occured during disconnect</param>
        public DisconnectResponse(string commReference, Exception ex)
            : this(commReference)
        {
            // Runs after the one-argument constructor has stored the reference; a null ex leaves
            // no exception recorded.
            Exception = ex;
        }

        /// <summary>
        /// Initializes a new instance of the DisconnectResponse class
        /// </summary>
        /// <param name="commReference">Communication reference of the given comm. channel gets stored.</param>
        public DisconnectResponse(string commReference)
        {
            // The reference is stored unchanged, null included.
            CommunicationReference = commReference;
        }

        /// <summary>
        /// Initializes a new instance of the DisconnectResponse class
        /// </summary>
        public DisconnectResponse()
        {

        }

        #region Serialization
        /// <summary>
        /// Creates the disconnect request object from xml.
        /// </summary>
        /// <param name="xml">Disconnnect response in xml format</param>
        /// <returns>Disconnect request object</returns>
        public static DisconnectResponse Deserialize(string xml)
        {
            // Returns null when the FDT holds another message; malformed XML or a different root
            // makes XmlSerializer throw InvalidOperationException.
            return XmlEntitySerializer.DeserializeFromXml<FDT>(xml).DisconnectResponse;
        }

        /// <summary>
        /// Creates the xml of the communcation channel disconnect response object. 
        /// </summary>
        /// <returns>DisconnectResponse object in xml format</returns>
        public override string Serialize()
        {
            // Only CommunicationReference and, after an error, the base64 SerializedException
            // element end up in the output.
            return XmlEntitySerializer.SerializeToXml<FDT>(new FDT() { DisconnectResponse = this }, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }
        #endregion
    }
}
