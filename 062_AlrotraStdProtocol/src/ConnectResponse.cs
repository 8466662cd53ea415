/*
 * Connect response message holding a timeout, a result state that marks the answer final or
 * provisional, optional actual communication settings and, through ResponseBase, an optionally
 * serialized exception. Like the other messages, it is read from and written to XML inside an FDT
 * envelope.
 */
using System;
using System.Xml.Serialization;
using Alrotra.StdProtocol.BusInformation;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object which contains connect response data for an incoming connect request
    /// </summary>
    public class ConnectResponse : ResponseBase
    {

        [XmlAttribute("timeout", DataType = "unsignedInt")]
        /// <summary>
        /// A number expressing a number of seconds. Only non-negative values are valid.
        /// The default value is 10 seconds.
        /// </summary>
        public uint Timeout { get => m_timeout; set => m_timeout = value; }

        /// <summary>
        /// Defines the result type of the connect operation. If FinalFlag is present it is 'final' otherwise it must be 'provisional'.
        /// </summary>
        [XmlAttribute("resultState")]
        public eResultState ResultState { get => m_resultState; set => m_resultState = value; }

        /// <summary>
        /// Defines the actual HDE parameters of the commmunication channel. If an HDE dapts the communication parameters should set the attribute.
        /// </summary>
        public LeStdComConfig LeStdComConfig { get; set; }

        /// <summary>
        /// These defaults apply to every constructor: a timeout of 10 seconds and result state
        /// final, so a response read without these attributes is final with 10 seconds.
        /// </summary>
        private uint m_timeout = 10;
        private eResultState m_resultState = eResultState.final;

        #region Constructors

        /// <summary>
        /// This constructor shall be used in an error case. In other cases the default constructor shall be used.
        /// </summary>
        /// <param name="ex">Exception which occured during connect</param>
        public ConnectResponse(Exception ex)
        {
            // Setting Exception serializes it to bytes at once; a null ex leaves
            // SerializedException null.
            Exception = ex;
        }

        /// <summary>
        /// Initializes a new instance of the ConnectResponse clas 
        /// </summary>
        public ConnectResponse()
        {

        }
        #endregion


        #region Serlialisation
        /// <summary>
        /// Creates the connect response object from xml.
        /// </summary>
        /// <param name="xml">Connect response as xml.</param>
        /// <returns>Connect response object</returns>
        public static ConnectResponse Deserialize(string xml)
        {
            // Returns null when the FDT holds no ConnectResponse; parsing errors surface as
            // InvalidOperationException.
            return XmlEntitySerializer.DeserializeFromXml<FDT>(xml).ConnectResponse;
        }

        /// <summary>
        /// Creates the xml of the communcation channel connect response object. 
        /// </summary>
        /// <returns>ConnectResponse object in xml format</returns>
        public override string Serialize()
        {
            // ResultState is written by its member name, final or provisional, and LeStdComConfig
            // is written as a child element when set.
            return XmlEntitySerializer.SerializeToXml<FDT>(new FDT() { ConnectResponse = this }, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }
        #endregion
    }
}
