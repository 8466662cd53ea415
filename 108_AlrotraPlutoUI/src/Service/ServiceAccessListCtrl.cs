/*
 * A Windows Forms control that shows a device's access log as a grid, with a read-only
 * hour-counter box and a From/To hour filter. It works in one of two modes, chosen by whether the
 * constructor gets a byte array. With bytes, it decodes them once and hides the hour counter and
 * filter. Without bytes, refreshes come from the toolbar button, from selecting the assigned tree
 * node, or from the connection becoming connected. Each refresh sends an hour-counter request and
 * an access-log request, then waits in a modal progress dialog that the access-log callback
 * closes. Decoded rows go into m_dataTable, which the grid shows through m_bindingSource, and
 * whole-hour device times collected in _timestampMap fill the filter combo boxes.
 */
using DataGridViewAutoFilter;
using Telnelin.AuthenticationService;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Progress;
using Alrotra.PlutoUI.Diagnosis;
using Alrotra.PlutoUI.Diagnosis.DeviceAccessListResources;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Pluto;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Alrotra.PlutoUI.Service
{
    using Math = System.Math;
    [System.ComponentModel.DesignerCategory("UserControl")]
    public class ServiceAccessListCtrl : DtmAppContent
    {
        /// <summary>
        /// Maps each device timestamp, rounded down to a whole hour in seconds, to the text shown
        /// for that hour in both combo boxes. ClearData rebuilds it, InterpretAndDisplayData fills
        /// it, and the From combo box and the filter read it back in both directions.
        /// </summary>
        BidirectionalMap<UInt32, string> _timestampMap;
        /// <summary>
        /// Serves both as the refresh button's Name, which SetConnectionStateDependencies searches
        /// for, and as the resource key for the button tooltip and the progress text.
        /// </summary>
        const string TOOLSTRIPITEM_NAME_REFRESHACCESSLIST = "RefreshAccessList";
        #region ctor,dtor
        private Lookup m_lookup = null;
        private ToolStripItemList m_toolStripItems;
        private LeToolStrip m_toolStripService = null;
        private IRS6045TransactionService m_transService = null;
        private EventClient m_eventClient = null;
        private CultureSwitcher m_cultureSwitcher = null;
        private ILog m_logger = null;
        private ProgressDlg m_progressDlg = null;
        /// <summary>
        /// When non-null, the control shows only these bytes: RequestData and
        /// SetConnectionStateDependencies return at once, and no toolbar is built.
        /// </summary>
        private byte[] m_data;

        public ServiceAccessListCtrl(Lookup lookup, byte[] data) : base(lookup)
        {
            this.m_lookup = lookup;
            this.m_data = data;
            // The designer creates the grid columns, so it must run before InitializeColumns
            // copies them into the table; the MultiSelect line after it overrides the designer's
            // false.
            InitializeComponent();

            this.m_accessListGrid.MultiSelect = true;
            InitializeColumns();

            if (m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                var logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            if (m_eventClient != null)
            {
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }

            // InitializeToolBar reads m_cultureSwitcher.Language, so this path relies on the
            // lookup having supplied a culture switcher.
            if (m_data == null)
            {
                InitializeToolBar();
            }

            if (m_data != null)
            { //Status quo data view
                // ClearData creates _timestampMap; InterpretAndDisplayData adds to that map, so
                // the call must come first.
                ClearData();
                InterpretAndDisplayData(m_data);

                m_lblHourCounter.Visible = false;
                m_tbHourCounter.Visible = false;

                m_lblFilterTimeSlot.Visible = false;
                m_lblDateFrom.Visible = false;
                m_lblDateTo.Visible = false;
                m_SelectDateFrom.Visible = false;
                m_SelectDateTo.Visible = false;
                m_btFilterOK.Visible = false;
                m_btFilterReset.Visible = false;
            }
        }

        /// <summary>
        /// Adds one table column per grid column, named like the grid column, and binds the grid
        /// column to it by DataPropertyName. The table's column order therefore follows the grid's
        /// order (PC time, device time, type, user, PC name), which the row arrays in
        /// InterpretAndDisplayData depend on.
        /// </summary>
        private void InitializeColumns()
        {
            for (int i = 0; i < m_accessListGrid.Columns.Count; i++)
            {
                this.m_dataTable.Columns.Add(m_accessListGrid.Columns[i].Name);
                this.m_accessListGrid.Columns[i].DataPropertyName = this.m_dataTable.Columns[i].ColumnName;
            }
        }

        /// <summary>
        /// Updates the refresh button's enabled state, and on a new connection reloads data only
        /// while the control is attached to a parent.
        /// </summary>
        private void OnConnectionStateChanged(Telnelin.TransactionService.ConnectionStateChangedEventArgs e)
        {
            SetConnectionStateDependencies();
            if (e.Connected && this.Parent != null)
            {
                RequestData();
            }
        }

        /// <summary>
        /// Enables every item named like the refresh button, searching the shared tool strip
        /// recursively, only while the transaction service reports a connection.
        /// </summary>
        private void SetConnectionStateDependencies()
        {
            if (m_data != null)
                return;

            if (m_transService != null)
            {
                bool isConnected = m_transService.Connected ? true : false;

                foreach (ToolStripItem item in m_toolStripService.Items.Find(TOOLSTRIPITEM_NAME_REFRESHACCESSLIST, true))
                {
                    item.Enabled = isConnected;
                }
            }
        }

        /// <summary>
        /// Each time the control gets a parent, its own toolbar items are added to the shared tool
        /// strip and the refresh button state is updated.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                if (m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                SetConnectionStateDependencies();
            }
        }



        /// <summary>
        /// Hooking AfterSelectAction makes selecting the assigned tree node trigger RequestData.
        /// </summary>
        public override Ixmerix.UIControlLibrary.LeTreeNode AssignedNode
        {
            set
            {
                base.AssignedNode = value;

                if (this.AssignedNode != null)
                {
                    this.AssignedNode.AfterSelectAction = OnAfterSelect;
                }

            }
        }
        #endregion

        #region Toolbar routines

        /// <summary>
        /// Builds the list with the single refresh button; OnParentChanged puts the list on the
        /// shared tool strip.
        /// </summary>
        public void InitializeToolBar()
        {
            LeToolStripButton tsb = null;
            this.m_toolStripItems = new ToolStripItemList(5);

            tsb = new LeToolStripButton();
            tsb.Name = TOOLSTRIPITEM_NAME_REFRESHACCESSLIST;
            tsb.ToolTipText = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString(TOOLSTRIPITEM_NAME_REFRESHACCESSLIST, this.m_cultureSwitcher.Language);
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb.Image = Ixmerix.UIControlLibrary.Properties.Resources.Refresh32;
            tsb.Alignment = ToolStripItemAlignment.Left;
            tsb.Click += new EventHandler(RefreshAccessList_Click);
            this.m_toolStripItems.Add(tsb);
        }

        /// <summary>
        /// Click event method of the refresh button
        /// </summary>
        /// <param name="sender">The refresh button</param>
        /// <param name="e">The event</param>
        private void RefreshAccessList_Click(object sender, EventArgs e)
        {
            RequestData();
        }

        #region Events

        public void OnAfterSelect(TreeViewEventArgs args)
        {
            RequestData();
        }


        #endregion


        #endregion

        #region Data Handling
        
        /// <summary>
        /// Called before each decode so rows, hour keys and combo items from an earlier response do
        /// not pile up with the new ones.
        /// </summary>
        private void ClearData()
        {
            m_dataTable.Rows.Clear();
            _timestampMap = new BidirectionalMap<uint, string>();
            m_SelectDateFrom.Items.Clear();
            m_SelectDateTo.Items.Clear();
        }

        /// <summary>
        /// Creates the dialog lazily as a marquee with no cancel button; every read copies
        /// m_progressText into the hint label, so set that text before reading the property.
        /// </summary>
        public Telnelin.UIControlLibrary.Progress.ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(this.m_cultureSwitcher);
                    m_progressDlg.Text = " ";
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }
                m_progressDlg.Hinweis.Text = m_progressText;
                return m_progressDlg;
            }
        }

        string m_progressText = string.Empty;

        /// <summary>
        /// When connected, sends the hour-counter and access-log requests, each with a new GUID,
        /// and answers arrive through the two callbacks. When not connected, hides the grid, hour
        /// counter and filter controls and shows the no-device message. Any exception is logged
        /// when a logger exists and is shown in a message box.
        /// </summary>
        private void RequestData()
        {
            if (m_data != null)
                return;

            if (this.Parent == null)
                return; // View not visible at the moment

            try
            {
                if (m_transService != null && m_transService.Connected)
                {
                    this.m_message.Text = "";

                    TeleHourCounterReq telHourcounterReq = new TeleHourCounterReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telHourcounterReq.Serialize(), m_lookup, OnHourCounterTransactionCB, telHourcounterReq.Header2Type, telHourcounterReq.Header2Dest);

                    TeleAccessLogReq telAccessReq = new TeleAccessLogReq();
                    if (this.m_transService.ConnectedInterface == eConnectedInterface.UDP)
                    {
                        this.m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telAccessReq.Serialize(), m_lookup, OnTransactionCB,
                                telAccessReq.Header2Type, telAccessReq.Header2Dest);
                    }
                    else
                    {
                        // Only a non-UDP interface gets this extra timeout argument on the
                        // access-log request; the UDP call uses the overload without it.
                        uint timeoutGetLog = 30;
                        this.m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telAccessReq.Serialize(), m_lookup, OnTransactionCB,
                                telAccessReq.Header2Type, telAccessReq.Header2Dest, timeoutGetLog);
                    }
                    // Must come before the ProgressDlg getter below, which copies this text into
                    // the dialog.
                    m_progressText = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString(TOOLSTRIPITEM_NAME_REFRESHACCESSLIST, m_cultureSwitcher.Language);
                    // Blocks modally until OnTransactionCB calls SynchronizedClose; the
                    // hour-counter callback does not close the dialog.
                    ProgressDlg.ShowDialog(this);
                }
                else
                {
                    this.m_lblHourCounter.Visible = false;
                    this.m_tbHourCounter.Visible = false;
                    this.m_accessListGrid.Visible = false;

                    this.m_lblFilterTimeSlot.Visible = false;
                    this.m_lblDateFrom.Visible = false;
                    this.m_lblDateTo.Visible = false;
                    this.m_SelectDateFrom.Visible = false;
                    this.m_SelectDateTo.Visible = false;
                    this.m_btFilterOK.Visible = false;
                    this.m_btFilterReset.Visible = false;

                    this.m_message.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("MessageNoDeviceConnected", this.m_cultureSwitcher.Language);
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("ServiceAccessListCtrl.RequestData:" + ex.Message, ex);
                }
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Closes the progress dialog before any check, so the modal wait in RequestData ends even
        /// when the command is null or failed. In those cases the rows already shown stay as they
        /// were.
        /// </summary>
        public void OnTransactionCB(ITransactionCommand command)
        {
            this.ProgressDlg.SynchronizedClose();
            if (command == null) return;
            if (command.Exception != null) return;

            ClearData();
            this.InterpretAndDisplayData(command.RecvData);
        }

        /// <summary>
        /// An empty log hides the grid and shows a message, leaving the combo boxes empty.
        /// Otherwise the entries are reversed, so rows appear in the opposite of the received
        /// order. Each entry's type text comes from the "AccessID_&lt;id&gt;" resource, falling
        /// back to the key itself. An entry without ConnectData gets empty time, user and PC cells.
        /// </summary>
        private void InterpretAndDisplayData(byte[] data)
        {
            try
            {
                TeleAccessLogRes tel = new TeleAccessLogRes();
                tel.Deserialize(data);

                if (tel.DataList.Count == 0)
                {
                    m_accessListGrid.Visible = false;
                    m_message.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("MessageNoLogEntry", this.m_cultureSwitcher.Language);
                    return;
                }
                else
                {
                    m_accessListGrid.Visible = true;
                    m_message.Text = "";
                }

                var idResourceManger = Resources_AccessIDs.ResourceManager;
                tel.DataList.Reverse();
                foreach (TeleAccessLogRes.DataEntry entry in tel.DataList)
                {

                    string key = "AccessID_" + entry.AccessId.ToString();
                    string type = idResourceManger.GetString(key, this.m_cultureSwitcher.Language);
                    if (type == null)
                        type = key;
                    string time = entry.ConnectData != null ? entry.ConnectData.Time.ToString("g", this.m_cultureSwitcher.Language) : string.Empty;
                    string user = entry.ConnectData != null ? entry.ConnectData.User : string.Empty;
                    string pc = entry.ConnectData != null ? entry.ConnectData.PC : string.Empty;

                    string hourCounter = Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(entry.Timestamp);

                    // The value order matches the table columns created by InitializeColumns: PC
                    // time, hour counter, type, user, PC.
                    m_dataTable.Rows.Add(new object[] { time, hourCounter, type, user, pc } );

                    // Rounds down to the hour, for example 7265 % 3600 = 65, giving key 7200. Only
                    // the first entry met in each hour adds an item, so several entries in one
                    // hour share one combo item. The value is that entry's hour-counter text minus
                    // its last three characters.
                    if (!_timestampMap.Keys.Contains(entry.Timestamp - (entry.Timestamp % 3600)))
                    {
                        //Trim seconds
                        _timestampMap.Add(entry.Timestamp - (entry.Timestamp % 3600), hourCounter.Substring(0, hourCounter.Length - 3));
                    }
                }
                // Runs only after every entry is added, so the combo boxes list all hours of this
                // response.
                FillDateComboBoxes();
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("ServiceAccessListCtrl.OnTransactionCB:" + ex.Message, ex);
                }
                ShowErrorMessage(ex);
            }
        }
        
        /// <summary>
        /// On a decoded reply, shows the hour-counter and filter controls and writes the counter
        /// formatted from seconds. A null or failed command returns silently and changes no
        /// visibility.
        /// </summary>
        public void OnHourCounterTransactionCB(ITransactionCommand command)
        {

            if (command == null)
                return;
            if (command.Exception != null)
                return;

            try
            {
                TeleHourCounterRes transMsg = new TeleHourCounterRes();
                transMsg.Deserialize(command.RecvData);

                this.m_lblHourCounter.Visible = true;
                this.m_tbHourCounter.Visible = true;
                this.m_lblFilterTimeSlot.Visible = true;
                this.m_lblDateFrom.Visible = true;
                this.m_lblDateTo.Visible = true;
                this.m_SelectDateFrom.Visible = true;
                this.m_SelectDateTo.Visible = true;
                this.m_btFilterOK.Visible = true;
                this.m_btFilterReset.Visible = true;

                m_tbHourCounter.Text = Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(transMsg.Content.EvalUnitSystemSeconds);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("ServiceAccessListCtrl.OnHourCounterTransactionCB:" + ex.Message, ex);
                }
                ShowErrorMessage(ex);
            }
        }
        #endregion


        #region Show error

        /// <summary>
        /// Builds the localized error text and appends a blank line plus the exception message when
        /// there is one; the caption comes from the NodeAccessListService resource.
        /// </summary>
        private void ShowErrorMessage(Exception ex)
        {

            string message = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("MsgErrorAccessList", this.m_cultureSwitcher.Language);

            if (ex != null && !string.IsNullOrEmpty(ex.Message))
            {
                message = message + Environment.NewLine + Environment.NewLine + ex.Message;
            }

            MessageBox.Show(message,
                Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("NodeAccessListService", this.m_cultureSwitcher.Language),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

        }
        #endregion

        /// <summary>
        /// Fills both boxes with the same hour texts in ascending key order. The final reset click
        /// clears both selections and any filter, so new data first appears unfiltered.
        /// </summary>
        private void FillDateComboBoxes()
        {
            List<uint> timestampKeys = _timestampMap.Keys;
            timestampKeys.Sort();
            foreach (uint timestampKey in timestampKeys)
            {
                m_SelectDateFrom.Items.Add(_timestampMap.GetValue(timestampKey));
                m_SelectDateTo.Items.Add(_timestampMap.GetValue(timestampKey));
            }
            this.m_btFilterReset.PerformClick();
        }

        /// <summary>
        /// Measures each space-separated word of the cell text, rounding widths up; for example, a
        /// widest word of 87.3 pixels gives 88. If that is wider than the column, it raises the
        /// column's MinimumWidth so the wrapping rows never need to split a word.
        /// </summary>
        private void m_accessListGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.Value == null)
                return;
            string[] words = e.Value.ToString().Split(' ');
            int cellColumn_max_length = 0;
            foreach (string word in words)
            {
                SizeF word_length = e.Graphics.MeasureString(word, m_accessListGrid.Font);
                if (word_length.Width > cellColumn_max_length)
                    cellColumn_max_length = (int)Math.Ceiling(word_length.Width);
            }
            if (cellColumn_max_length > m_accessListGrid.Columns[e.ColumnIndex].Width)
                m_accessListGrid.Columns[e.ColumnIndex].MinimumWidth = cellColumn_max_length;
        }

        private void m_SelectDateFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A reset sets the index to -1, which lands here and leaves the To list unchanged.
            if (m_SelectDateFrom.SelectedIndex == -1)
                return;
            string tempTo = null;
            if (m_SelectDateTo.SelectedIndex != -1)
                tempTo = m_SelectDateTo.SelectedItem.ToString();

            m_SelectDateTo.Items.Clear();
            // Looks up the hour key by its display text, then refills To with only the hours at or
            // after it. The previous To choice is restored only if it is still in the list.
            var devTimeFromSeconds = _timestampMap.GetKey(m_SelectDateFrom.SelectedItem.ToString());
            List<uint> timestampKeys = _timestampMap.Keys;
            timestampKeys.Sort();
            foreach (uint timestampKeyFirst in timestampKeys)
            {
                if (devTimeFromSeconds <= timestampKeyFirst)
                    m_SelectDateTo.Items.Add(_timestampMap.GetValue(timestampKeyFirst));
            }
            if (tempTo != null && m_SelectDateTo.Items.Contains(tempTo))
                m_SelectDateTo.SelectedItem = tempTo;
        }

        /// <summary>
        /// Reads the device-time text of every table row in table order. indexFrom is the last row
        /// containing the From text, and indexTo is the first row containing the To text. The combo
        /// text is the row text with its last three characters cut off, which is why Contains
        /// matches. Rows from indexTo through indexFrom are quoted into an IN list such as
        /// ('a','b'), filtered on the column named like colAccessDevTime, a name InitializeColumns
        /// gave the table column.
        /// </summary>
        private void m_btFilterOK_Click(object sender, EventArgs e)
        {
            if (m_SelectDateFrom.SelectedIndex != -1 && m_SelectDateTo.SelectedIndex != -1)
            {
                string tsFrom = m_SelectDateFrom.SelectedItem.ToString();
                string tsTo = m_SelectDateTo.SelectedItem.ToString();
                string[] rows = m_dataTable.AsEnumerable().Select(s => s.Field<string>(colAccessDevTime.Name)).ToArray();
                int indexFrom = Array.FindLastIndex(rows, s => s.Contains(tsFrom));
                int indexTo = Array.FindIndex(rows, s => s.Contains(tsTo));

                string inClauseValue = "(";
                for (int i = indexTo; i <= indexFrom; i++)
                {
                    if (inClauseValue != "(")
                        inClauseValue += ",";
                    inClauseValue += "'" + rows[i] + "'";
                }
                inClauseValue += ")";

                // The filter acts on the binding source, so m_dataTable keeps all rows, and reset
                // only needs to clear it.
                BindingSource bs = this.m_bindingSource;
                bs.Filter = null;
                bs.Filter = String.Format("[{0}] IN {1}", colAccessDevTime.Name, inClauseValue);
            }
            this.m_accessListGrid.Focus();
        }

        /// <summary>
        /// Setting From to -1 fires its SelectedIndexChanged handler, which returns early on -1.
        /// FillDateComboBoxes also runs this handler through PerformClick.
        /// </summary>
        private void m_btFilterReset_Click(object sender, EventArgs e)
        {
            this.m_SelectDateFrom.SelectedIndex = -1;
            this.m_SelectDateTo.SelectedIndex = -1;
            m_bindingSource.Filter = null;
            this.m_accessListGrid.Focus();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container and its components, such as m_bindingSource, before the
        /// base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is bound to m_bindingSource, which wraps m_dataTable. The five
        /// columns added to the grid, in order, set the table columns later created by
        /// InitializeColumns. Both combo boxes use DropDownList, so their text can only be one of
        /// the hour items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceAccessListCtrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_gbServiceAccessList = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_SelectDateTo = new System.Windows.Forms.ComboBox();
            this.m_lblFilterTimeSlot = new System.Windows.Forms.Label();
            this.m_lblDateTo = new System.Windows.Forms.Label();
            this.m_SelectDateFrom = new System.Windows.Forms.ComboBox();
            this.m_lblDateFrom = new System.Windows.Forms.Label();
            this.m_btFilterReset = new System.Windows.Forms.Button();
            this.m_btFilterOK = new System.Windows.Forms.Button();
            this.m_accessListGrid = new Ixmerix.UIControlLibrary.LeDataGridView();
            this.m_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_dataTable = new System.Data.DataTable();
            this.m_tbHourCounter = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblHourCounter = new System.Windows.Forms.Label();
            this.m_message = new System.Windows.Forms.Label();
            this.dataGridViewAutoFilterTextBoxColumn1 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn2 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn3 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn4 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn5 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colAccessPcTime = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colAccessDevTime = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colAccessType = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colAccessUserName = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colAccessPcName = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.m_gbServiceAccessList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_accessListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gbServiceAccessList
            // 
            resources.ApplyResources(this.m_gbServiceAccessList, "m_gbServiceAccessList");
            this.m_gbServiceAccessList.Controls.Add(this.m_SelectDateTo);
            this.m_gbServiceAccessList.Controls.Add(this.m_lblFilterTimeSlot);
            this.m_gbServiceAccessList.Controls.Add(this.m_lblDateTo);
            this.m_gbServiceAccessList.Controls.Add(this.m_SelectDateFrom);
            this.m_gbServiceAccessList.Controls.Add(this.m_lblDateFrom);
            this.m_gbServiceAccessList.Controls.Add(this.m_btFilterReset);
            this.m_gbServiceAccessList.Controls.Add(this.m_btFilterOK);
            this.m_gbServiceAccessList.Controls.Add(this.m_accessListGrid);
            this.m_gbServiceAccessList.Controls.Add(this.m_tbHourCounter);
            this.m_gbServiceAccessList.Controls.Add(this.m_lblHourCounter);
            this.m_gbServiceAccessList.Controls.Add(this.m_message);
            this.m_gbServiceAccessList.Name = "m_gbServiceAccessList";
            // 
            // m_SelectDateTo
            // 
            this.m_SelectDateTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_SelectDateTo.FormattingEnabled = true;
            resources.ApplyResources(this.m_SelectDateTo, "m_SelectDateTo");
            this.m_SelectDateTo.Name = "m_SelectDateTo";
            // 
            // m_lblFilterTimeSlot
            // 
            resources.ApplyResources(this.m_lblFilterTimeSlot, "m_lblFilterTimeSlot");
            this.m_lblFilterTimeSlot.Name = "m_lblFilterTimeSlot";
            // 
            // m_lblDateTo
            // 
            resources.ApplyResources(this.m_lblDateTo, "m_lblDateTo");
            this.m_lblDateTo.Name = "m_lblDateTo";
            // 
            // m_SelectDateFrom
            // 
            this.m_SelectDateFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_SelectDateFrom.FormattingEnabled = true;
            resources.ApplyResources(this.m_SelectDateFrom, "m_SelectDateFrom");
            this.m_SelectDateFrom.Name = "m_SelectDateFrom";
            this.m_SelectDateFrom.SelectedIndexChanged += new System.EventHandler(this.m_SelectDateFrom_SelectedIndexChanged);
            // 
            // m_lblDateFrom
            // 
            resources.ApplyResources(this.m_lblDateFrom, "m_lblDateFrom");
            this.m_lblDateFrom.Name = "m_lblDateFrom";
            // 
            // m_btFilterReset
            // 
            resources.ApplyResources(this.m_btFilterReset, "m_btFilterReset");
            this.m_btFilterReset.Name = "m_btFilterReset";
            this.m_btFilterReset.UseVisualStyleBackColor = true;
            this.m_btFilterReset.Click += new System.EventHandler(this.m_btFilterReset_Click);
            // 
            // m_btFilterOK
            // 
            resources.ApplyResources(this.m_btFilterOK, "m_btFilterOK");
            this.m_btFilterOK.Name = "m_btFilterOK";
            this.m_btFilterOK.UseVisualStyleBackColor = true;
            this.m_btFilterOK.Click += new System.EventHandler(this.m_btFilterOK_Click);
            // 
            // m_accessListGrid
            // 
            this.m_accessListGrid.AllowUserToAddRows = false;
            this.m_accessListGrid.AllowUserToDeleteRows = false;
            this.m_accessListGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_accessListGrid, "m_accessListGrid");
            this.m_accessListGrid.AutoGenerateColumns = false;
            this.m_accessListGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_accessListGrid.BackgroundColor = System.Drawing.Color.FromArgb(202, 205, 208);
            this.m_accessListGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_accessListGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_accessListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_accessListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAccessPcTime,
            this.colAccessDevTime,
            this.colAccessType,
            this.colAccessUserName,
            this.colAccessPcName});
            this.m_accessListGrid.DataSource = this.m_bindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(202, 205, 208);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_accessListGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_accessListGrid.EnableHeadersVisualStyles = false;
            this.m_accessListGrid.MultiSelect = false;
            this.m_accessListGrid.Name = "m_accessListGrid";
            this.m_accessListGrid.ReadOnly = true;
            this.m_accessListGrid.RowHeadersVisible = false;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_accessListGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.m_accessListGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_accessListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_accessListGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_accessListGrid_CellPainting);
            // 
            // m_bindingSource
            // 
            this.m_bindingSource.DataSource = this.m_dataTable;
            // 
            // m_tbHourCounter
            // 
            this.m_tbHourCounter.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            resources.ApplyResources(this.m_tbHourCounter, "m_tbHourCounter");
            this.m_tbHourCounter.Name = "m_tbHourCounter";
            this.m_tbHourCounter.ReadOnly = true;
            // 
            // m_lblHourCounter
            // 
            resources.ApplyResources(this.m_lblHourCounter, "m_lblHourCounter");
            this.m_lblHourCounter.Name = "m_lblHourCounter";
            // 
            // m_message
            // 
            resources.ApplyResources(this.m_message, "m_message");
            this.m_message.Name = "m_message";
            // 
            // dataGridViewAutoFilterTextBoxColumn1
            // 
            this.dataGridViewAutoFilterTextBoxColumn1.AutomaticSortingEnabled = false;
            this.dataGridViewAutoFilterTextBoxColumn1.FilteringEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn1, "dataGridViewAutoFilterTextBoxColumn1");
            this.dataGridViewAutoFilterTextBoxColumn1.Name = "dataGridViewAutoFilterTextBoxColumn1";
            this.dataGridViewAutoFilterTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn2
            // 
            this.dataGridViewAutoFilterTextBoxColumn2.AutomaticSortingEnabled = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewAutoFilterTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewAutoFilterTextBoxColumn2.FilteringEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn2, "dataGridViewAutoFilterTextBoxColumn2");
            this.dataGridViewAutoFilterTextBoxColumn2.Name = "dataGridViewAutoFilterTextBoxColumn2";
            this.dataGridViewAutoFilterTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn3
            // 
            this.dataGridViewAutoFilterTextBoxColumn3.AutomaticSortingEnabled = false;
            this.dataGridViewAutoFilterTextBoxColumn3.FilteringEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn3, "dataGridViewAutoFilterTextBoxColumn3");
            this.dataGridViewAutoFilterTextBoxColumn3.Name = "dataGridViewAutoFilterTextBoxColumn3";
            this.dataGridViewAutoFilterTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn4
            // 
            this.dataGridViewAutoFilterTextBoxColumn4.AutomaticSortingEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn4, "dataGridViewAutoFilterTextBoxColumn4");
            this.dataGridViewAutoFilterTextBoxColumn4.Name = "dataGridViewAutoFilterTextBoxColumn4";
            this.dataGridViewAutoFilterTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn5
            // 
            this.dataGridViewAutoFilterTextBoxColumn5.AutomaticSortingEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn5, "dataGridViewAutoFilterTextBoxColumn5");
            this.dataGridViewAutoFilterTextBoxColumn5.Name = "dataGridViewAutoFilterTextBoxColumn5";
            this.dataGridViewAutoFilterTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAccessPcTime
            // 
            this.colAccessPcTime.AutomaticSortingEnabled = false;
            this.colAccessPcTime.FilteringEnabled = false;
            resources.ApplyResources(this.colAccessPcTime, "colAccessPcTime");
            this.colAccessPcTime.Name = "colAccessPcTime";
            this.colAccessPcTime.ReadOnly = true;
            this.colAccessPcTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAccessPcTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAccessDevTime
            // 
            this.colAccessDevTime.AutomaticSortingEnabled = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colAccessDevTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.colAccessDevTime.FilteringEnabled = false;
            resources.ApplyResources(this.colAccessDevTime, "colAccessDevTime");
            this.colAccessDevTime.Name = "colAccessDevTime";
            this.colAccessDevTime.ReadOnly = true;
            this.colAccessDevTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAccessDevTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAccessType
            // 
            this.colAccessType.AutomaticSortingEnabled = false;
            this.colAccessType.FilteringEnabled = false;
            resources.ApplyResources(this.colAccessType, "colAccessType");
            this.colAccessType.Name = "colAccessType";
            this.colAccessType.ReadOnly = true;
            this.colAccessType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAccessType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAccessUserName
            // 
            this.colAccessUserName.AutomaticSortingEnabled = false;
            resources.ApplyResources(this.colAccessUserName, "colAccessUserName");
            this.colAccessUserName.Name = "colAccessUserName";
            this.colAccessUserName.ReadOnly = true;
            this.colAccessUserName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAccessUserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAccessPcName
            // 
            this.colAccessPcName.AutomaticSortingEnabled = false;
            resources.ApplyResources(this.colAccessPcName, "colAccessPcName");
            this.colAccessPcName.Name = "colAccessPcName";
            this.colAccessPcName.ReadOnly = true;
            this.colAccessPcName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAccessPcName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ServiceAccessListCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbServiceAccessList);
            this.Name = "ServiceAccessListCtrl";
            this.m_gbServiceAccessList.ResumeLayout(false);
            this.m_gbServiceAccessList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_accessListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataTable)).EndInit();
            this.ResumeLayout(false);
        }

        private Ixmerix.UIControlLibrary.LeGroupBox m_gbServiceAccessList;
        private Ixmerix.UIControlLibrary.LeDataGridView m_accessListGrid;
        private System.Windows.Forms.Label m_message;
        private System.Windows.Forms.Label m_lblHourCounter;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbHourCounter;
        /// <summary>
        /// The data path runs from m_dataTable through this binding source to the grid; the filter
        /// expression set on it hides rows without removing them from the table.
        /// </summary>
        private System.Windows.Forms.BindingSource m_bindingSource;
        private System.Data.DataTable m_dataTable;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn1;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn2;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn3;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn4;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn5;
        private System.Windows.Forms.ComboBox m_SelectDateTo;
        private System.Windows.Forms.Label m_lblFilterTimeSlot;
        private System.Windows.Forms.Label m_lblDateTo;
        private System.Windows.Forms.ComboBox m_SelectDateFrom;
        private System.Windows.Forms.Label m_lblDateFrom;
        private System.Windows.Forms.Button m_btFilterReset;
        private System.Windows.Forms.Button m_btFilterOK;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colAccessPcTime;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colAccessDevTime;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colAccessType;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colAccessUserName;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colAccessPcName;

        #endregion
    }

}
