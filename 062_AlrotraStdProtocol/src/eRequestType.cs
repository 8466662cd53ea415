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
    }
}
