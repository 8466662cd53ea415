/*
 * Transaction request message carrying application bytes to send over an open channel, together
 * with its communication reference, a timeout, a request type and optional details. Data is
 * written as base64 in a Data element, and the message travels inside an FDT envelope like the
 * others.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object which contains the request data for a communication transaction.
    /// </summary>
    public class TransactionRequest : StdProtBase
    {
        /// <summary>
        /// Read as each instance is created, so every new request starts with 10 seconds unless a
        /// timeout is given.
        /// </summary>
        public static readonly uint DefaultTimeout = 10;

        [XmlAttribute("timeout", DataType = "unsignedInt")]
        /// <summary>
        /// A number expressing a number of seconds. Only non-negative values are valid.
        /// The default value is defiend in the property DefaultTimeout
        /// </summary>
        public uint Timeout { get => m_timeout; set => m_timeout = value; }

        /// <summary>
        /// The data-only and parameterless constructors keep this default.
        /// </summary>
        private uint m_timeout = DefaultTimeout;

        /// <summary>
        /// Starts at 0, so a request not given a type is written with RequestType Default.
        /// </summary>
        private eRequestType m_requestType;

        /// <summary>
        /// Represents teh origin of a requests data.
        /// </summary>
        [XmlElement("RequestType")]
        public eRequestType RequestType { get => m_requestType; set => m_requestType = value; }

        /// <summary>
        /// Any string which is valid as xml. It contains additonal information.
        /// </summary>
        [XmlElement("Details", DataType = "string")]
        public string Details { get; set; }

        /// <summary>
        /// Data which is transfered via communication channel. Buisness logic.
        /// </summary>
        [XmlElement("Data", DataType = "base64Binary")]
        public byte[] Data { get; set; }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TransactionRequest class.
        /// </summary>
        /// <param name="commReference">Communication reference of a communication channel</param>
        /// <param name="data">Data which is transfered via communication channel. Buisness logic.</param>
        /// <param name="timeout">>A number expressing a number of seconds. Only non-negative values are valid.</param>
        public TransactionRequest(string commReference, byte[] data, uint timeout)
        {
            // All three values are stored unchecked; a timeout of 0 is kept as 0.
            CommunicationReference = commReference;
            Data = data;
            Timeout = timeout;
        }

        /// <summary>
        /// Initializes a new instance of the TransactionRequest class.
        /// The timeout is set to default which is defined in the class. The communication reference has to be set in another way. 
        /// </summary>
        /// <param name="data">Data which is transfered via communication channel. Buisness logic.</param>
        public TransactionRequest(byte[] data)
        {
            // Timeout stays at DefaultTimeout and CommunicationReference stays null until set.
            Data = data;
        }

        /// <summary>
        /// Initializes a new instance of the TransactionRequest class.
        /// This constructor can be used for deserialization.
        /// </summary>
        public TransactionRequest()
        {

        }
        #endregion


        #region Serialzition
        /// <summary>
        /// Creates the transaction request object from xml
        /// </summary>
        /// <param name="xml">Transaction request as xml.</param>
        /// <returns>Transaction request object</returns>
        public static TransactionRequest Deserialize(string xml)
        {
            // Returns the FDT's TransactionRequest or null; the base64 text in Data decodes back
            // to the original bytes.
            return XmlEntitySerializer.DeserializeFromXml<FDT>(xml).TransactionRequest;
        }

        /// <summary>
        /// Creates the xml of the communcation channel transaction request object. 
        /// </summary>
        /// <returns>TransactionRequest object in xml format</returns>
        public override string Serialize()
        {
            // Data bytes 1, 2, 3 appear as the text AQID in the Data element; a null Data or
            // Details leaves its element out.
            return XmlEntitySerializer.SerializeToXml<FDT>(new FDT() { TransactionRequest = this }, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }
        #endregion
    }
}
