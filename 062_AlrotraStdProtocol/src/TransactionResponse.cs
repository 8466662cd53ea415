/*
 * Transaction response message returning application bytes for a request's channel, with a follow
 * flag that tells whether more responses to the same request are expected, optional details and,
 * through ResponseBase, an optional serialized exception. DontCallback is a local setting only and
 * never leaves the object. As with the other messages, XML is read and written through an FDT
 * envelope.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object which contains a response to a transaction request
    /// </summary>
    public class TransactionResponse : ResponseBase
    {

        /// <summary>
        /// A parameter in the xml for don't send the response to the component making the request.
        /// </summary>
        /// <remarks>This parameter is not serialzied to xml</remarks>
        [XmlIgnore]
        public bool DontCallback { get; set; }

        /// <summary>
        /// A parameter in the xml if a following transaction response shall be expected, otherwise element shall be omitted.
        /// </summary>
        [XmlAttribute("followFlag")]
        public bool FollowFlag { get; set; }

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

        #region Serialzition
        /// <summary>
        /// Creates the transaction response object from xml.
        /// </summary>
        /// <param name="xml">Transaction response in xml format</param>
        /// <returns>Transaction response object</returns>
        public static TransactionResponse Deserialize(string xml)
        {
            // Returns the FDT's TransactionResponse or null; DontCallback is always false on the
            // result because it is never written.
            return XmlEntitySerializer.DeserializeFromXml<FDT>(xml).TransactionResponse;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TransactionResponse class.
        /// </summary>
        /// <remarks>This constructor can be used for deserialization.</remarks>
        public TransactionResponse()
        {

        }

        /// <summary>
        /// Initializes a new instance of the TransactionResponse class.
        /// </summary>
        /// <param name="commReference">Communication reference of a valid communication channel.</param>
        /// <param name="data">Any binary data array. Content is specific for the application logic.</param>
        /// <param name="followFlag">if true another responses of this request are expected.</param>
        public TransactionResponse(string commReference, byte[] data, bool followFlag)
            :this()
        {
            // Chains to the parameterless constructor first, then stores the values as given.
            this.CommunicationReference = commReference;
            this.Data = data;
            this.FollowFlag = followFlag;
        }

        /// <summary>
        /// Initializes a new instance of the TransactionResponse class. In this section the exception information got stored.
        /// </summary>
        /// <param name="commReference">Communication reference of the current communication channel</param>
        /// <param name="ex">Exception object of the occured error in internal processing</param>
        public TransactionResponse(string commReference, Exception ex)
            : this()
        {
            // Error form: Data stays null and FollowFlag false, and the exception is serialized
            // into SerializedException right away; a null ex records nothing.
            this.CommunicationReference = commReference;
            this.Exception = ex;
        }
        #endregion


        #region Serialization
        /// <summary>
        /// Creates the xml of the communication channel transaction response object. 
        /// </summary>
        /// <returns>TransactionResponse object in xml format</returns>
        public override string Serialize()
        {
            // Only XML-mapped members are written: the followFlag attribute, Details, Data as
            // base64 and SerializedException; DontCallback is dropped.
            return XmlEntitySerializer.SerializeToXml<FDT>(new FDT() { TransactionResponse = this }, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }
        #endregion
    }
}
