/*
 * Lets the user pick a discovery interface, a local adapter and a scan timeout, and exposes the
 * resulting scanner and device description to its host. The Lookup setter supplies the logger and
 * culture switcher, and it must run before FillInterfaceSelection, which otherwise leaves the
 * interface list empty. Selecting an interface runs ComboInterface_SelectedValueChanged. That
 * handler disposes the previous scanner, creates a new one, builds the matching
 * DeviceTypeDescription, refills the adapter list, applies the scanner's default timeout and
 * raises InterfaceSelectionChanged. The scanner in m_scanIF and the choice in m_selInterface are
 * shared by these methods and by the timeout and adapter handlers.
 */
namespace Telnelin.DeviceDiscovery
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using log4net;
    using Alrotra.CodeInterface;
    using Alrotra.StdProtocol;
    using Alrotra.StdProtocol.BusInformation;

    using Telnelin.BTInterface;
    using Telnelin.Common.Data;
    using Telnelin.DriverInterface;
    using Telnelin.I18N;
    using Telnelin.LANInterface;
    using Telnelin.LogService;
    using Telnelin.SerialInterface;
    using Telnelin.Services;
    using Telnelin.UIControlLibrary;
    using Telnelin.UIControlLibrary.Progress;

    /// <summary>
    /// User control that collects all settings for device discovery.
    /// </summary>
    public partial class DiscoveryOptionsCtrl : UserControl
    {
        #region Members
        /// <summary>
        /// Created on the first Bluetooth API load that actually starts, then reused for later
        /// loads.
        /// </summary>
        private ProgressDlg m_progressDlg;

        /// <summary>
        /// Comes from Lookup. FillAdapterSelection and InitializeBTApi read its Language without a
        /// null check.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        private ILog m_logger;

        /// <summary>
        /// Starts as LAN and is the entry re-selected whenever the interface list is refilled.
        /// </summary>
        private eInterfaceList m_selInterface = eInterfaceList.LAN;

        /// <summary>
        /// Replaced on every interface change and released only through DisposeScanIF.
        /// </summary>
        private IDiscovery m_scanIF;

        private LeStdBusInfoXml m_leStdBusInfo;

        /// <summary>
        /// Event tringers when a interface selection changed.
        /// </summary>
        public event Action<eInterfaceList> InterfaceSelectionChanged;

        #endregion

        #region Methods
        private void FireInterfaceSelectionChanged(eInterfaceList selInterface)
        {
            // The handler is copied to a local, so an unsubscribe between the null check and the
            // call cannot make the call hit null.
            Action<eInterfaceList> handler = this.InterfaceSelectionChanged;
            if (handler != null)
            {
                handler(selInterface);
            }
        }

        /// <summary>
        /// Gets the timeout in sec.
        /// </summary>
        /// <value>The timeout.</value>
        public uint Timeout
        {
            get
            {
                // The control value is a decimal, and the cast drops any fraction; the designer
                // caps it at 48.
                return (uint)this.m_numTimeout.Value;
            }

            private set
            {
                // The uint converts implicitly to decimal; callers assign scanner defaults or the
                // constants 0 and 2.
                this.m_numTimeout.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected interface.
        /// </summary>
        /// <value>The selected interface.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public eInterfaceList SelInterface
        {
            get
            {
                return m_selInterface;
            }
            set
            {
                // The field is stored first, then the combo is moved to it; an actual index change
                // runs the selection handler, which rebuilds the scanner.
                m_selInterface = value;
                this.ComboInterface_SetValue(m_selInterface);
            }
        }

        /// <summary>
        /// Gets the selected adapter. 
        /// If no adapter has been selected, <see cref="SelAdapter"/> returns null.
        /// </summary>
        /// <value>The selected adapter.</value>
        public LocalAdapterItem SelAdapter
        {
            // Also null while the string placeholder from FillAdapterSelection is selected,
            // because that item is not a LocalAdapterItem.
            get { return this.m_cboAdapter.SelectedItem as LocalAdapterItem; }
        }

        /// <summary>
        /// Gets the amount of adapters the adapter combo box contains.
        /// </summary>
        /// <value>The count of adapters.</value>
        public int AdapterCount
        {
            // Counts the extra entries too: with no local adapters, the placeholder still makes
            // this 1.
            get { return this.m_cboAdapter.Items.Count; }
        }

        /// <summary>
        /// Gets the active scan interface.
        /// </summary>
        public IDiscovery ScanIF
        {
            get { return m_scanIF; }
        }

        /// <summary>
        /// Gets the Options.
        /// </summary>
        public CollapseGroupBox CGbOptions
        {
            get { return this.m_cgbOptions; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DiscoveryOptionsCtrl"/> is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        public new Boolean Enabled
        {
            // Declared with new, so code that holds this control as a Control reaches the base
            // Enabled and bypasses this logic.
            get { return this.m_cboInterface.Enabled; }
            set
            {
                this.m_cboInterface.Enabled = value;
                this.m_cboAdapter.Enabled = value;
                // Only Bluetooth lets the user switch the timeout off.
                if(m_selInterface == eInterfaceList.BT)
                {
                    this.m_chkTimeout.Enabled = value;
                    //The enabled status of m_numTimeout is controlled by chkTimeout.
                    this.m_numTimeout.Enabled = this.m_chkTimeout.Checked ? value : false;
                }
                else
                {
                    //The m_chkTimeout is not used, disable it and enable the m_numTimeout.
                    this.m_chkTimeout.Enabled = false;
                    // Outside Bluetooth the timeout field follows the control's enabled state
                    // alone.
                    this.m_numTimeout.Enabled = value;
                }                
            }
        }

        /// <summary>
        /// Gets or sets the device description for the device discovery.
        /// </summary>
        /// <value>The device desc.</value>
        public DeviceTypeDescription DeviceDesc
        {
            // Reset to null on each interface change, then set by the case for the chosen
            // interface.
            get;
            private set;
        }

        /// <summary>
        /// Gets the BTConfig of device discovery.
        /// </summary>
        /// <value>The device desc.</value>
        public BTInterface BTConfig
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the sub device types.
        /// </summary>
        /// <value>The sub device types.</value>
        public SubDeviceType[] SubDeviceTypes { get; set; }

        /// <summary>
        /// Gets or sets the LE standard bus information XML.
        /// </summary>
        /// <value>The LE standard bus information XML.</value>
        public LeStdBusInfoXml LeStdBusInfo
        {
            get { return m_leStdBusInfo; }
            set
            {
                m_leStdBusInfo = value;
                if (m_leStdBusInfo != null)
                {
                    if (m_leStdBusInfo.SubDeviceList != null)
                    {
                        // Replaces the sub-device types given to the constructor only when the XML
                        // has a sub-device list; assigning null keeps the previous types and
                        // BTConfig.
                        this.SubDeviceTypes = SubDeviceUtil.Convert(m_leStdBusInfo.SubDeviceList.SubDevices);
                    }

                    if (m_leStdBusInfo.ComConfig != null)
                    {
                        // Stays null unless the communication configuration holds a Bluetooth
                        // interface; its Pin is used later for the Bluetooth description.
                        this.BTConfig = m_leStdBusInfo.ComConfig.GetInterface<BTInterface>();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the lookup service.
        /// </summary>
        /// <value>The lookup service.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Lookup Lookup
        {
            set
            {
                // The value must not be null, because LookFor is called on it straight away.
                m_lookup = value;

                ILogService tmpService = m_lookup.LookFor<ILogService>();
                if (tmpService != null)
                {
                    // The logger is named after the runtime type; without a log service, errors
                    // caught in the selection handler are not recorded.
                    m_logger = tmpService.GetLogger(this.GetType().Name);
                }

                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
        }

        private Lookup m_lookup;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscoveryOptionsCtrl"/> class.
        /// </summary>
        /// <param name="lookup">Lookup service.</param>
        /// <param name="subDeviceTypes">The sub device types.</param>
        /// <param name="leStdBusInfo">The LE standard bus information XML.</param>
        public DiscoveryOptionsCtrl(Lookup lookup, SubDeviceType[] subDeviceTypes, LeStdBusInfoXml leStdBusInfo)
            : this(lookup, subDeviceTypes)
        {
            // Runs after the two-argument constructor, so sub-device types from the XML override
            // the array passed in when present.
            LeStdBusInfo = leStdBusInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscoveryOptionsCtrl"/> class.
        /// </summary>
        /// <param name="lookup">Lookup service.</param>
        /// <param name="subDeviceTypes">The sub device types.</param>
        public DiscoveryOptionsCtrl(Lookup lookup, SubDeviceType[] subDeviceTypes) :
            this()
        {
            // InitializeComponent has already run through this(); Lookup is set before the
            // sub-device types.
            this.Lookup = lookup;
            this.SubDeviceTypes = subDeviceTypes;
        }

        /// <summary>
        /// Standard c'tor for the designer.
        /// </summary>
        public DiscoveryOptionsCtrl()
        {
            // This path sets no lookup, so FillInterfaceSelection produces an empty list until
            // Lookup is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// Fills the interface selection.
        /// </summary>
        public void FillInterfaceSelection()
        {
            // Clearing first keeps repeated calls from adding duplicates; m_selInterface is left
            // as it was.
            m_cboInterface.Items.Clear();

            if (m_cultureSwitcher == null)
            {
                return;
            }

            // With a bus configuration, only its interfaces are offered, in its order. Other
            // interface types are skipped, and a type listed twice appears twice.
            if (LeStdBusInfo != null && LeStdBusInfo.ComConfig != null)
            {
                foreach (ComInterface interface_ in LeStdBusInfo.ComConfig.Interfaces)
                {
                    if (interface_ is LANInterface)
                    {
                        this.m_cboInterface.Items.Add(new CmbInterfaceItem(
                            eInterfaceList.LAN,
                            Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(
                            eInterfaceList.LAN.ToString(),
                            m_cultureSwitcher.Language)));
                    }
                    else if (interface_ is BTInterface)
                    {
                        this.m_cboInterface.Items.Add(new CmbInterfaceItem(
                            eInterfaceList.BT,
                            Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(
                            eInterfaceList.BT.ToString(),
                            m_cultureSwitcher.Language)));
                    }
                    else if (interface_ is SerialInterface)
                    {
                        this.m_cboInterface.Items.Add(new CmbInterfaceItem(
                            eInterfaceList.Serial,
                            Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(
                            eInterfaceList.Serial.ToString(),
                            m_cultureSwitcher.Language)));
                    }
                    else if (interface_ is SerialDCR4x5xInterface)
                    {
                        this.m_cboInterface.Items.Add(new CmbInterfaceItem(
                            eInterfaceList.SerialDCR4x5x,
                            Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(
                            eInterfaceList.SerialDCR4x5x.ToString(),
                            m_cultureSwitcher.Language)));
                    }
                }
            }
            else
            {
                // Without a bus configuration, every enum value except Serial is offered, so plain
                // serial needs a SerialInterface in the XML.
                foreach (eInterfaceList interface_ in Enum.GetValues(typeof(eInterfaceList)))
                {
                    if (interface_ != eInterfaceList.Serial)
                    {
                        this.m_cboInterface.Items.Add(new CmbInterfaceItem(
                            interface_,
                            Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(
                            interface_.ToString(),
                            m_cultureSwitcher.Language)));
                    }
                }
            }

            // Re-applies the stored choice, which makes the selection handler build the scanner
            // for the refilled list.
            this.ComboInterface_SetValue(m_selInterface);
        }

        private void ComboInterface_SetValue(eInterfaceList selInterface)
        {
            // The enum value is searched among the combo items.
            Int32 idx = this.m_cboInterface.Items.IndexOf(selInterface);
            
            if (idx >= 0)
            {
                // Assigning the same index again is skipped, so the scanner is not torn down and
                // rebuilt without need.
                if (this.m_cboInterface.SelectedIndex != idx)
                {
                    this.m_cboInterface.SelectedIndex = idx;
                }
            }
            else
            {
                // An unknown choice falls back to the first entry; an empty list leaves nothing
                // selected.
                if(this.m_cboInterface.Items.Count > 0)
                {
                    this.m_cboInterface.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Handles the SelectedValueChanged event of the ComboInterface control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ComboInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Detach and dispose the old interface first, so a late adapter event from it
                // cannot refill the list. DeviceDesc stays null for the SerialDCR4x5x case, which
                // sets none.
                this.DisposeScanIF();
                DeviceDesc = null;

                // With no selected item this throws, and the exception is logged by the catch
                // below.
                m_selInterface = ((CmbInterfaceItem)this.m_cboInterface.SelectedItem).Content;

                switch (m_selInterface)
                {
                    case eInterfaceList.SerialDCR4x5x:
                        // SerialDCR4x5x builds no description, and its timeout checkbox is cleared
                        // and locked.
                        m_scanIF = new CodeScan(m_lookup);

                        // Setting Checked runs chkTimeout_CheckedChanged only when the value
                        // actually changes.
                        this.m_chkTimeout.Checked = false;
                        this.m_chkTimeout.Enabled = false;
                        break;
                    case eInterfaceList.Serial:
                        m_scanIF = new SerialScan(m_lookup);

                        this.m_chkTimeout.Checked = false;
                        this.m_chkTimeout.Enabled = false;

                        // The child's port is offered, and each port is asked who it is the way
                        // the child's protocol asks, with the child's line settings.
                        SerialDeviceTypeDescription serialDesc = new SerialDeviceTypeDescription { ConnectData = new SerialConnectData() };
                        // Line settings are copied only when the bus info carries a
                        // SerialInterface; otherwise the description keeps a default
                        // SerialConnectData and no protocol.
                        SerialInterface serial = this.LeStdBusInfo != null && this.LeStdBusInfo.ComConfig != null ? this.LeStdBusInfo.ComConfig.GetInterface<SerialInterface>() : null;
                        if (serial != null)
                        {
                            ((SerialScan)m_scanIF).PortName = serial.PortName;
                            serialDesc.Protocol = this.LeStdBusInfo.ComConfig.Protocol;
                            serialDesc.ConnectData.BaudRate = serial.BaudRate;
                            serialDesc.ConnectData.DataBits = serial.DataBits;
                            serialDesc.ConnectData.Parity = serial.Parity;
                            serialDesc.ConnectData.StopBits = serial.StopBits;
                            serialDesc.ConnectData.Handshake = serial.Handshake;
                        }
                        DeviceDesc = serialDesc;
                        break;
                    case eInterfaceList.BT:
                        // The Bluetooth API is loaded first, possibly behind a modal progress
                        // dialog, before the Bluetooth scanner is created.
                        this.InitializeBTApi();
                        m_scanIF = new BTScan(this.m_lookup);

                        // The box is enabled before it is checked; if it was unchecked,
                        // CheckedChanged then takes its default from the new BTScan.
                        this.m_chkTimeout.Enabled = true;
                        this.m_chkTimeout.Checked = true;

                        BTDeviceTypeDescription btDevDesc = new BTDeviceTypeDescription();
                        btDevDesc.ServiceName = DiscoveryName.BT_SERVICE_NAME;
                        
                        if (BTConfig != null)
                        {
                            // The PIN comes only from the Bluetooth settings taken from
                            // LeStdBusInfo.
                            btDevDesc.Pin = BTConfig.Pin;
                        }

                        DeviceDesc = btDevDesc;
                        break;
                    case eInterfaceList.LAN:
                    // LAN is also the case for any enum value not matched above.
                    default:
                        m_scanIF = new LANScan(this.m_lookup);

                        this.m_chkTimeout.Checked = true;
                        this.m_chkTimeout.Enabled = false;

                        DeviceDesc = new LANDeviceTypeDescription();
                        // The service name is set through the base-typed property on the LAN
                        // description just created.
                        DeviceDesc.ServiceName = DiscoveryName.SERVICE_NAME;
                        break;
                }

                // Only the Bluetooth, LAN and Serial cases create a description, so sub-device
                // types and family data apply only to them.
                if (DeviceDesc != null)
                {
                    // Applied after the switch, so each description built above gets the same
                    // sub-device types and family data.
                    DeviceDesc.SubDeviceTypes = SubDeviceTypes;

                    if (this.LeStdBusInfo != null && this.LeStdBusInfo.TypeIdentification != null)
                    {
                        this.DeviceDesc.DevFamily = this.LeStdBusInfo.TypeIdentification.DevFamily;
                        this.DeviceDesc.OemId = this.LeStdBusInfo.TypeIdentification.OemId;
                    }
                }

                // Runs after m_scanIF is replaced, so the adapters listed come from the new
                // scanner.
                this.FillAdapterSelection();

                if(m_scanIF != null)
                {
                    // Overwrites whatever the checkbox handler set, even while the timeout field
                    // is disabled.
                    Timeout = m_scanIF.DefaultTimeout;

                    // Removing before adding keeps the handler attached once.
                    m_scanIF.OnAdapterChanged -= this.HandleAdapterChanged;
                    m_scanIF.OnAdapterChanged += this.HandleAdapterChanged;
                }

                // Raised only when every step above succeeded; an exception skips it.
                this.FireInterfaceSelectionChanged(m_selInterface);
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here so a failed switch does not escape the combo
                // event.
                if (m_logger != null)
                {
                    m_logger.Error("Exception in InterfaceSelectionChanged", ex);
                }
            }
        }

        private void HandleAdapterChanged(LocalAdapterItem item)
        {
            // Adapter notifications can come from another thread; BeginInvoke queues the refill on
            // the UI thread without blocking the sender.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.FillAdapterSelection));
            }
            else
            {
                this.FillAdapterSelection();
            }
        }
        
        /// <summary>
        /// Fills the adapter selection.
        /// </summary>
        private void FillAdapterSelection()
        {
            // The selection is cleared before the items are removed.
            this.m_cboAdapter.SelectedItem = null;
            this.m_cboAdapter.Items.Clear();

            // Without a scanner the combo stays empty.
            if (m_scanIF != null)
            {
                LocalAdapterItem[] items = null;
                // The scanner may return null instead of an array.
                m_scanIF.ListLocalAdapter(out items);

                if (items != null && items.Length > 0)
                {
                    // The all-adapters entry goes first, so index 0 selects it when the scanner
                    // allows it.
                    if (m_scanIF.AllowScanAllAdapters())
                    {
                        this.m_cboAdapter.Items.Add(new AllLocalAdpaters(Properties.Resources.ResourceManager.GetString("AllAdapters", m_cultureSwitcher.Language)));
                    }

                    this.m_cboAdapter.Items.AddRange(items);
                }

                // A string placeholder keeps the list from being empty, so index 0 is always valid
                // below.
                if (this.m_cboAdapter.Items.Count <= 0)
                {
                    this.m_cboAdapter.Items.Add(Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager.GetString("EmptyItem", m_cultureSwitcher.Language));
                }

                // Index 0 is the all-adapters entry, the first adapter, or the placeholder.
                this.m_cboAdapter.SelectedIndex = 0;
            }
        }

        private void chkTimeout_CheckedChanged(object sender, EventArgs e)
        {
            // The value is set before Minimum rises to 1, so a current 0 never sits below the
            // minimum.
            if (this.m_chkTimeout.Checked)
            {
                if (m_scanIF != null)
                {
                    this.Timeout = m_scanIF.DefaultTimeout;
                }
                else
                {
                    // With no scanner yet, the timeout falls back to 2.
                    this.Timeout = 2;
                }

                this.m_numTimeout.Minimum = 1;
                this.m_numTimeout.Enabled = true;
            }
            else
            {
                // Minimum is lowered to 0 before the value is set to 0, so 0 stays within range.
                this.m_numTimeout.Enabled = false;
                this.m_numTimeout.Minimum = 0;
                this.Timeout = 0;
            }
        }

        private void InitializeBTApi()
        {
            // Load BTApi, if neccessary.
            if (m_lookup == null)
            {
                return;
            }

            // The flag lives in the shared DataStorage, so once the load has succeeded, later
            // Bluetooth selections skip it.
            Boolean isLoad = false;
            DataStorage dataStorage = m_lookup.LookFor<DataStorage>();
            
            if (dataStorage != null)
            {
                isLoad = dataStorage.Get<Boolean>("BTApi.IsLoad");
            }
            
            if (!isLoad)
            {
                if (m_progressDlg == null)
                {
                    // Built once, with localized caption and hint text from this assembly's
                    // resources.
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.StartPosition = FormStartPosition.CenterParent;
                    m_progressDlg.Text = Properties.Resources.ResourceManager.GetString("MsgLoadBTApiCaption", m_cultureSwitcher.Language);
                    m_progressDlg.Hinweis.Text = Properties.Resources.ResourceManager.GetString("MsgLoadBTApi", m_cultureSwitcher.Language);
                }

                m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                m_progressDlg.ProgressBar.Enabled = true;

                // Removing before adding keeps a single AfterLoad subscription across repeated
                // selections.
                BTApi.Instance.AfterLoad -= this.BTApi_AfterLoad;
                BTApi.Instance.AfterLoad += this.BTApi_AfterLoad;

                // Start asynchronous load.
                // Done before m_progressDlg.ShowDialog() since m_progressDlg.ShowDialog 
                // stopps the current thread until the dialog is closed.
                // This  has to wait until BTAPI is loaded.
                if (BTApi.Instance.LoadAsync())
                {
                    // The dialog is shown only when LoadAsync returns true, and BTApi_AfterLoad
                    // closes it.
                    m_progressDlg.ShowDialog(this);                    
                }
            }
        }

        private void BTApi_AfterLoad(object sender, EventArgs e)
        {
            if (m_progressDlg != null)
            {
                // Closing the dialog lets ShowDialog in InitializeBTApi return.
                m_progressDlg.SynchronizedClose();
            }

            // The loaded flag is stored only when the API is active, so a failed load is tried
            // again on the next Bluetooth selection.
            if (BTApi.Instance.Active && m_lookup != null)
            {
                DataStorage dataStorage = m_lookup.LookFor<DataStorage>();
                
                if (dataStorage != null)
                {
                    dataStorage.Set("BTApi.IsLoad", true);
                }
            }
        }

        private void DisposeScanIF()
        {
            if (m_scanIF != null)
            {
                // Unsubscribing before Dispose stops a late adapter notification from the old
                // scanner from refilling the list.
                m_scanIF.OnAdapterChanged -= this.HandleAdapterChanged;
                m_scanIF.Dispose();
                // Cleared so the refill and timeout code sees no scanner until a new one is
                // assigned.
                m_scanIF = null;
            }
        }
    }
}
