/*
 * Kinds of transaction request. Many XmlIgnore aliases reuse the values of Default,
 * WithoutDeviceResponse, Subscribe and Unsubscribe, and Undefined and ConnectionState add two
 * further values.
 */
namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Kind of a transaction request.
    /// </summary>
    public enum eRequestType
    {
        /// <summary>
        /// Normal request with a device response
        /// </summary>
        Default = 0,

        /// <summary>
        /// Request without a device response
        /// </summary>
        WithoutDeviceResponse = 1,

        /// <summary>
        /// Subscribe request
        /// </summary>
        Subscribe = 2,

        /// <summary>
        /// Unsubscribe request
        /// </summary>
        Unsubscribe = 3,

        // Names 080 and 077 use: the same kinds under the names of the connection's jobs.
        [System.Xml.Serialization.XmlIgnore] SignalRequest = WithoutDeviceResponse,
        /// <summary>
        /// Aliases are the same value, so a switch cannot list a name and its alias as separate
        /// cases, and Enum.ToString may print any of the names that share a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] SubscribeRequest = Subscribe,
        [System.Xml.Serialization.XmlIgnore] UnsubscribeRequest = Unsubscribe,
        [System.Xml.Serialization.XmlIgnore] NoResponse = WithoutDeviceResponse, [System.Xml.Serialization.XmlIgnore] Special = Default, [System.Xml.Serialization.XmlIgnore] CloseChannel = Unsubscribe, // names 095 uses
        [System.Xml.Serialization.XmlIgnore] NG = Default, // 065's name
        /// <summary>
        /// Undefined and ConnectionState carry no XmlIgnore, so they are written and read by these
        /// names.
        /// </summary>
        Undefined = -1,
        ConnectionState = 4,
        /// <summary>
        /// All these names equal Default, Subscribe or Unsubscribe; none adds a new kind.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] None = Default, [System.Xml.Serialization.XmlIgnore] Normal = Default, [System.Xml.Serialization.XmlIgnore] ST_OpSend = Default, [System.Xml.Serialization.XmlIgnore] ST_Subscribe = Subscribe, [System.Xml.Serialization.XmlIgnore] ST_DeSubscribe = Unsubscribe, // 028's, 065's and 106's names
        /// <summary>
        /// XML reading accepts only the names without XmlIgnore, so text such as UDP in a
        /// RequestType element is not parsed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] UDP = Subscribe, [System.Xml.Serialization.XmlIgnore] SubscribeChannel = Subscribe, // 096's names (subscribe to the device's unsolicited data)
        [System.Xml.Serialization.XmlIgnore] InstantResponse = Default, [System.Xml.Serialization.XmlIgnore] MSG_RETURN_VOID = Default, // 100's names (a request the device answers; its download evaluates each answer)
        [System.Xml.Serialization.XmlIgnore] Queued = Default, [System.Xml.Serialization.XmlIgnore] StartStream = Subscribe, [System.Xml.Serialization.XmlIgnore] Close = Unsubscribe, // 105's names
        [System.Xml.Serialization.XmlIgnore] RECURRING = Subscribe, // 021's name
    }
}
