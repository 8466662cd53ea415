using System.Net;

namespace Alrotra.LANDiscovery
{
    public interface ILanDiscovery
    {        
        /// <summary>
        /// Execute the mDNS query for a give service name.
        /// Blocking till completed.
        /// </summary>
        void QueryService(string serviceName, int queryTimeout);

        /// <summary>
        /// Returns IPAddress.None when the device did not answer the last query.
        /// </summary>
        IPAddress GetIp(string deviceName);
    }
}
