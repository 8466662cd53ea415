using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using log4net;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.SerialInterface
{
    /// <summary>
    /// Serial discovery: each port is opened as SerialTransport opens it, with the child's line
    /// settings, and sent the request with which the child's DTM asks its device who it is; a port
    /// counts only when a device answers, and the answer gives the family and type. Runs on its own
    /// thread; one completion event with all devices follows.
    /// </summary>
    public class SerialScan : DiscoveryBase
    {
        public const uint DefTimeout = 2;

        public const string MX1020Protocol = "Alrotra.MX1020Protocol";

        private const byte ACK = 0x06;
        private const byte NAK = 0x15;

        private ILog m_logger;
        private volatile bool m_terminate;

        public SerialScan(Lookup lookup)
        {
            if (lookup != null)
            {
                ILogService logService = lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
            }
        }

        public override uint DefaultTimeout
        {
            get { return DefTimeout; }
        }

        /// <summary>
        /// The port in the child's bus information, offered beside the machine's serial devices (a
        /// pseudo-terminal is none of those).
        /// </summary>
        public string PortName { get; set; }

        public override void ListLocalAdapter(out LocalAdapterItem[] localAdapterItems)
        {
            List<LocalAdapterItem> items = new List<LocalAdapterItem>();
            try
            {
                foreach (string portName in SerialPort.GetPortNames())
                {
                    items.Add(new SerialPortItem(portName));
                }
                if (!string.IsNullOrEmpty(PortName) && !items.Any(i => i.Name == PortName))
                {
                    items.Add(new SerialPortItem(PortName));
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

        public override bool AllowScanAllAdapters()
        {
            return true;
        }

        public override void DiscoverDevices(LocalAdapterItem localAdapterItem, DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            Discover(new LocalAdapterItem[] { localAdapterItem }, deviceTypeDescription as SerialDeviceTypeDescription, timeout, reportsProgress);
        }

        public override void DiscoverDevices(DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            LocalAdapterItem[] items;
            ListLocalAdapter(out items);
            Discover(items, deviceTypeDescription as SerialDeviceTypeDescription, timeout, reportsProgress);
        }

        public override void Terminate()
        {
            m_terminate = true;
        }

        private void Discover(LocalAdapterItem[] items, SerialDeviceTypeDescription description, uint timeout, ReportsProgress reportsProgress)
        {
            m_terminate = false;
            Thread t = new Thread(() =>
            {
                List<DeviceItem> found = new List<DeviceItem>();
                for (int i = 0; i < items.Length && !m_terminate; i++)
                {
                    SerialPortItem portItem = items[i] as SerialPortItem;
                    string portName = portItem != null ? portItem.PortName : (items[i] != null ? items[i].ToString() : null);
                    if (string.IsNullOrEmpty(portName) || items[i] is AllLocalAdpaters)
                    {
                        continue;
                    }
                    if (reportsProgress != null)
                    {
                        reportsProgress.ProgressChanged(100 * i / items.Length, portName);
                    }
                    try
                    {
                        DeviceItem item = Identify(portName, description, Math.Max(1, timeout));
                        if (item == null)
                        {
                            continue;
                        }
                        item.LocalAdapter = items[i];
                        found.Add(item);
                        FireOnDeviceResolved(item);
                    }
                    catch (Exception ex)
                    {
                        if (m_logger != null)
                        {
                            m_logger.DebugFormat("Port '{0}' not available ({1})", portName, ex.Message);
                        }
                    }
                }
                FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(found.ToArray()));
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Opens the port with the child's line settings, sends the identification request of the
        /// child's protocol and reads the answer until it ends or the timeout (s) passes. The device
        /// on the port, or null when none answers.
        /// </summary>
        private DeviceItem Identify(string portName, SerialDeviceTypeDescription description, uint timeout)
        {
            byte[] request = IdentificationRequest(description != null ? description.Protocol : null);
            if (request == null)
            {
                return null;
            }
            SerialConnectData child = description.ConnectData ?? new SerialConnectData();
            SerialConnectData data = new SerialConnectData
            {
                PortName = portName, BaudRate = child.BaudRate, DataBits = child.DataBits, Parity = child.Parity, StopBits = child.StopBits, Handshake = child.Handshake
            };
            List<byte> answer = new List<byte>();
            using (ManualResetEvent answered = new ManualResetEvent(false))
            using (SerialTransport transport = new SerialTransport(null))
            {
                transport.OnDataReceived += (s, e) =>
                {
                    lock (answer)
                    {
                        answer.AddRange(e.Data.Take(e.Size));
                        if (e.Data.Take(e.Size).Any(b => b == ACK || b == NAK))
                        {
                            answered.Set();
                        }
                    }
                };
                transport.Connect(data, timeout);
                if (!transport.Connected)
                {
                    return null;
                }
                transport.SendData(request);
                answered.WaitOne((int)timeout * 1000);
                transport.Disconnect();
            }
            lock (answer)
            {
                return Resolve(Encoding.ASCII.GetString(answer.ToArray()), portName, description);
            }
        }

        /// <summary>
        /// The request with which the DTM of a child on the protocol first asks its device who it
        /// is, or null for a protocol whose DTMs ask none: on the reader protocol (MX1020) the CR50
        /// DTM's version query "%--%" in a 0xBA telegram (length of text and checksum, text, 16-bit
        /// checksum high byte first that makes the byte sum 0), which the reader answers with
        /// "&lt;type&gt; Series &lt;version&gt;" and ACK.
        /// </summary>
        private static byte[] IdentificationRequest(string protocol)
        {
            if (protocol != MX1020Protocol)
            {
                return null;
            }
            List<byte> telegram = new List<byte> { 0xBA, 6 };
            telegram.AddRange(Encoding.ASCII.GetBytes("%--%"));
            ushort checksum = (ushort)-telegram.Sum(b => b);
            telegram.Add((byte)(checksum >> 8));
            telegram.Add((byte)checksum);
            return telegram.ToArray();
        }

        /// <summary>The device the answer names: its type is its family; null when it names none.</summary>
        private static DeviceItem Resolve(string answer, string portName, SerialDeviceTypeDescription description)
        {
            Match match = Regex.Match(answer, @"(\S+) Series\s+([A-Z]\s*\d+\.\d+)");
            if (!match.Success)
            {
                return null;
            }
            DeviceItem item = new DeviceItem();
            item.Address = portName;
            item.Name = match.Groups[1].Value;
            item.DevFamily = match.Groups[1].Value;
            item.DevType = match.Groups[1].Value;
            item.FWVersion = match.Groups[2].Value;
            item.Description = match.Value;
            // An empty family or OEM filter matches any device.
            item.Hit = description == null
                || ((string.IsNullOrEmpty(description.DevFamily) || description.DevFamily.Equals(item.DevFamily))
                    && (string.IsNullOrEmpty(description.OemId) || description.OemId.Equals(item.OemId)));
            return item;
        }
    }
}
