/*
 * Discovers devices on the local network over mDNS and keeps a table of device name to IPv4
 * address. QueryService resets the table, starts a multicast listener, sends a PTR query on each
 * discovered network interface, and blocks for the timeout while responses arrive through the
 * event handlers. Each response adds table entries, and the listener is torn down afterwards.
 * GetIp reads the table filled by the most recent query.
 */
using System;
using System.Net;
using System.Threading;
using System.Linq;
using System.Collections.Generic;

using Telnelin.Services;
using Telnelin.LogService;

using Makaretu.Dns;




namespace Alrotra.LANDiscovery
{
    public class IpTable : ILanDiscovery
    {
        private Lookup _lookup;
        private ILogService _logService;
        private MulticastService _multicastService;
        private ServiceDiscovery _serviceDiscovery;

        /// <summary>
        /// Keys are the upper-cased first label of TXT record names, and values are the A-record
        /// address from the same response.
        /// </summary>
        private Dictionary<string, IPAddress> _table;

        private object _lock = new object();

        private string _serviceName = string.Empty;
        /// <summary>
        /// The value is in seconds and is multiplied by 1000 before sleeping.
        /// </summary>
        private int _queryTimeout = LanDiscoveryConstant.QueryTimeout;

        public IpTable(Lookup lookup)
        {
            _lookup = lookup;
            _table = new Dictionary<string, IPAddress>();
            if (_lookup != null)
            {
                _logService = _lookup.LookFor<ILogService>();
            }
        }

        public void QueryService(string serviceName, int queryTimeout)
        {

            _serviceName = serviceName;
            _queryTimeout = queryTimeout;

            // Clearing the table first means GetIp only sees devices that answered the latest
            // query.
            _table.Clear();

            _multicastService = new MulticastService(_logService);
            _serviceDiscovery = new ServiceDiscovery(_multicastService, _logService);

            _multicastService.NetworkInterfaceDiscovered += _multicastService_NetworkInterfaceDiscovered;
            _serviceDiscovery.ServiceDiscovered += _serviceDiscovery_ServiceDiscovered;
            try
            {
                _multicastService.Start();
                // This blocks the caller for the whole window; for example, 5 gives 5000 ms.
                Thread.Sleep(_queryTimeout * 1000);
            }
            finally
            {
                // The finally block stops and unhooks the listener even when Start throws.
                Terminate();
            }
        }

        private void _serviceDiscovery_ServiceDiscovered(object sender, object data)
        {
            var records = data as List<ResourceRecord>;
            if (records != null)
            {
                // Only the first A record is used, and every TXT record in the response is paired
                // with it. A response without an A record yields IPAddress.None, which
                // ServiceResolved drops.
                var addressRecord = records.OfType<ARecord>().FirstOrDefault();
                var ip = addressRecord != null ? addressRecord.Address : IPAddress.None;
                foreach (var rec in records.OfType<TXTRecord>())
                {
                    ServiceResolved(ip, rec);
                }
            }
        }

        private void _multicastService_NetworkInterfaceDiscovered(object sender, NetworkInterfaceEventArgs e)
        {
            // For example, the service name "_http" is queried as "_http._tcp.local".
            _multicastService.SendQuery(_serviceName + LanDiscoveryConstant.MDNS_SD_SUFFIX,
                Class.IN, DnsType.PTR);
        }

        private void ServiceResolved(IPAddress ip, TXTRecord additionalRecord)
        {
            if (additionalRecord == null || Equals(ip, IPAddress.None))
            {
                return;
            }

            // For example, the name "dev01.x.local" gives the key "DEV01". A later record with the
            // same key overwrites the earlier address.
            var hex = additionalRecord.Name.Split(new char[] { '.' })[0].ToUpperInvariant();

            _table[hex] = ip;
        }

        public System.Net.IPAddress GetIp(string deviceName)
        {
            IPAddress ip = IPAddress.None;

            // Upper-casing matches the stored keys, so lookup ignores case; an unknown name
            // returns IPAddress.None.
            var hex = deviceName.ToUpperInvariant();

            if (_table.ContainsKey(hex))
            {
                ip = _table[hex];
            }

            return ip;
        }

        public void Terminate()
        {
            lock (_lock)
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            // Both fields are nulled below, so repeated calls do nothing.
            if (_multicastService != null && _serviceDiscovery != null)
            {
                _multicastService.Stop();
                _multicastService.NetworkInterfaceDiscovered -= _multicastService_NetworkInterfaceDiscovered;
                _serviceDiscovery.ServiceDiscovered -= _serviceDiscovery_ServiceDiscovered;
                _serviceDiscovery.Dispose();
                _multicastService.Dispose();

                _serviceDiscovery = null;
                _multicastService = null;
            }

        }

      

      

    }
}
