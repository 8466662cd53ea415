/*
 * Discovers code readers by turning each device the factory reports into a local adapter, then
 * probing the chosen adapters on a background thread. Each adapter's device is opened, and its
 * identity, plus its current serial settings for serial ports, is read into a CodeDeviceItem and
 * announced through FireOnDeviceResolved. Every opened device is closed again before the next
 * adapter is tried. Once all adapters are processed, the collected items are reported in one
 * discovery-complete event, so callers must wait on events rather than on DiscoverDevices, which
 * returns as soon as the thread starts.
 */
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using Wrapper.CodeUtil2;
using Alrotra.Com.DCR40;

namespace Alrotra.CodeInterface
{
    public class CodeScan : DiscoveryBase
    {
        /// <summary>
        /// The lookup supplies both the logger and the device factory; when lookup is null, neither
        /// is resolved.
        /// </summary>
        private Lookup _lookup;
        private CodeDeviceFactory _codeDeviceFactory;
        private ILog _logger;
        private System.Timers.Timer _dicoveryTimer;
        private readonly ManualResetEvent _cancelDiscovery = new ManualResetEvent(false);

        public const uint DefTimeout = 2;
        public override uint DefaultTimeout
        {
            get { return DefTimeout; }
        }

        public CodeScan(Lookup lookup)
        {
            _lookup = lookup;
            if (_lookup != null)
            {
                var iLogService = _lookup.LookFor<ILogService>();
                if (iLogService != null)
                {
                    _logger = iLogService.GetLogger(GetType().Name);
                }
                _codeDeviceFactory = _lookup.LookFor<CodeDeviceFactory>();
            }

            _dicoveryTimer = new System.Timers.Timer();
            _dicoveryTimer.Elapsed += _dicoveryTimer_Elapsed;
        }

        /// <summary>
        /// Stopping the timer first keeps it from firing again before the base discovery is told to
        /// terminate.
        /// </summary>
        private void _dicoveryTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _dicoveryTimer.Stop();
            Terminate();
        }

        /// <summary>
        /// Builds one CodePortItem per device returned by the factory, in the factory's order.
        /// </summary>
        public override void ListLocalAdapter(out LocalAdapterItem[] localAdapterItems)
        {
            IList<LocalAdapterItem> localAdapterItemList = new List<LocalAdapterItem>();

            foreach (var device in _codeDeviceFactory.GetCodeDevices())
            {
                localAdapterItemList.Add(new CodePortItem(device));
            }

            localAdapterItems = localAdapterItemList.ToArray();
        }

        public override bool AllowScanAllAdapters()
        {
            return true;
        }

        /// <summary>
        /// Both public overloads funnel into the array overload: this one wraps a single adapter,
        /// and the other first lists all local adapters.
        /// </summary>
        public override void DiscoverDevices(LocalAdapterItem localAdapterItem, DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            DiscoverDevices(new LocalAdapterItem[] {localAdapterItem}, deviceTypeDescription, timeout, reportsProgress);
        }

        public override void DiscoverDevices(DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            LocalAdapterItem[] localAdapterItems;
            ListLocalAdapter(out localAdapterItems);
            DiscoverDevices(localAdapterItems, deviceTypeDescription, timeout, reportsProgress);
        }

        void DiscoverDevices(LocalAdapterItem[] localAdapterItems, DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            // Probing runs on a new thread, so this method returns before any device is opened,
            // and all results arrive through the Fire events.
            var t = new Thread(o =>
            {
                _cancelDiscovery.Reset();

                var deviceItemList = new List<DeviceItem>();

                // Adapters that are not CodePortItem are skipped without progress or log output,
                // and an empty array fires the completion event with no items.
                for (var i = 0; i < localAdapterItems.Length; i++)
                {
                    var li = localAdapterItems[i] as CodePortItem;
                    if (li != null)
                    {
                        if (_logger != null)
                        {
                            _logger.DebugFormat("DiscoverDevices: Trying to discover something on '{0}'...", li);
                        }

                        if (reportsProgress != null)
                        {
                            // Progress is the share of adapters already passed. For example, the
                            // second of four (i = 1) reports 100 * 1 / 4 = 25; integer division
                            // rounds down, so 100 is never reported.
                            reportsProgress.ProgressChanged(100 * i / localAdapterItems.Length, li.ToString());
                        }

                        CodeDevice device = null;

                        try
                        {
                            var codeDeviceItem = new CodeDeviceItem();
                            OemDevice oemDevice = null;

                            // USB ports are opened only when their connector matches a known OEM
                            // id prefix; unmatched USB ports leave device null and add nothing.
                            if (li.Port.IsUsb)
                            {
                                oemDevice = OemDeviceMap.GetDeviceByIdPrefix(li.Port.Connector);
                                if (oemDevice != null)
                                {
                                    device = _codeDeviceFactory.CreateDevice(li.Port.DeviceHandle);
                                    device.OpenDevice();

                                    codeDeviceItem.LocalAdapter = li;
                                    codeDeviceItem.InterfaceType = "Usb";
                                    codeDeviceItem.DevicePath = oemDevice.DeviceType;
                                    codeDeviceItem.Hit = true;
                                    codeDeviceItem.DevFamily = oemDevice.ProductFamily;
                                    codeDeviceItem.Name = oemDevice.ProductName;
                                }
                            }
                            else if (li.Port.IsSerial)
                            {
                                // Serial ports are not matched by id, so they are opened by
                                // connector name and described with the default OEM entry.
                                oemDevice = OemDeviceMap.GetDefaultDevice();
                                device = _codeDeviceFactory.CreateDevice(li.Port.Connector);
                                device.OpenDevice();

                                codeDeviceItem.LocalAdapter = li;
                                codeDeviceItem.InterfaceType = "Serial";
                                codeDeviceItem.PortName = li.Port.Connector;
                                codeDeviceItem.Hit = true;
                                codeDeviceItem.DevFamily = oemDevice.ProductFamily;
                                codeDeviceItem.Name = oemDevice.ProductName;

                                // Reading the settings through a CodeConnectData reuses its
                                // integer-to-enum mapping for stop bits and parity.
                                var codeConnectData = new CodeConnectData { Xml = device.GetCommSettings() };
                                codeDeviceItem.BaudRate = codeConnectData.Baudrate;
                                codeDeviceItem.StopBits = codeConnectData.Stopbits;
                                codeDeviceItem.DataBits = codeConnectData.Databits;
                                codeDeviceItem.Parity = codeConnectData.Parity;
                            }

                            // GetReaderInfo runs before the item is recorded, so a port whose open
                            // or info query throws is only logged and never reported as found.
                            if (device != null)
                            {
                                device.GetReaderInfo();

                                deviceItemList.Add(codeDeviceItem);
                                FireOnDeviceResolved(codeDeviceItem);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (_logger != null)
                            {
                                _logger.DebugFormat("DiscoverDevices: Port '{0}' failed ({1}).", li, ex.Message);
                            }
                        }
                        finally
                        {
                            // Closing is attempted whenever a device object was created, even
                            // after a failure, and close errors are ignored so the loop moves on
                            // to the next adapter.
                            if (device != null)
                            {
                                try
                                {
                                    device.CloseDevice();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                // Reports only the items that passed GetReaderInfo, in adapter order.
                FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(deviceItemList.ToArray()));
            });
            t.Start();
        }
    }
}
