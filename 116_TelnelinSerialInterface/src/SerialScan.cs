using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using log4net;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.SerialInterface
{
    /// <summary>
    /// Serial "discovery": a serial line carries no identification, so each port that can be
    /// opened is reported as a hit named after the port. Runs on its own thread; one
    /// completion event with all hits follows.
    /// </summary>
    public class SerialScan : DiscoveryBase
    {
        public const uint DefTimeout = 2;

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

        public override void ListLocalAdapter(out LocalAdapterItem[] localAdapterItems)
        {
            List<LocalAdapterItem> items = new List<LocalAdapterItem>();
            try
            {
                foreach (string portName in SerialPort.GetPortNames())
                {
                    items.Add(new SerialPortItem(portName));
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
            Discover(new LocalAdapterItem[] { localAdapterItem }, reportsProgress);
        }

        public override void DiscoverDevices(DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            LocalAdapterItem[] items;
            ListLocalAdapter(out items);
            Discover(items, reportsProgress);
        }

        public override void Terminate()
        {
            m_terminate = true;
        }

        private void Discover(LocalAdapterItem[] items, ReportsProgress reportsProgress)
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
                        using (SerialPort port = new SerialPort(portName))
                        {
                            port.Open();
                            port.Close();
                        }
                        DeviceItem item = new DeviceItem();
                        item.Address = portName;
                        item.Name = portName;
                        item.LocalAdapter = items[i];
                        item.Hit = true;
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
    }
}
