using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object wich contains all objects (Requests and Responses) of the std protocol
    /// </summary>
    /// <remarks>Field Device Tool => FDT</remarks>
    [XmlRoot("FDT")]
    public class FDT
    {
        /// <summary>
        /// Connect request data
        /// </summary>
        public ConnectRequest ConnectRequest { get; set; }

        /// <summary>
        /// Connect response data
        /// </summary>
        public ConnectResponse ConnectResponse { get; set; }

        /// <summary>
        /// Transaction request data
        /// </summary>
        public TransactionRequest TransactionRequest { get; set; }

        /// <summary>
        /// Transaction response data
        /// </summary>
        public TransactionResponse TransactionResponse { get; set; }

        /// <summary>
        /// Disconnect request data
        /// </summary>
        public DisconnectRequest DisconnectRequest { get; set; }

        /// <summary>
        /// Disconnect response data
        /// </summary>
        public DisconnectResponse DisconnectResponse { get; set; }
    }
}
