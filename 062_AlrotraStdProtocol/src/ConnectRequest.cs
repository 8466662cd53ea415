/*
 * Connect request message carrying the device's LeStdComConfig, a timeout in seconds and a system
 * tag. It is read from and written to XML only inside an FDT root element, with no XML declaration
 * and no namespace declarations.
 */
using System;
using System.Xml.Serialization;
using Alrotra.StdProtocol.BusInformation;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Object which contains data for an incoming connect request of the communcation channel
    /// </summary>
    public class ConnectRequest : StdProtBase
    {
        [XmlAttribute("timeout", DataType = "unsignedInt")]
        /// <summary>
        /// A number expressing a number of seconds. Only non-negative values are valid.
        /// The default value is 10 seconds.
        /// </summary>
        public uint Timeout { get => m_timeout; set => m_timeout = value; }

        /// <summary>
        /// Field initializers run for every constructor, so any instance not given another timeout
        /// has 10 seconds, including one read from XML without a timeout attribute.
        /// </summary>
        private uint m_timeout = 10;

        /// <summary>
        /// Defines the component key of the HDR which the HDE or custom system shall connect with
        /// </summary>
        [XmlAttribute("systemTag")]
        public string SystemTag { get; set; }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ConnectRequest class.
        /// </summary>
        /// <param name="leStdComConfig">LeStdComConfig for connecting to a device</param>
        /// <param name="timeout">Timeout for communication activities.</param>
        /// <param name="systemTag">Component key of the HDR of a device tunnel</param>
        public ConnectRequest(LeStdComConfig leStdComConfig, uint timeout, string systemTag)
        {
            // Values are stored unchecked; a null config or tag only causes the matching XML to be
            // left out.
            this.LeStdComConfig = leStdComConfig;
            this.m_timeout = timeout;
            this.SystemTag = systemTag;
        }

        /// <summary>
        /// Keeps the defaults: a timeout of 10 and all other members null.
        /// </summary>
        private ConnectRequest()
        {

        }
        #endregion


        #region Serialization
        /// <summary>
        /// Creates the connect request object from xml
        /// </summary>
        /// <param name="xml">Connect request in xml format.</param>
        /// <returns>Connect request object</returns>
        public static ConnectRequest Deserialize(string xml)
        {
            // Parses an FDT root and returns its ConnectRequest, which is null when the document
            // holds another message; XmlSerializer throws InvalidOperationException on malformed
            // XML or a different root.
            return XmlEntitySerializer.DeserializeFromXml<FDT>(xml).ConnectRequest;
        }

        /// <summary>
        /// Creates the xml of the communcation channel connect object. 
        /// </summary>
        /// <returns>ConnectRequest object in xml format</returns>
        public override string Serialize()
        {
            // Wraps this object as the FDT's only message and writes it with no XML declaration
            // and no namespace declarations.
            return XmlEntitySerializer.SerializeToXml<FDT>(new FDT() { ConnectRequest = this }, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }
        #endregion
        /// <summary>
        /// Defines the HDE parameters of the device to connect defined in the attribute SystemTag
        /// </summary>
        public LeStdComConfig LeStdComConfig { get; set; }
    }
}
