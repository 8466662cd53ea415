/*
 * Finds devices on the LAN by multicast DNS service discovery. Discover starts a background thread
 * that sends a PTR query for the service name plus "._tcp.local" on each interface the mDNS
 * service reports. Each answer becomes a DeviceItem through Resolve, and every name is reported
 * once. Progress is reported about every 250 ms until the timeout or Terminate; then mDNS stops
 * and one completion event carries all devices found, or the exception. m_terminate is shared by
 * caller and thread and is reset by each Discover call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using log4net;
using Makaretu.Dns;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.LANInterface
{
    /// <summary>
    /// LAN discovery by mDNS/DNS-SD: asks for the PTR records of "&lt;ServiceName&gt;._tcp.local"
    /// (as 004's IpTable does) and reports each service instance that answers with an address. The
    /// instance label is the device name; TXT entries "key=value" give the identification, and a
    /// "ProductId" entry selects the sub device type with the same entry. Runs on its own thread for
    /// the timeout, then one completion event with all devices follows.
    /// </summary>
    public class LANScan : DiscoveryBase
    {
        /// <summary>
        /// Seconds; replaces the base class's 10 as DefaultTimeout.
        /// </summary>
        public const uint DefTimeout = 5;
        public const string MDNS_SD_SUFFIX = "._tcp.local";

        private ILog m_logger;
        private ILogService m_logService;
        /// <summary>
        /// Set by Terminate or Dispose to end a running search's wait early; reset when a search
        /// starts.
        /// </summary>
        private readonly ManualResetEvent m_terminate = new ManualResetEvent(false);

        public LANScan(Lookup lookup)
        {
            if (lookup != null)
            {
                m_logService = lookup.LookFor<ILogService>();
                if (m_logService != null)
                {
                    m_logger = m_logService.GetLogger(GetType().Name);
                }
            }
        }

        public override uint DefaultTimeout
        {
            get { return DefTimeout; }
        }

        /// <summary>
        /// Lists adapters that are up or are loopback, and have an IPv4 address. Errors are logged
        /// and leave the adapters gathered so far; the array is never null.
        /// </summary>
        public override void ListLocalAdapter(out LocalAdapterItem[] localAdapterItems)
        {
            List<LocalAdapterItem> items = new List<LocalAdapterItem>();
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Linux reports the loopback adapter's state as Unknown, not Up.
                    if ((nic.OperationalStatus == OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        && nic.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                    {
                        items.Add(new LocalAdapterItem(nic.Name));
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in ListLocalAdapter", ex);
                }
            }
            localAdapterItems = items.ToArray();
        }

        /// <summary>
        /// True: the query goes out on every interface, so callers may search all adapters at once.
        /// </summary>
        public override bool AllowScanAllAdapters()
        {
            return true;
        }

        public override void DiscoverDevices(LocalAdapterItem localAdapterItem, DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            Discover(localAdapterItem, deviceTypeDescription, timeout, reportsProgress);
        }

        public override void DiscoverDevices(DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            // The null adapter means the devices found are tied to no adapter.
            Discover(null, deviceTypeDescription, timeout, reportsProgress);
        }

        public override void Terminate()
        {
            m_terminate.Set();
        }

        private void Discover(LocalAdapterItem adapter, DeviceTypeDescription description, uint timeout, ReportsProgress reportsProgress)
        {
            // Reset first, so a Terminate from an earlier search does not end this one at once.
            m_terminate.Reset();
            // Without a service name, the fixed default name is queried; e.g. ServiceName "_foo"
            // gives "_foo._tcp.local".
            string query = (description != null && !string.IsNullOrEmpty(description.ServiceName) ? description.ServiceName : "_le_std_prot") + MDNS_SD_SUFFIX;
            Thread t = new Thread(() =>
            {
                // Keyed by device name, case-insensitive; filled by discovery callbacks and read
                // after the wait, hence the locks.
                Dictionary<string, DeviceItem> found = new Dictionary<string, DeviceItem>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    using (MulticastService mdns = new MulticastService(m_logService))
                    using (ServiceDiscovery discovery = new ServiceDiscovery(mdns, m_logService))
                    {
                        // Sends the PTR query on each network interface the service reports.
                        mdns.NetworkInterfaceDiscovered += (s, e) => mdns.SendQuery(query, Class.IN, DnsType.PTR);
                        discovery.ServiceDiscovered += (s, data) =>
                        {
                            DeviceItem item = Resolve(data as List<ResourceRecord>, query, adapter, description);
                            if (item == null)
                            {
                                return;
                            }
                            lock (found)
                            {
                                // Answers repeat during the wait, but each name is reported only
                                // once.
                                if (found.ContainsKey(item.Name))
                                {
                                    return;
                                }
                                found.Add(item.Name, item);
                            }
                            FireOnDeviceResolved(item);
                        };
                        mdns.Start();
                        // At least one second; e.g. timeout 5 gives 5000 ms, waited in slices of
                        // up to 250 ms.
                        int total = (int)Math.Max(1, timeout) * 1000;
                        // WaitOne returns true once m_terminate is set, ending the loop early;
                        // waited grows by 250 even after a shorter last slice, which only ends the
                        // loop.
                        for (int waited = 0; waited < total && !m_terminate.WaitOne(Math.Min(250, total - waited)); waited += 250)
                        {
                            if (reportsProgress != null)
                            {
                                // Percent of time elapsed: at 1250 of 5000 ms this reports 25.
                                reportsProgress.ProgressChanged(100 * waited / total, query);
                            }
                        }
                        // Stopped before the list is taken; the using blocks then dispose the
                        // discovery and the service.
                        mdns.Stop();
                    }
                    DeviceItem[] items;
                    lock (found)
                    {
                        items = found.Values.ToArray();
                    }
                    // Raised on the search thread after the wait, whether it ran out or was
                    // terminated.
                    FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(items));
                }
                catch (Exception ex)
                {
                    if (m_logger != null)
                    {
                        m_logger.Error("Exception in LAN discovery", ex);
                    }
                    // A failure still ends in one completion event, carrying no devices and the
                    // exception.
                    FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(null) { Exception = ex });
                }
            });
            // Background, so an unfinished search does not keep the process alive.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>One device from the records of an answer: null when it names no instance of the service or no address.</summary>
        private static DeviceItem Resolve(List<ResourceRecord> records, string query, LocalAdapterItem adapter, DeviceTypeDescription description)
        {
            if (records == null)
            {
                return null;
            }
            // An answer counts only with a PTR record for exactly the queried name and an IPv4 A
            // record; the first of each is used.
            PTRRecord ptr = records.OfType<PTRRecord>().FirstOrDefault(r => string.Equals(r.Name, query, StringComparison.OrdinalIgnoreCase));
            ARecord address = records.OfType<ARecord>().FirstOrDefault(r => r.Address.AddressFamily == AddressFamily.InterNetwork);
            if (ptr == null || address == null)
            {
                return null;
            }

            DeviceItem item = new DeviceItem();
            // The label before the first dot of the PTR target; e.g. "dev1._x._tcp.local" gives
            // "dev1".
            item.Name = ptr.DomainName.Split('.')[0];
            item.Address = address.Address.ToString();
            item.LocalAdapter = adapter;
            item.ServiceName = query;

            Dictionary<string, string> txt = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Only TXT records of this instance are read. A later entry with the same key
            // overrides an earlier one, and entries without '=' or with an empty key are skipped.
            foreach (TXTRecord record in records.OfType<TXTRecord>().Where(r => string.Equals(r.Name, ptr.DomainName, StringComparison.OrdinalIgnoreCase)))
            {
                foreach (string entry in record.Strings)
                {
                    int eq = entry.IndexOf('=');
                    if (eq > 0)
                    {
                        txt[entry.Substring(0, eq)] = entry.Substring(eq + 1);
                    }
                }
            }
            string value;
            if (txt.TryGetValue("family", out value)) item.DevFamily = value;
            if (txt.TryGetValue("type", out value)) item.DevType = value;
            if (txt.TryGetValue("oemId", out value)) item.OemId = value;
            if (txt.TryGetValue("serial", out value)) item.SerialNumber = value;
            if (txt.TryGetValue("fw", out value)) item.FWVersion = value;
            if (txt.TryGetValue("desc", out value)) item.Description = value;

            // A matching ProductId replaces the family, OEM id and type from TXT with those of the
            // sub device type; the first match wins.
            if (description != null && description.SubDeviceTypes != null && txt.TryGetValue("ProductId", out value))
            {
                foreach (SubDeviceType subDeviceType in description.SubDeviceTypes)
                {
                    string productId;
                    if (subDeviceType.Entries.TryGetValue("ProductId", out productId) && string.Equals(productId, value, StringComparison.OrdinalIgnoreCase))
                    {
                        item.DevFamily = subDeviceType.DevFamiliy;
                        item.OemId = subDeviceType.OemId;
                        item.DevType = subDeviceType.DevType;
                        break;
                    }
                }
            }

            // An empty family or OEM filter matches any device.
            item.Hit = description == null
                || ((string.IsNullOrEmpty(description.DevFamily) || description.DevFamily.Equals(item.DevFamily))
                    && (string.IsNullOrEmpty(description.OemId) || description.OemId.Equals(item.OemId)));
            // Devices that miss the filter are still returned and reported, with Hit false; the
            // family and OEM comparisons are case-sensitive.
            return item;
        }

        /// <summary>
        /// Ends the wait of a running search, which then raises its completion event.
        /// </summary>
        public override void Dispose()
        {
            m_terminate.Set();
        }
    }
}
