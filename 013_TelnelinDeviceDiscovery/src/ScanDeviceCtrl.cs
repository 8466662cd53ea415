/*
 * Shows the discovery options above the device list and runs one search at a time through the
 * selected IDiscovery. m_runningScan is the shared state: StartSearch sets it and subscribes to
 * the scan's events, Started reads it, and Finish clears it and unsubscribes. Results and progress
 * can arrive on other threads, so each passes through RunOnUi before it touches a control, and
 * AddDevice keeps rows unique by address. The Lookup should be set first, because the logger and
 * the culture for resource texts come from it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using Telnelin.DriverInterface;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.DeviceDiscovery
{
    using Alrotra.StdProtocol.BusInformation;

    /// <summary>
    /// Device search: the discovery options (interface, adapter, timeout) above the result list.
    /// StartSearch runs the selected interface's discovery; each device found becomes a row. Selecting
    /// a row writes the device's address into the bus information's communication configuration and
    /// raises DeviceSelected.
    /// </summary>
    public class ScanDeviceCtrl : UserControl, ReportsProgress
    {
        private Lookup m_lookup;
        private ILog m_logger;
        private CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// The scan in progress, or null when none is running. Started depends on this field alone.
        /// </summary>
        private IDiscovery m_runningScan;

        /// <summary>Raised after SelectDevice stored the device in the bus information.</summary>
        public event EventHandler DeviceSelected;

        public ScanDeviceCtrl()
        {
            DiscoveryCtrl = new DiscoveryCtrl { Name = "m_discoveryCtrl", Dock = DockStyle.Fill };
            DiscoveryOptions = new DiscoveryOptionsCtrl { Name = "m_discoveryOptions", Dock = DockStyle.Top };
            // The Fill control is added before the Top one, so the options take the top strip and
            // the list fills the rest.
            Controls.Add(DiscoveryCtrl);
            Controls.Add(DiscoveryOptions);
            // The one button toggles: it cancels a running search, and otherwise starts one.
            DiscoveryCtrl.BtnSearch.Click += (s, e) =>
            {
                if (Started)
                    CancelSearch();
                else
                    StartSearch();
            };
            // Until a Lookup sets the culture switcher, the button text comes from the current UI
            // culture.
            UpdateButtons();
        }

        public DiscoveryOptionsCtrl DiscoveryOptions { get; private set; }

        public DiscoveryCtrl DiscoveryCtrl { get; private set; }

        /// <summary>True while a search runs.</summary>
        public bool Started
        {
            get { return m_runningScan != null; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Lookup Lookup
        {
            set
            {
                m_lookup = value;
                // A null Lookup is stored, but the options, logger and culture switcher keep what
                // an earlier Lookup gave them.
                if (m_lookup == null)
                {
                    return;
                }
                DiscoveryOptions.Lookup = m_lookup;
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                UpdateButtons();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LeStdBusInfoXml LeStdBusInfo
        {
            get { return DiscoveryOptions.LeStdBusInfo; }
            set { DiscoveryOptions.LeStdBusInfo = value; }
        }

        /// <summary>
        /// A search may start by itself when a discovery interface is selected and a local adapter is
        /// there to search with.
        /// </summary>
        public bool CheckAutoStartCondition()
        {
            return !Started && DiscoveryOptions.ScanIF != null && DiscoveryOptions.SelAdapter != null;
        }

        public void StartSearch()
        {
            IDiscovery scan = DiscoveryOptions.ScanIF;
            // A second start while a search runs, or a start with no interface chosen, does
            // nothing.
            if (Started || scan == null)
            {
                return;
            }
            // Reading Handle creates the window handle. Without one, InvokeRequired returns false
            // and RunOnUi would run the scan's callbacks on the scan's own thread.
            if (!IsHandleCreated)
            {
                // A search started before the dialog is shown reports through this handle too, so
                // its results reach the list on this thread.
                IntPtr handle = Handle;
            }
            DiscoveryCtrl.LvDevices.Items.Clear();
            DiscoveryCtrl.PbProgress.Value = 0;
            DiscoveryCtrl.LblProgress.Text = string.Empty;
            // The state is set and the events hooked before DiscoverDevices runs. Devices reported
            // during that call are therefore not lost, and the button already reads Cancel.
            m_runningScan = scan;
            scan.OnDeviceResolved += Scan_OnDeviceResolved;
            scan.OnDiscoveryComplete += Scan_OnDiscoveryComplete;
            DiscoveryOptions.Enabled = false;
            UpdateButtons();
            try
            {
                LocalAdapterItem adapter = DiscoveryOptions.SelAdapter;
                // With no adapter, or the entry that stands for all adapters, the overload without
                // an adapter is used.
                if (adapter == null || adapter is AllLocalAdpaters)
                {
                    scan.DiscoverDevices(DiscoveryOptions.DeviceDesc, DiscoveryOptions.Timeout, this);
                }
                else
                {
                    scan.DiscoverDevices(adapter, DiscoveryOptions.DeviceDesc, DiscoveryOptions.Timeout, this);
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in StartSearch", ex);
                }
                // Finish(null) unhooks the events and re-enables the options. If the list is empty
                // and the control is visible, it also shows the no-device message.
                Finish(null);
            }
        }

        public void CancelSearch()
        {
            // This only asks the scan to stop. Started stays true and the button keeps its Cancel
            // text until Finish runs.
            IDiscovery scan = m_runningScan;
            if (scan != null)
            {
                scan.Terminate();
            }
        }

        /// <summary>
        /// Stores the device of the row (its DeviceItem in the Tag) in the communication configuration
        /// of the bus information: the interface searched becomes the selected one, and its address,
        /// port or channel is the device's. Then raises DeviceSelected.
        /// </summary>
        public void SelectDevice(ListViewItem item)
        {
            // A row without a DeviceItem in its Tag is ignored and raises no event.
            DeviceItem device = item != null ? item.Tag as DeviceItem : null;
            if (device == null)
            {
                return;
            }
            // Without bus information or a communication configuration, nothing is stored, but
            // DeviceSelected is still raised.
            LeStdComConfig config = LeStdBusInfo != null ? LeStdBusInfo.ComConfig : null;
            if (config != null)
            {
                // The options' interface enum maps onto the configuration's own enum, with BT
                // becoming Bluetooth. For any other value only DevName changes.
                switch (DiscoveryOptions.SelInterface)
                {
                    case eInterfaceList.LAN:
                        {
                            LANInterface lan = Interface<LANInterface>(config);
                            lan.IPAddress = device.Address;
                            config.SelectedInterface = LeStdComConfig.eInterfaceList.LAN;
                        }
                        break;
                    case eInterfaceList.BT:
                        {
                            BTInterface bt = Interface<BTInterface>(config);
                            bt.Address = device.Address;
                            // Bluetooth also needs the SPP channel the search found, besides the
                            // address.
                            bt.SppChannel = device.SppChannel;
                            config.SelectedInterface = LeStdComConfig.eInterfaceList.Bluetooth;
                        }
                        break;
                    case eInterfaceList.Serial:
                        Interface<SerialInterface>(config).PortName = device.Address;
                        config.SelectedInterface = LeStdComConfig.eInterfaceList.Serial;
                        break;
                    case eInterfaceList.SerialDCR4x5x:
                        Interface<SerialDCR4x5xInterface>(config).PortName = device.Address;
                        config.SelectedInterface = LeStdComConfig.eInterfaceList.SerialDCR4x5x;
                        break;
                }
                config.DevName = device.Name;
            }
            EventHandler handler = DeviceSelected;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the configuration's interface of type T, or creates one and adds it when it is
        /// missing. An existing interface keeps its other settings, and only the fields set by the
        /// caller change.
        /// </summary>
        private static T Interface<T>(LeStdComConfig config) where T : ComInterface, new()
        {
            T found = config.GetInterface<T>();
            if (found == null)
            {
                found = new T();
                config.Interfaces.Add(found);
            }
            return found;
        }

        void ReportsProgress.ProgressChanged(int percent, string text)
        {
            RunOnUi(() =>
            {
                // The value is clamped to 0..100, so 130 shows as 100 and −5 as 0.
                DiscoveryCtrl.PbProgress.Value = Math.Max(0, Math.Min(100, percent));
                DiscoveryCtrl.LblProgress.Text = text;
            });
        }

        /// <summary>
        /// This can be raised on the scan's thread, so RunOnUi moves the row insert to the UI
        /// thread.
        /// </summary>
        private void Scan_OnDeviceResolved(object sender, DeviceResolvedEventArgs e)
        {
            RunOnUi(() => AddDevice(e.DeviceItem));
        }

        private void Scan_OnDiscoveryComplete(object sender, DiscoveryCompleteEventArgs e)
        {
            RunOnUi(() => Finish(e));
        }

        private void AddDevice(DeviceItem device)
        {
            // Entries with Hit unset are not listed.
            if (device == null || !device.Hit)
            {
                return;
            }
            // A device whose address is already listed is skipped. A device reported both on its
            // own and again in the completion list therefore appears once.
            foreach (ListViewItem row in DiscoveryCtrl.LvDevices.Items)
            {
                DeviceItem known = row.Tag as DeviceItem;
                if (known != null && known.Address == device.Address)
                {
                    return;
                }
            }
            // The columns hold the device text, address, family, type and description, with null
            // texts shown empty.
            ListViewItem item = new ListViewItem(new string[]
            {
                device.ToString(), device.Address, device.DevFamily ?? string.Empty, device.DevType ?? string.Empty, device.Description ?? string.Empty
            });
            item.Tag = device;
            DiscoveryCtrl.LvDevices.Items.Add(item);
        }

        private void Finish(DiscoveryCompleteEventArgs e)
        {
            // The scan is taken and cleared first, so Started is already false when the button is
            // updated. A second call unhooks nothing.
            IDiscovery scan = m_runningScan;
            m_runningScan = null;
            if (scan != null)
            {
                // Unhooking keeps late events from this scan from adding rows to a later search.
                scan.OnDeviceResolved -= Scan_OnDeviceResolved;
                scan.OnDiscoveryComplete -= Scan_OnDiscoveryComplete;
            }
            // e is null when StartSearch caught an exception.
            if (e != null && e.DeviceItems != null)
            {
                foreach (DeviceItem device in e.DeviceItems)
                {
                    AddDevice(device);
                }
            }
            // The progress bar shows full whether the search completed, failed or was terminated.
            DiscoveryCtrl.PbProgress.Value = 100;
            DiscoveryOptions.Enabled = true;
            UpdateButtons();
            // A search run while the control is hidden ends without the message.
            if (DiscoveryCtrl.LvDevices.Items.Count == 0 && Visible)
            {
                MessageBox.Show(this, Text("MsgNoDeviceFound"), Text("MsgNoDeviceFoundCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// This method hides the inherited Text property inside this class. Text(...) here reads a
        /// resource string in the switcher's language, or in the current UI culture when there is
        /// no switcher.
        /// </summary>
        private new string Text(string name)
        {
            return Properties.Resources.ResourceManager.GetString(name, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }

        private void UpdateButtons()
        {
            DiscoveryCtrl.BtnSearch.Text = Text(Started ? "BtnCancel" : "BtnStart");
        }

        private void RunOnUi(Action action)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the action without waiting, so the reporting thread is not
                // blocked and queued actions run on the UI thread.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
