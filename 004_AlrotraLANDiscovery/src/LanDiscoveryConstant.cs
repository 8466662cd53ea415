namespace Alrotra.LANDiscovery
{
    public static class LanDiscoveryConstant
    {
        /// <summary>
        /// Appended to the service name to form the PTR query name, so a service called "x" is
        /// queried as "x._tcp.local".
        /// </summary>
        public readonly static string MDNS_SD_SUFFIX = "._tcp.local";

        // execute the mDNS query for 5 seconds to allow time for responses to arrive
        public readonly static int QueryTimeout = 5;
    }
}
