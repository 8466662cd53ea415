/*
 * Shows DTM adapters in a data-bound grid, one row per adapter built from a DTM parameter document
 * and its bus info, and lets the user open a device scan dialog or the adapter settings for a row.
 * AddRow puts an adapter into a BindingSource. The RowsAdded handler then swaps the interface,
 * connect-string and actions cells for controls built by DtmAdapterHelper. A connect-string
 * change, a device picked in the scan dialog or accepted settings each pass the adapter's system
 * tag and bus info to the child DTM handler. Selection changes raise the scan and settings
 * button-state events so an outside toolbar can follow the selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Telnelin.DriverInterface;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.Xml.DTMParameter;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Alrotra.StdProtocol.BusInformation;
using Wrapper.CodeUtil2;

namespace Telnelin.FDT.StdCommUI
{
    public partial class DTMList2 : DataGridView
    {
        /// <summary>
        /// Source of the services below. They are resolved only in the Lookup constructor, so with
        /// the parameterless constructor they all stay null.
        /// </summary>
        private Lookup _lookup;
        private CultureSwitcher _cultureSwitcher;
        private ChildDtmHandler _childHandler;
        /// <summary>
        /// The grid's data source. It holds DtmAdapter items, and GetAdapterBySystemTag casts every
        /// list item to DtmAdapter.
        /// </summary>
        private readonly BindingSource _bindingAdapter = new BindingSource();
        private ILog _logger;
        /// <summary>
        /// May be null. If it is set, Dispose detaches its device notification handler again.
        /// </summary>
        private CodeService _codeService;

        private System.ComponentModel.IContainer components;
        private DataGridViewTextBoxColumn ColDtmName;
        private DataGridViewTextBoxColumn ColInterface;
        private DataGridViewTextBoxColumn ColConnectString;
        private DataGridViewButtonColumn ColActions;
        private DataGridViewTextBoxColumn ColDeviceFamily;
        private DataGridViewTextBoxColumn ColDeviceType;
        private DataGridViewTextBoxColumn ColAddress;
        private DataGridViewTextBoxColumn ColDescription;

        /// <summary>
        /// Raised by UpdateToolbarState for the selected row. It is true only when that row's
        /// actions menu has a Settings item and the row is not read-only.
        /// </summary>
        public event Action<object, bool> OnSettingsButtonStateChanged;

        protected virtual void FireSettingsButtonStateChanged(object sender, bool state)
        {
            // Copying the delegate first keeps a handler removed between the null check and the
            // call from causing a null call.
            Action<object, bool> handler = OnSettingsButtonStateChanged;
            if (handler != null)
                handler(sender, state);
        }

        public event Action<object, bool> OnScanButtonStateChanged;
        protected virtual void FireScanButtonStateChanged(object sender, bool state)
        {
            Action<object, bool> handler = OnScanButtonStateChanged;
            if (handler != null)
                handler(sender, state);
        }

        /// <summary>
        /// Chains to the parameterless constructor so columns and binding exist before the services
        /// are resolved.
        /// </summary>
        public DTMList2(Lookup lookup)
            : this()
        {
            _lookup = lookup;
            if (_lookup != null)
            {
                _cultureSwitcher = _lookup.LookFor<CultureSwitcher>();
                _childHandler = _lookup.LookFor<ChildDtmHandler>();
                _logger = _lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _codeService = _lookup.LookFor<CodeService>();
                if (_codeService != null) // absent when the native CodeUtil2 library failed to load
                    _codeService.OnDeviceNotification += _codeService_OnDeviceNotification;
            }
        }

        /// <summary>
        /// Notifications may arrive off the UI thread, and Invoke runs the cell rebuild
        /// synchronously on the control's thread.
        /// </summary>
        private void _codeService_OnDeviceNotification(object sender, DeviceNotificationHandlerArgs args)
        {
            if (InvokeRequired)
                this.Invoke(UpdateAdapterControl);
            else
                UpdateAdapterControl();
        }

        public DTMList2()
        {
            InitializeComponent();
            MyInitializeComponent();

            // AutoGenerateColumns is false, so only the designer columns appear, filled through
            // their DataPropertyName.
            DataSource = _bindingAdapter;
            DataBindingComplete += DTMList2_DataBindingComplete;
        }

        /// <summary>
        /// Opens a modal scan dialog for the adapter's interface and bus info.
        /// </summary>
        public void ShowScanDeviceDialog(DtmAdapter adapter)
        {
            var ui = new Telnelin.DeviceDiscovery.ScanDeviceDlg(_lookup);

            ui.ScanDeviceCtrl.DiscoveryOptions.CGbOptions.Collapsed = true;

            // Pushes child data for whichever row is selected when a device is chosen, not for the
            // adapter passed in.
            ui.ScanDeviceCtrl.DeviceSelected += (sender, args) =>
            {
                if (InvokeRequired)
                    this.Invoke(UpdateChildDtmDataByCurrentRow);
                else
                    UpdateChildDtmDataByCurrentRow();
            };
            ui.EnableAccept = true;
            ui.LeStdBusInfo = adapter.LeStdBusInfo;
            ui.ScanDeviceCtrl.DiscoveryOptions.SelInterface = TranslateInterface(adapter.Interface);

            // The search starts before the dialog is shown, and only when the auto-start condition
            // holds.
            if (ui.ScanDeviceCtrl.CheckAutoStartCondition())
                ui.ScanDeviceCtrl.StartSearch();

            ui.ShowDialog(this);
        }

        /// <summary>
        /// Maps the bus configuration's interface enum to the discovery enum. Usb and UsbVirtualCom
        /// both become USB. Any other value throws, so ShowScanDeviceDialog fails before any dialog
        /// opens.
        /// </summary>
        private eInterfaceList TranslateInterface(LeStdComConfig.eInterfaceList i)
        {
            if (i == LeStdComConfig.eInterfaceList.Serial)
                return eInterfaceList.Serial;
            if (i == LeStdComConfig.eInterfaceList.Ethernet)
                return eInterfaceList.Ethernet;
            if (i == LeStdComConfig.eInterfaceList.Usb || i == LeStdComConfig.eInterfaceList.UsbVirtualCom)
                return eInterfaceList.USB;
            if (i == LeStdComConfig.eInterfaceList.Local)
                return eInterfaceList.Local;

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Runs after the designer setup and overrides part of it. For example, the header height
        /// mode becomes AutoSize instead of DisableResizing. New actions cells use the drop-down
        /// button cell template.
        /// </summary>
        private void MyInitializeComponent()
        {
            AutoGenerateColumns = false;
            BackgroundColor = Ixmerix.UIControlLibrary.Konstanten.colorBackPanel;
            EnableHeadersVisualStyles = false;
            var headerStyle = ColumnHeadersDefaultCellStyle;
            headerStyle.ForeColor = System.Drawing.Color.Black;
            headerStyle.BackColor = Ixmerix.UIControlLibrary.Konstanten.colorGroupBoxHeader;
            headerStyle.Padding = new Padding(0, 3, 0, 3);
            headerStyle.WrapMode = DataGridViewTriState.False;
            var defaultStyle = DefaultCellStyle;
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.BackColor = Ixmerix.UIControlLibrary.Konstanten.colorBackPanel;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.SelectionBackColor = Ixmerix.UIControlLibrary.Konstanten.colorDataGridViewSelection;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            AllowUserToResizeRows = false;
            RowTemplate.Resizable = DataGridViewTriState.False;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;

            ColActions.CellTemplate = new DataGridViewDropDownButtonCell();
            EnableDoubleBuffering();
        }

        public void EnableDoubleBuffering()
        {
            // Double buffering with all painting in WM_PAINT reduces flicker while the custom
            // cells redraw.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Returns -1 and adds nothing when the document or the bus info is null. Otherwise it
        /// returns the index from BindingSource.Add. Enabled is set before the add because the
        /// RowsAdded handler, triggered by the add, reads it to set ReadOnly.
        /// </summary>
        public int AddRow(String systemTag, Telnelin.FDT.Xml.DTMParameter.FDT dtmParameterDoc, LeStdBusInfoXml leStdBusInfo, String systemGuiLabel, bool enabled)
        {
            if (dtmParameterDoc == null || leStdBusInfo == null)
                return -1;

            var adapter = new DtmAdapter(dtmParameterDoc, leStdBusInfo, systemGuiLabel, systemTag, _lookup);
            adapter.Enabled = enabled;
            adapter.PropertyChanged += adapter_PropertyChanged;
            return _bindingAdapter.Add(adapter);
        }

        /// <summary>
        /// Menu item tags are compared with the ActionCommand values, and any other tag is ignored.
        /// After Settings, child data is pushed only if the settings dialog returns true.
        /// </summary>
        private void cell_OnActionClick(ButtonClickedArgs e)
        {
            var row = Rows[e.RowIndex];
            if (e.MenuItem.Tag.Equals(DtmAdapterHelper.ActionCommand.Scan))
            {
                DtmAdapter adapter = row.DataBoundItem as DtmAdapter;
                if (adapter != null)
                    ShowScanDeviceDialog(adapter);
            }
            else if (e.MenuItem.Tag.Equals(DtmAdapterHelper.ActionCommand.Settings))
            {
                DtmAdapter adapter = row.DataBoundItem as DtmAdapter;
                if (adapter != null)
                {
                    if (DtmAdapterHelper.ShowAdapterSettings(this, adapter, _lookup))
                        UpdateChildDtmDataByConnectString(adapter);
                }
            }
        }

        /// <summary>
        /// Changes to Interface, Interfaces and LocalAdapters are ignored. Only ConnectString
        /// changes take effect: the row's actions cell and toolbar state are rebuilt, then child
        /// data is pushed.
        /// </summary>
        private void adapter_PropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            DtmAdapter adapter = sender as DtmAdapter;
            if (adapter != null && e.PropertyName != "Interface"
                && e.PropertyName != "Interfaces"
                && e.PropertyName != "LocalAdapters")
            {
                if (e.PropertyName == "ConnectString")
                {
                    for (int i = 0; i < this.Rows.Count; i++)
                    {
                        // Only the first row bound to this adapter is updated.
                        if (this.Rows[i].DataBoundItem.Equals(adapter))
                        {
                            UpdateActionsControl(i);
                            UpdateToolbarState(i);
                            break;
                        }
                    }
                    UpdateChildDtmDataByConnectString(adapter);
                }
            }
        }

        /// <summary>
        /// Only rows whose selected interface is Local are touched. Their adapter reloads its local
        /// adapters before the connect-string cell is rebuilt from it.
        /// </summary>
        private void UpdateAdapterControl()
        {
            foreach (DataGridViewRow row in this.Rows)
            {
                DtmAdapter adapter = row.DataBoundItem as DtmAdapter;
                if (adapter != null && adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.Local)
                {
                    adapter.UpdateLocalAdapters();
                    row.Cells[ColConnectString.Name] = DtmAdapterHelper.GetAdapterControl(adapter);
                }
            }
        }

        private void UpdateChildDtmDataByCurrentRow()
        {
            if (SelectedRows.Count <= 0)
                return;

            // MultiSelect is off, so the first selected row is the only one.
            DtmAdapter adapter = Rows[SelectedRows[0].Index].DataBoundItem as DtmAdapter;
            if (adapter != null)
                UpdateChildDtmDataByConnectString(adapter);
        }

        private void UpdateChildDtmDataByConnectString(DtmAdapter adapter)
        {
            _childHandler.SetChildData(adapter.SystemTag, adapter.LeStdBusInfo);
        }

        /// <summary>
        /// Linear search by string equality. It returns the first match, or null when no adapter
        /// has the tag.
        /// </summary>
        public DtmAdapter GetAdapterBySystemTag(String systemTag)
        {
            foreach (DtmAdapter adapter in _bindingAdapter.List)
            {
                if (adapter.SystemTag == systemTag)
                    return adapter;
            }
            return null;
        }

        public void RefreshRow(DtmAdapter adapter)
        {
            // Redraws the whole grid rather than a single row.
            this.Invalidate();
        }

        public void RemoveRow(String childSystemTag)
        {
            DtmAdapter adapter = GetAdapterBySystemTag(childSystemTag);
            if (adapter != null)
                _bindingAdapter.Remove(adapter);
        }

        /// <summary>
        /// The row's ReadOnly mirrors the adapter's Enabled. The toolbar update has an effect only
        /// if this row is selected.
        /// </summary>
        public void SetRowEnabled(String childSystemTag, bool enabled)
        {
            DtmAdapter adapter = GetAdapterBySystemTag(childSystemTag);
            if (adapter != null)
            {
                adapter.Enabled = enabled;
                
                DataGridViewRow row = FindRow(adapter);
                if (row != null)
                {
                    row.ReadOnly = !adapter.Enabled;
                    
                    UpdateToolbarState(row.Index);
                    InvalidateRow(row.Index);
                }
            }
        }

        private DataGridViewRow FindRow(DtmAdapter adapter)
        {
            foreach (DataGridViewRow row in this.Rows)
            {
                if (adapter.Equals(row.DataBoundItem))
                    return row;
            }
            return null;
        }

        /// <summary>
        /// Handles rows RowIndex to RowIndex + RowCount - 1. For example, two rows added at index 3
        /// give 3 and 4. Each bound row gets its ReadOnly state and its interface, actions and
        /// connect-string cells replaced.
        /// </summary>
        private void DTMList2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int index = e.RowIndex; index < (e.RowIndex + e.RowCount); ++index)
            {
                var adapter = Rows[index].DataBoundItem as DtmAdapter;
                if (adapter != null)
                {
                    Rows[index].ReadOnly = !adapter.Enabled;
                    this[ColInterface.Name, index] = DtmAdapterHelper.GetInterfaceControl(adapter, _cultureSwitcher.Language);
                    
                    UpdateActionsControl(index);
                    UpdateDeviceControl(index);
                }
            }
        }

        /// <summary>
        /// Builds a new actions cell on every call and wires its click handler to that new cell.
        /// </summary>
        private void UpdateActionsControl(int index)
        {
            var adapter = Rows[index].DataBoundItem as DtmAdapter;
            if (adapter != null)
            {
                DataGridViewDropDownButtonCell cell = DtmAdapterHelper.GetActionsControl(adapter, _cultureSwitcher.Language);
                cell.OnActionClick += cell_OnActionClick;
                this[ColActions.Name, index] = cell;
            }
        }

        /// <summary>
        /// Acts only when the given row is the selected one. For example, a menu holding only
        /// Settings on an enabled row raises scan false and settings true.
        /// </summary>
        private void UpdateToolbarState(int index)
        {
            if (SelectedRows.Count > 0 && SelectedRows[0].Index == index)
            {
                DataGridViewDropDownButtonCell cell = this[ColActions.Name, index] as DataGridViewDropDownButtonCell;
                bool scan = false;
                bool settings = false;
                if (cell != null)
                {
                    foreach (ToolStripMenuItem item in cell.ContextAction.Items)
                    {
                        if (DtmAdapterHelper.ActionCommand.Scan.Equals(item.Tag))
                        {
                            scan = true;
                        }
                        else if (DtmAdapterHelper.ActionCommand.Settings.Equals(item.Tag))
                        {
                            settings = true;
                        }
                    }
                }
                FireScanButtonStateChanged(this, scan && !Rows[index].ReadOnly);
                FireSettingsButtonStateChanged(this, settings && !Rows[index].ReadOnly);
            }
        }

        private void UpdateDeviceControl(int index)
        {
            var adapter = Rows[index].DataBoundItem as DtmAdapter;
            if (adapter != null)
            {
                this[ColConnectString.Name, index] = DtmAdapterHelper.GetAdapterControl(adapter);
            }
        }

        private void DTMList2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the grid's data errors so no exception is raised.
            e.ThrowException = false;
        }

        private void DTMList2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits combo box edits at once, so the choice reaches the bound adapter without the
            // cell first losing focus.
            if (CurrentCell is DataGridViewComboBoxCell)
                this.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Does the same as the Scan action, for the selected row. The condition is simply "more
        /// than zero rows selected".
        /// </summary>
        public void ScanButton_Click(object sender, EventArgs e)
        {
            // Get DTM from the selected row
            if (SelectedRows.Count > 0 != false)
            {
                DtmAdapter adapter = Rows[SelectedRows[0].Index].DataBoundItem as DtmAdapter;
                if (adapter != null)
                    ShowScanDeviceDialog(adapter);
            }
        }

        /// <summary>
        /// Does the same as the Settings action, for the selected row.
        /// </summary>
        public void IfSettingsButton_Click(object sender, System.EventArgs e)
        {
            // Get DTM from the selected row
            if (SelectedRows.Count > 0 != false)
            {
                DtmAdapter adapter = Rows[SelectedRows[0].Index].DataBoundItem as DtmAdapter;
                if (adapter != null)
                {
                    if (DtmAdapterHelper.ShowAdapterSettings(this, adapter, _lookup))
                        UpdateChildDtmDataByConnectString(adapter);
                }
            }
        }

        private void DTMList2_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectedRows.Count > 0)
                UpdateToolbarState(SelectedRows[0].Index);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // Detaching the handler stops the code service from calling into this control after
            // disposal.
            if (disposing && _codeService != null)
                _codeService.OnDeviceNotification -= _codeService_OnDeviceNotification;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Columns are bound by DataPropertyName, with ColAddress showing
        /// AltConnectString and ColActions left unbound. The grid event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DTMList2));
            this.ColDtmName = new DataGridViewTextBoxColumn();
            this.ColInterface = new DataGridViewTextBoxColumn();
            this.ColConnectString = new DataGridViewTextBoxColumn();
            this.ColActions = new DataGridViewButtonColumn();
            this.ColDeviceFamily = new DataGridViewTextBoxColumn();
            this.ColDeviceType = new DataGridViewTextBoxColumn();
            this.ColAddress = new DataGridViewTextBoxColumn();
            this.ColDescription = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ColDtmName
            // 
            this.ColDtmName.DataPropertyName = "DtmName";
            this.ColDtmName.Frozen = true;
            resources.ApplyResources(this.ColDtmName, "ColDtmName");
            this.ColDtmName.Name = "ColDtmName";
            // 
            // ColInterface
            // 
            this.ColInterface.DataPropertyName = "Interface";
            this.ColInterface.Frozen = true;
            resources.ApplyResources(this.ColInterface, "ColInterface");
            this.ColInterface.Name = "ColInterface";
            // 
            // ColConnectString
            // 
            this.ColConnectString.DataPropertyName = "ConnectString";
            resources.ApplyResources(this.ColConnectString, "ColConnectString");
            this.ColConnectString.Name = "ColConnectString";
            // 
            // ColActions
            // 
            resources.ApplyResources(this.ColActions, "ColActions");
            this.ColActions.Name = "ColActions";
            this.ColActions.Resizable = DataGridViewTriState.False;
            this.ColActions.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ColActions.Text = "";
            // 
            // ColDeviceFamily
            // 
            this.ColDeviceFamily.DataPropertyName = "DeviceFamily";
            resources.ApplyResources(this.ColDeviceFamily, "ColDeviceFamily");
            this.ColDeviceFamily.Name = "ColDeviceFamily";
            // 
            // ColDeviceType
            // 
            this.ColDeviceType.DataPropertyName = "DeviceType";
            resources.ApplyResources(this.ColDeviceType, "ColDeviceType");
            this.ColDeviceType.Name = "ColDeviceType";
            // 
            // ColAddress
            // 
            this.ColAddress.DataPropertyName = "AltConnectString";
            resources.ApplyResources(this.ColAddress, "ColAddress");
            this.ColAddress.Name = "ColAddress";
            // 
            // ColDescription
            // 
            this.ColDescription.DataPropertyName = "Description";
            resources.ApplyResources(this.ColDescription, "ColDescription");
            this.ColDescription.Name = "ColDescription";
            // 
            // DTMList2
            // 
            this.AllowUserToResizeRows = false;
            this.BorderStyle = BorderStyle.None;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Columns.AddRange(new DataGridViewColumn[] {
                this.ColDtmName,
                this.ColInterface,
                this.ColConnectString,
                this.ColActions,
                this.ColDeviceFamily,
                this.ColDeviceType,
                this.ColAddress,
                this.ColDescription});
            resources.ApplyResources(this, "$this");
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.CurrentCellDirtyStateChanged += new EventHandler(this.DTMList2_CurrentCellDirtyStateChanged);
            this.DataError += new DataGridViewDataErrorEventHandler(this.DTMList2_DataError);
            this.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DTMList2_RowsAdded);
            this.SelectionChanged += new EventHandler(this.DTMList2_SelectionChanged);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
