using System;
using System.Net.NetworkInformation;
using System.Net;

namespace Telnelin.Net
{
    public static class NetTool
    {
        /// <summary>
        /// Full DNS name Computer Name + Domain Name.
        /// </summary>
        /// <returns>Full Computer name.</returns>
        public static string GetFQDN()
        {
            // An empty domain name still yields ".", which any host name ending in a dot would
            // already match.
            var domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            var hostName = Dns.GetHostName();

            domainName = "." + domainName;
            // Only appends when the host name lacks the suffix, so a name already carrying the
            // domain is not doubled.
            if (!hostName.EndsWith(domainName))  // if hostname does not already include domain name
            {
                hostName += domainName;   // add the domain name part
            }

            return hostName;                    // return the fully qualified name 
        }
    }
}
