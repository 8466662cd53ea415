/*
 * Shows child DTM entries as rows of a non-virtual WinForms grid, with columns for name,
 * interface, a state icon, the device name or COM port, a scan button, family, type, address and
 * description. AddRow builds each row from its bus info: FillInterfaceSelection fills the
 * interface combobox, then RefreshRow copies the data into the cells. When the selection moves,
 * OnSelectionChanged sets the old row's cells to display only and the new row's cells to editable.
 * It also updates DiscoveryEnabled, which raises DiscoveryEnableChanged when the value changes.
 * Committed combobox and text edits are written into the selected row's LeStdBusInfo and passed to
 * ChildDtmHandler.SetChildData. The scan dialog is created on first use and then reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;

using Telnelin.DeviceDiscovery;
using Telnelin.DriverInterface;
using Telnelin.Services;

using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;

using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.StdCommUI.Properties;
using Telnelin.FDT.Xml.DTMParameter;

using Telnelin.I18N;

using Telnelin.LogService;

using log4net;

namespace Telnelin.FDT.StdCommUI
{
    using LANInterface = Alrotra.StdProtocol.BusInformation.LANInterface;
    using BTInterface = Alrotra.StdProtocol.BusInformation.BTInterface;
    using SerialInterface = Alrotra.StdProtocol.BusInformation.SerialInterface;
    //******************************************************************************
    // Die Klasse DTMList, definiert Aufbau und Funktion der Listansicht.
    // Die Listansicht ist eine NON-VIRTUAL-Datagridview,
    // d.h die Werteinhalte werden nicht bei Bedarf asynchron aus einem, mit der 
    // Datagridview verknüpften, Datasource Objekt, geholt sondern müssen aktiv und
    // synchron hinzugefügt werden.
    // 
    // Die Klasse DTMList, besteht aus Datagridview Spalten die Strings enthalten,
    // Comboboxspalten mit Stringinhalten und Comboboxzellen die mit ComboBoxItem
    // gefüllt werden.
    //******************************************************************************
    public class DTMList : LeDataGridView
    {
        #region Public Members

        /// <summary>
        /// These names are the column Name values set in InitializeComponent. They are also the
        /// keys for every Cells[...] lookup and the case labels in OnEditingControlShowing, so a
        /// renamed constant changes all of these together.
        /// </summary>
        public const string ColDtmName = "DtmName";
        public const string ColInterface = "Interface";
        public const string ColStateImage = "StateImage";
        public const string ColDeviceName = "DeviceName";
        public const string ColDeviceScan = "DeviceScan";
        public const string ColDevFamily = "DevFamily";
        public const string ColDevType = "DevType";
        public const string ColAddress = "Address";
        public const string ColDescription = "Description";
        #endregion

        #region Private Fields
        /// <summary>
        /// flag indicating if discovery enabled
        /// </summary>
        private Boolean m_discoveryEnabled = true;

        /// <summary>
        /// action triggered when discovery enabled is changed
        /// </summary>
        private Action<Boolean> m_discoveryEnableChanged;

        /// <summary>
        /// Lookupcontainer
        /// </summary>
        private Lookup m_lookup;

        //***********************************************************
        // Zu zeichnende Spalten in der Kanaltabelle
        //
        private DataGridViewColumn m_colDTMName;
        /// <summary>
        /// Besides the interface column, its cell template style is cloned for the COM port
        /// combobox cells that HandleComPortCell puts into the device name column.
        /// </summary>
        private DataGridViewComboBoxColumn m_colInterface;
        /// <summary>
        /// HandleComPortCell sets an Invalid state with a tooltip here for a missing COM port, and
        /// the other device name paths reset it; RemoveRow asks it to re-evaluate its visibility.
        /// </summary>
        private StateImageColumn m_colStateImage;
        /// <summary>
        /// Its template style is cloned whenever a device name cell is turned back into a text box,
        /// and its SelectionBackColor (white) marks an editable cell.
        /// </summary>
        private DataGridViewTextBoxColumn m_colDeviceName;
        private DataGridViewButtonColumn m_colDeviceScan;
        private DataGridViewTextBoxColumn m_colDevFamily;
        private DataGridViewColumn m_colDevType;
        private DataGridViewColumn m_colAddress;
        private DataGridViewColumn m_colDeviceDesc;

        /// <summary>
        /// Datenreferenz der ausgewählten Zeile
        /// </summary>
        private ChildListRow m_selRow;

        /// <summary>
        /// COM Ports as string array
        /// </summary>
        private string[] m_serialPortNames;

        #endregion

        #region private Properties

        /// <summary>
        /// The three service fields are set only by the Lookup constructor. FillInterfaceSelection
        /// and HandleComPortCell dereference m_cultureSwitcher, and the edit handlers dereference
        /// m_childHandler, without null checks, so those paths need a non-null lookup.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher = null;

        private ChildDtmHandler m_childHandler = null;

        /// <summary>
        /// Every use checks for null first, so logging is skipped when no lookup was supplied.
        /// </summary>
        private ILog m_logger = null;

        /// <summary>
        /// scan device dialog
        /// </summary>
        private ScanDeviceDlg m_scanDeviceDlg = null;

        #endregion

        #region public Events

        /// <summary>
        /// Subscribers are added and removed under a lock on this instance; the event is raised
        /// only from the DiscoveryEnabled setter.
        /// </summary>
        public event Action<bool> DiscoveryEnableChanged
        {
            add
            {
                lock (this)
                {
                    this.m_discoveryEnableChanged += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.m_discoveryEnableChanged -= value;
                }
            }
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Getter- / Setter method for DiscoveryEnabled
        /// </summary>
        public Boolean DiscoveryEnabled
        {
            // Notifies only on a real change: setting false while already false raises nothing,
            // while true to false raises the event once with false.
            set
            {
                if (this.m_discoveryEnabled == value)
                {
                    return;
                }

                this.m_discoveryEnabled = value;
                if (null != this.m_discoveryEnableChanged)
                {
                    this.m_discoveryEnableChanged(this.m_discoveryEnabled);
                }
            }
            get { return this.m_discoveryEnabled; }
        }

        /// <summary>
        /// Getter method for SelectedRow
        /// </summary>
        public ChildListRow SelectedRow
        {
            get { return this.m_selRow; }
        }

        /// <summary>
        /// Getter method for Serialport names
        /// </summary>
        public string[] SerialPortNames
        {
            // The port list is read and sorted on first access and then cached; nothing in this
            // class clears it, so ports that appear later are not listed. Sorting compares
            // characters, not numbers, so {"COM2","COM10"} becomes {"COM10","COM2"}.
            get
            {
                if (null == this.m_serialPortNames)
                {
                    this.m_serialPortNames = SerialPort.GetPortNames();
                    Array.Sort(this.m_serialPortNames);
                }

                return this.m_serialPortNames;
            }
        }

        #endregion

        /***********************************************************
         * Konstruktor: DTMList
         * ********************************************************/
        public DTMList(Lookup lookup): this()
        {
            // this() has already run InitializeComponent, so the columns exist but these services
            // were not yet available while they were built.
            this.m_lookup = lookup;
            if (this.m_lookup != null)
            {
                this.m_cultureSwitcher = this.m_lookup.LookFor<CultureSwitcher>();
                this.m_childHandler = this.m_lookup.LookFor<ChildDtmHandler>();
                // The logger is named after the runtime type name, and the log service result is
                // used without a null check.
                this.m_logger = this.m_lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
            }
        }

        /// <summary>
        /// Konstruktor Rohgerüst dieser Klasse.
        /// </summary>
        public DTMList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one row and returns its grid index. It returns -1 when the parameter document or
        /// bus info is null, or when an exception is caught and logged.
        /// </summary>
        public int AddRow(String systemTag, Telnelin.FDT.Xml.DTMParameter.FDT dtmParameterDoc, LeStdBusInfoXml leStdBusInfo, String systemGuiLabel, Boolean enabled)
        {
            int rowId = -1;
            try
            {
                if (null == dtmParameterDoc || null == leStdBusInfo)
                {
                    return rowId;
                }

                ChildListRow row = new ChildListRow(systemTag, dtmParameterDoc, leStdBusInfo, systemGuiLabel);
                row.Enabled = enabled;
                // The passed enabled flag is set before the row enters the grid, so the first
                // RefreshRow already decides read-only state from it.
                rowId = base.Rows.Add(row);

                if (rowId >= 0)
                {
                    // The row is read back by index so that the cells filled below belong to the
                    // row object the grid holds.
                    row = (this.Rows[rowId] as ChildListRow);
                    // NOTE: FillInterfaceSelection should be executed before RefreshRow 
                    //      because data cells should be updated before initialize childs via InitializeDevOnlineData
                    FillInterfaceSelection(row);
                    // A newly added row is normally not m_selRow, so RefreshRow puts its cells in
                    // display mode and leaves DiscoveryEnabled alone.
                    RefreshRow(row);
                }
            }
            catch(Exception ex)
            {
                if (this.m_logger != null)
                {
                    this.m_logger.Error("Exception in DtmList AddRow()", ex);
                }
            }

            return rowId;
        }

        /// <summary>
        /// Builds the interface choices from the row's configured interfaces, in their list order,
        /// with one item for each LAN, BT or Serial entry; other interface types are skipped. Each
        /// label is looked up by the enum name in the protocol resources for the current culture
        /// switcher language.
        /// </summary>
        private void FillInterfaceSelection(ChildListRow row)
        {
            if (null == row)
            {
                return;
            }

            // The cell is cloned from the DataGridViewComboBoxCellExt template, whose ValueMember
            // "Content" makes the cell value the enum rather than the item.
            DataGridViewComboBoxCell comboboxCell = this[ColInterface, row.Index] as DataGridViewComboBoxCell;

            List<ComboBoxItem<LeStdComConfig.eInterfaceList>> itemList = new List<ComboBoxItem<LeStdComConfig.eInterfaceList>>(4);
            foreach (ComInterface ifSetting in row.LeStdBusInfo.ComConfig.Interfaces)
            {
                if (ifSetting is LANInterface)
                {
                    itemList.Add(new ComboBoxItem<LeStdComConfig.eInterfaceList>(LeStdComConfig.eInterfaceList.LAN,
                        Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(LeStdComConfig.eInterfaceList.LAN.ToString(), this.m_cultureSwitcher.Language)));
                }
                else if (ifSetting is BTInterface)
                {
                    itemList.Add(new ComboBoxItem<LeStdComConfig.eInterfaceList>(LeStdComConfig.eInterfaceList.BT,
                        Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(LeStdComConfig.eInterfaceList.BT.ToString(), this.m_cultureSwitcher.Language)));
                }
                else if (ifSetting is SerialInterface)
                {
                    itemList.Add(new ComboBoxItem<LeStdComConfig.eInterfaceList>(LeStdComConfig.eInterfaceList.Serial,
                        Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(LeStdComConfig.eInterfaceList.Serial.ToString(), this.m_cultureSwitcher.Language)));
                }
            }
            // Assigning DataSource replaces any earlier items; a cell whose bus info lists no
            // known interface gets an empty list.
            comboboxCell.DataSource = itemList.ToArray();

            // Set interfacelist selection
            if (comboboxCell.Items.Count > 0)
            {
                // The first item is only a provisional choice: RefreshRow then overwrites the
                // value with the configured SelectedInterface. An empty list leaves the value
                // untouched.
                comboboxCell.Value = ((ComboBoxItem<LeStdComConfig.eInterfaceList>)comboboxCell.Items[0]).Content;
            }
        }

        /// <summary>
        /// Discovery is switched off only for a Serial selection; missing bus info, missing config
        /// or a LAN or BT selection switches it on. Through the setter, the event fires only when
        /// this actually flips the flag.
        /// </summary>
        private void SetDiscoveryEnabled(ChildListRow row)
        {
            if (row.LeStdBusInfo != null &&
                row.LeStdBusInfo.ComConfig != null &&
                row.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.Serial)
            {
                DiscoveryEnabled = false;
            }
            else
            {
                DiscoveryEnabled = true;
            }
        }

        /// <summary>
        /// Copies the row's bus info into every data cell and sets the edit or display state of the
        /// device name and scan cells, depending on whether the row is the current selection.
        /// Exceptions are logged and stop the refresh part way.
        /// </summary>
        public void RefreshRow(ChildListRow row)
        {
            if (null == row)
            {
                return;
            }

            try
            {
                // Reference comparison: only the very row object held in m_selRow counts as
                // selected.
                Boolean isSelected = row == this.m_selRow;

                // Dtm Name Spalte
                row.Cells[ColDtmName].Value = row.SystemGuiLabel ?? String.Empty;

                // Busdaten Ok?
                if (null == row.LeStdBusInfo || null == row.LeStdBusInfo.ComConfig)
                {
                    // Without bus info or config, only the name cell is written and the other
                    // cells keep what they had.
                    return;
                }

                // Interfacewert anzeigen
                DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)row.Cells[ColInterface];
                // The enum is assigned directly, which matches the combobox ValueMember "Content".
                cb.Value = row.LeStdBusInfo.ComConfig.SelectedInterface;

                // Adresssstring anzeigen
                row.Cells[ColDeviceName].Value = row.LeStdBusInfo.ComConfig.DevName ?? String.Empty;

                UpdateDeviceNameCell(row, isSelected);
                UpdateScanBtnCell(row, isSelected);

                // Familyanzeigen
                if (null != row.LeStdBusInfo.TypeIdentification)
                {
                    // Without TypeIdentification, the family and type cells keep their earlier
                    // values instead of being cleared.
                    row.Cells[ColDevFamily].Value = row.LeStdBusInfo.TypeIdentification.DevFamily ?? String.Empty;
                    row.Cells[ColDevType].Value = row.LeStdBusInfo.TypeIdentification.DevType ?? String.Empty;
                }

                // Device Address
                UpdateAddressCell(row);

                // Only the selected row drives DiscoveryEnabled, so refreshing a background row
                // never changes the discovery state.
                if (isSelected)
                {
                    SetDiscoveryEnabled(row);
                }
                row.Cells[ColDescription].Value = row.LeStdBusInfo.ComConfig.DevDescription ?? String.Empty;
            }
            catch(Exception ex)
            {
                if (this.m_logger != null)
                {
                    this.m_logger.Error("Exception in DtmList:RefreshRow", ex);
                }
            }
        }

        /// <summary>
        /// Acts on m_selRow's interface cell, not on the row argument, which only supplies Enabled;
        /// every call here passes m_selRow itself. The dropdown arrow shows and editing is allowed
        /// only when the row is both selected and enabled.
        /// </summary>
        private void UpdateInterfaceCell(ChildListRow row, Boolean isRowSelected)
        {
            // Toggle Interface Spaltenanzeige
            if (isRowSelected && row.Enabled)
            {
                DataGridViewComboBoxCell comboBoxCell = m_selRow.Cells[ColInterface] as DataGridViewComboBoxCell;
                comboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                comboBoxCell.ReadOnly = false;
            }
            else
            {
                DataGridViewComboBoxCell comboBoxCell = m_selRow.Cells[ColInterface] as DataGridViewComboBoxCell;
                comboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                comboBoxCell.ReadOnly = true;
            }
        }
        /// <summary>
        /// For a Serial selection the COM port handling decides the cell type. Otherwise the cell
        /// must be a text box holding DevName, read-only when the row is disabled, and any port
        /// state icon is cleared.
        /// </summary>
        private void UpdateDeviceNameCell(ChildListRow row, Boolean isRowSelected)
        {
            if (row.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.Serial)
            {
                HandleComPortCell(row, isRowSelected);
            }
            else
            {
                // state might be set
                m_colStateImage.ResetState(row);

                // Cell could be Combobox when type is Serial
                if (!(row.Cells[ColDeviceName] is DataGridViewTextBoxCell))
                {
                    // The replacement cell starts empty, so the template style is cloned and
                    // DevName is copied in. The clone keeps per-cell colour changes from reaching
                    // the column template.
                    row.Cells[ColDeviceName] = new DataGridViewTextBoxCell();
                    row.Cells[ColDeviceName].Style = m_colDeviceName.CellTemplate.Style.Clone();
                    row.Cells[ColDeviceName].Value = row.LeStdBusInfo.ComConfig.DevName ?? String.Empty;
                }

                // Readonlyflag
                row.Cells[ColDeviceName].ReadOnly = (!row.Enabled);

                // Read-only cells keep the grid's selection colour; editable ones take the
                // template's white so they look like input fields while selected.
                if (row.Cells[ColDeviceName].ReadOnly)
                {
                    // Hintergrundfarbe Zelle bei Selektion auf blaugrau
                    row.Cells[ColDeviceName].Style.SelectionBackColor = Konstanten.colorDataGridViewSelection;
                }
                else
                {
                    // Hintergrundfarbe Zelle bei Selektion auf weiß
                    row.Cells[ColDeviceName].Style.SelectionBackColor = m_colDeviceName.CellTemplate.Style.SelectionBackColor;
                }
            }
        }
        /// <summary>
        /// Returns without changes when the config has no SerialInterface. Otherwise a selected,
        /// enabled row gets a COM port combobox and any other row gets a read-only text box, both
        /// showing PortName, and the state icon is set from whether the port exists.
        /// </summary>
        private void HandleComPortCell(ChildListRow row, Boolean isRowSelected)
        {
            SerialInterface serialPortIF = row.LeStdBusInfo.ComConfig.GetInterface<SerialInterface>();
            if (null == serialPortIF)
            {
                return;
            }

            Boolean isPortAvailable = true;
            // An empty or null PortName counts as available. For example, "COM7" when only COM1
            // and COM3 exist is unavailable.
            if (!String.IsNullOrEmpty(serialPortIF.PortName))
            {
                isPortAvailable = this.SerialPortNames.Contains<String>(serialPortIF.PortName);
            }

            // Toggle DeviceName Spaltenanzeige
            if (isRowSelected && row.Enabled)
            {
                DataGridViewComboBoxCell comboBoxCell = null;
                // An existing combobox is reused as is, so its items are not rebuilt from the
                // current port list.
                if (!(row.Cells[ColDeviceName] is DataGridViewComboBoxCell))
                {
                    // row is current selected row
                    comboBoxCell = new DataGridViewComboBoxCellExt();
                    comboBoxCell.Style = m_colInterface.CellTemplate.Style.Clone();

                    // Zellenwerte festschreiben
                    comboBoxCell.Items.AddRange(this.SerialPortNames);

                    // A missing port is appended so the current PortName is a valid item and the
                    // combobox can still show it.
                    if (!isPortAvailable)
                    {
                        comboBoxCell.Items.Add(serialPortIF.PortName);
                    }

                    // Cell zuweisen
                    row.Cells[ColDeviceName] = comboBoxCell;
                }
                else
                {
                    comboBoxCell = row.Cells[ColDeviceName] as DataGridViewComboBoxCell;
                }
                comboBoxCell.Value = serialPortIF.PortName;
                comboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                comboBoxCell.ReadOnly = false;
            }
            else
            {
                // Display mode, used when the row is not selected or is disabled: the port name is
                // shown as plain read-only text.
                DataGridViewTextBoxCell tbCell = null;
                // Cell should be textbox if row is not selected or Type is not serial
                if (!(row.Cells[ColDeviceName] is DataGridViewTextBoxCell))
                {
                    tbCell = new DataGridViewTextBoxCell();
                    tbCell.Style = m_colDeviceName.CellTemplate.Style.Clone();
                    row.Cells[ColDeviceName] = tbCell;
                }
                else
                {
                    tbCell = row.Cells[ColDeviceName] as DataGridViewTextBoxCell;
                }
                tbCell.ReadOnly = true;
                tbCell.Value = serialPortIF.PortName;
                if (isRowSelected)
                {
                    // Hintergrundfarbe Zelle bei Selektion auf blaugrau
                    tbCell.Style.SelectionBackColor = Konstanten.colorDataGridViewSelection;
                }
                else
                {
                    // Hintergrundfarbe Zelle bei Selektion auf weiß
                    tbCell.Style.SelectionBackColor = m_colDeviceName.CellTemplate.Style.SelectionBackColor;
                }
            }

            // This runs in both branches, so the missing-port warning also shows on unselected
            // rows.
            if (isPortAvailable)
            {
                m_colStateImage.ResetState(row);
            }
            else
            {
                // The localized "PortNotAvailable" text is formatted with the port name into the
                // icon's tooltip.
                String tooltip = String.Format(Resources.ResourceManager.GetString("PortNotAvailable", this.m_cultureSwitcher.Language), serialPortIF.PortName);
                m_colStateImage.SetState(row, StateImageColumn.eState.Invalid, tooltip);
            }
        }
        /// <summary>
        /// The scan button is visible only on the selected row and only when its interface is not
        /// Serial; the row's Enabled flag is not considered here.
        /// </summary>
        private void UpdateScanBtnCell(ChildListRow row, Boolean isRowSelected)
        {
            if (null == row)
            {
                return;
            }

            LeDataGridViewButtonCell scanBtnCell = row.Cells[ColDeviceScan] as LeDataGridViewButtonCell;
            // Toggle Devicescan Spaltenanzeige
            if (isRowSelected)
            {
                if (row.LeStdBusInfo.ComConfig.SelectedInterface != LeStdComConfig.eInterfaceList.Serial)
                {
                    scanBtnCell.Visible = true;
                }
                else
                {
                    // for serial IF no need to scan device
                    scanBtnCell.Visible = false;
                    // Hintergrundfarbe Zelle bei Selektion auf blaugrau
                    row.Cells[ColDeviceScan].Style.BackColor = Konstanten.colorDataGridViewSelection;
                }
            }
            else
            {
                scanBtnCell.Visible = false;
                // Hintergrundfarbe Zelle auf Panelfarbe
                row.Cells[ColDeviceScan].Style.BackColor = Konstanten.colorBackPanel;
            }
        }
        /// <summary>
        /// Clears the address, then shows the LAN IP address or BT address of the selected
        /// interface. Serial, or a selected interface with no matching entry, leaves the cell
        /// empty.
        /// </summary>
        private void UpdateAddressCell(ChildListRow row)
        {
            row.Cells[ColAddress].Value = String.Empty;

            switch (row.LeStdBusInfo.ComConfig.SelectedInterface)
            {
                case LeStdComConfig.eInterfaceList.LAN:
                    {
                        LANInterface lanIfSetting = row.LeStdBusInfo.ComConfig.GetInterface<LANInterface>();
                        if (null != lanIfSetting)
                        {
                            // Display IP address
                            row.Cells[ColAddress].Value = lanIfSetting.IPAddress;
                        }
                        break;
                    }
                case LeStdComConfig.eInterfaceList.BT:
                    {
                        BTInterface btIfSetting = row.LeStdBusInfo.ComConfig.GetInterface<BTInterface>();
                        if (null != btIfSetting)
                        {
                            row.Cells[ColAddress].Value = btIfSetting.Address;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// A non-selected row only stores the new flag; its cells pick it up when it is next
        /// selected or refreshed.
        /// </summary>
        public void SetRowEnabled(String childSystemTag, Boolean enabled)
        {
            ChildListRow row = GetRowBySystemTag(childSystemTag);
            if (null != row)
            {
                row.Enabled = enabled;

                // Update only if selected row is the visible one
                if (row == m_selRow && m_selRow.Index >= 0)
                {
                    this.UpdateInterfaceCell(row, true);
                    this.UpdateDeviceNameCell(row, true);
                    this.UpdateScanBtnCell(row, true);
                    this.SetDiscoveryEnabled(row);
                }
            }
        }

        /***********************************************************
         * handles selection changed events of data grid view
         * ********************************************************/
        protected override void OnSelectionChanged(EventArgs e)
        {
            // The base handler must run before the rows are restyled. The previous row is switched
            // to display mode while m_selRow still points to it, then m_selRow is replaced and the
            // new row is switched to edit mode.
            try
            {
                //NOTE:!!! 
                //  Reihenfolge ist wichtig!! 
                //  OnSelectionChanged() muss ausgeführt werden bevor die 
                //  Änderungen der Selektion implementiert werden.
                //
                base.OnSelectionChanged(e);

                // Only update when there is already a selected Row
                if (m_selRow != null && m_selRow.Index >= 0)
                {
                    // Alte Zeile, Spalteninhalt wie editiert konfigurieren
                    this.UpdateInterfaceCell(m_selRow, false);
                    this.UpdateDeviceNameCell(m_selRow, false);
                    this.UpdateScanBtnCell(m_selRow, false);
                }

                // Selektierte Zeile wird in Textbox angezeigt
                if (base.SelectedRows.Count > 0)
                {
                    // SelectedRows[0] becomes the tracked row; a row that is not a ChildListRow
                    // yields null and skips the edit setup.
                    m_selRow = base.SelectedRows[0] as ChildListRow;
                }
                else
                {
                    m_selRow = null;
                }

                // Update only when there is a selected Row
                if (m_selRow != null && m_selRow.Index >= 0)
                {
                    // Neue Zeile, Spalteninhalt , für Editiervorgang konfigurieren
                    this.UpdateInterfaceCell(m_selRow, true);
                    this.UpdateDeviceNameCell(m_selRow, true);
                    this.UpdateScanBtnCell(m_selRow, true);
                    this.SetDiscoveryEnabled(m_selRow);
                }
            }
            catch(Exception ex)
            {
                if (this.m_logger != null)
                {
                    this.m_logger.Error("Exception in DtmList:OnSelectionChanged", ex);
                }
            }
        }

        /// <summary>
        /// The grid reuses editing controls between cells, so each handler is removed before being
        /// added. A combobox is wired to exactly one of the interface or port handlers, never both,
        /// and never twice.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboBoxEditingControl comboboxCtrl = null;
            DataGridViewTextBoxEditingControl textboxCtrl = null;

            // Combobox
            if ((comboboxCtrl = e.Control as DataGridViewComboBoxEditingControl) != null)
            {
                // Cells are drawn in the panel colour, so the active editor is switched to white.
                e.CellStyle.BackColor = Color.White;
                switch (this.CurrentCell.OwningColumn.Name)
                {
                    case ColInterface:
                        {
                            comboboxCtrl.SelectionChangeCommitted -= Interface_SelectionChangeCommited;
                            comboboxCtrl.SelectionChangeCommitted -= PortName_SelectionChangeCommited;
                            comboboxCtrl.SelectionChangeCommitted += Interface_SelectionChangeCommited;
                            break;
                        }
                    case ColDeviceName:
                        {
                            comboboxCtrl.SelectionChangeCommitted -= PortName_SelectionChangeCommited;
                            comboboxCtrl.SelectionChangeCommitted -= Interface_SelectionChangeCommited;
                            comboboxCtrl.SelectionChangeCommitted += PortName_SelectionChangeCommited;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            else if ((textboxCtrl = e.Control as DataGridViewTextBoxEditingControl) != null)
            {
                e.CellStyle.BackColor = Color.White;

                // Only the device name column is an editable text column, so these handlers act
                // only on device name edits.
                textboxCtrl.CausesValidation = true;
                textboxCtrl.Validated -= DeviceName_TextValidated;
                textboxCtrl.Validated += DeviceName_TextValidated;
                textboxCtrl.PreviewKeyDown -= DeviceName_PreviewKeyDown;
                textboxCtrl.PreviewKeyDown += DeviceName_PreviewKeyDown;
            }
        }

        /// <summary>
        /// Stores the chosen COM port in the selected row's SerialInterface and pushes the bus info
        /// to the child handler. A null choice, an unchanged port or a missing serial interface
        /// changes nothing.
        /// </summary>
        public void PortName_SelectionChangeCommited(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl comboEditingControl = sender as DataGridViewComboBoxEditingControl;
            if (null == this.SelectedRow || null == comboEditingControl)
            {
                return;
            }

            String hostName = comboEditingControl.SelectedItem as String;
            SerialInterface serialPortIF = this.SelectedRow.LeStdBusInfo.ComConfig.GetInterface<SerialInterface>();
            if (null == serialPortIF || null == hostName || hostName.Equals(serialPortIF.PortName))
            {
                // do nothing interface changed or no selection
                return;
            }

            serialPortIF.PortName = hostName;
            m_childHandler.SetChildData(this.SelectedRow.SystemTag, this.SelectedRow.LeStdBusInfo);
        }
        public void Interface_SelectionChangeCommited(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl comboEditingControl = sender as DataGridViewComboBoxEditingControl;
            if (null == this.SelectedRow || null == comboEditingControl)
            {
                return;
            }

            // SelectedItem is one of the ComboBoxItem entries from FillInterfaceSelection, and
            // Content holds its enum value.
            LeStdComConfig.eInterfaceList selectedIf = ((ComboBoxItem<LeStdComConfig.eInterfaceList>)comboEditingControl.SelectedItem).Content;
            if (this.SelectedRow.LeStdBusInfo.ComConfig.SelectedInterface == selectedIf)
            {
                // do nothing interface not changed
                return;
            }

            // NOTE: set it only here!!!
            //       otherwise selection changed event will be fired always when clicking at combobox 
            this.SelectedRow.LeStdBusInfo.ComConfig.SelectedInterface = selectedIf;
            // The bus info is pushed first, then the device name, scan button, discovery flag and
            // address are redone for the new interface. Address shows the new interface's stored
            // address or nothing.
            m_childHandler.SetChildData(this.SelectedRow.SystemTag, this.SelectedRow.LeStdBusInfo);

            // Activate correct device name cell view
            UpdateDeviceNameCell(this.SelectedRow, true);
            // Activate scan button if enabled
            this.UpdateScanBtnCell(this.SelectedRow, true);
            // Set isolation scan enabled 
            this.SetDiscoveryEnabled(this.SelectedRow);

            // no information about device here, so just clear address 
            this.UpdateAddressCell(this.SelectedRow);
        }

        /// <summary>
        /// Return moves the current cell to the scan button cell in the same row, which ends the
        /// device name edit and so triggers validation.
        /// </summary>
        public void DeviceName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // focus per return to scan button cell
                this.CurrentCell = this[ColDeviceScan, this.CurrentCell.OwningRow.Index];
            }
        }
        /// <summary>
        /// A changed device name clears the description and, when present, the LAN and BT
        /// addresses, and switches LAN to DHCP. The bus info is then pushed and the row refreshed.
        /// When DevName is null or empty, even an empty text counts as a change: null plus "" still
        /// clears everything.
        /// </summary>
        public void DeviceName_TextValidated(object sender, EventArgs e)
        {
            DataGridViewTextBoxEditingControl tb = sender as DataGridViewTextBoxEditingControl;
            if (null == this.SelectedRow || null == tb)
            {
                // there is no change
                return;
            }

            // NOTE: Set it only here
            //       Event leads to into Cell_Leave
            if (!String.IsNullOrEmpty(this.SelectedRow.LeStdBusInfo.ComConfig.DevName) &&
                 this.SelectedRow.LeStdBusInfo.ComConfig.DevName.Equals(tb.Text))
            {
                // old and new value are identical
                return;
            }

            this.SelectedRow.LeStdBusInfo.ComConfig.DevName = tb.Text;
            // should be single updated by device
            this.SelectedRow.LeStdBusInfo.ComConfig.DevDescription = String.Empty;

            //*** EIP STUFF for Leduino Scanner device***
            LANInterface lanIF = this.SelectedRow.LeStdBusInfo.ComConfig.GetInterface<LANInterface>();
            if (null != lanIF)
            {
                lanIF.DHCP = true;

                // should be single updated by device
                lanIF.LocalEndPoint = String.Empty;
                lanIF.IPAddress = String.Empty;
                lanIF.MACAddress = String.Empty;
                lanIF.StaticIPAddress = String.Empty;
            }

            //*** BT STUFF for Leduino Scanner device***
            BTInterface btIF = this.SelectedRow.LeStdBusInfo.ComConfig.GetInterface<BTInterface>();
            if (null != btIF)
            {
                btIF.Address = String.Empty;
            }

            // The child handler gets the bus info before RefreshRow, so the pushed data already
            // has the cleared fields.
            m_childHandler.SetChildData(this.SelectedRow.SystemTag, this.SelectedRow.LeStdBusInfo);

            RefreshRow(this.SelectedRow);
        }
        /***********************************************************
         * removes a rwo of the list
         * ********************************************************/
        public void RemoveRow(String childSystemTag)
        {
            ChildListRow row = GetRowBySystemTag(childSystemTag);
            if (null != row)
            {
                Rows.Remove(row);
                // The state column may need to hide after its row with a state is gone.
                m_colStateImage.HandleVisibility();

                // no rows, activate discovery
                if(Rows.Count <= 0){
                    // With no rows left, nothing is selected to disable discovery, so it is
                    // switched back on.
                    DiscoveryEnabled = true;
                }
            }
        }
        /***********************************************************
         * returns the row with the specified systemTag
         * ********************************************************/
        public ChildListRow GetRowBySystemTag(String childSystemTag)
        {
            // Linear scan that returns the first row whose SystemTag equals the argument exactly
            // (ordinal, case-sensitive). A null argument matches nothing and returns null.
            ChildListRow row = null;
            for (int rowIdx = 0; rowIdx < Rows.Count; rowIdx++)
            {
                row = Rows[rowIdx] as ChildListRow;
                if (null != row && row.SystemTag.Equals(childSystemTag))
                {
                    return row;
                }
            }
            return null;
        }
        /***********************************************************
         * Methode Scan_ContentClick
         * Öffnet einen Dialog zum Scannen nach onlinefähigen Geräten.
         * ********************************************************/
        public void Scan_ContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // determine content click in Devicescan column
            ShowScanDeviceDlg(Rows[e.RowIndex] as ChildListRow);
        }
        /// <summary>
        /// scan button clicked
        /// </summary>
        public void ScanButton_Click(Object sender, EventArgs e)
        {
            // m_selRow may be null, in which case the dialog opens with accepting disabled and no
            // bus info.
            ShowScanDeviceDlg(this.m_selRow);
        }

        /// <summary>
        /// shows dialog to scan for device and assign it to this child dtm
        /// </summary>
        public void ShowScanDeviceDlg(ChildListRow row)
        {
            // The dialog is created once, with the options panel collapsed and DeviceSelected
            // subscribed a single time, and then reused for every later scan.
            if (null == this.m_scanDeviceDlg)
            {
                this.m_scanDeviceDlg = new ScanDeviceDlg(this.m_lookup);

                // do not show any options, simple search only
                this.m_scanDeviceDlg.ScanDeviceCtrl.DiscoveryOptions.CGbOptions.Collapsed = true;
                this.m_scanDeviceDlg.ScanDeviceCtrl.DeviceSelected += this.OnDeviceScanned;
            }

            if (row != null)
            {
                this.m_scanDeviceDlg.EnableAccept = row.Enabled;
                this.m_scanDeviceDlg.LeStdBusInfo = row.LeStdBusInfo;
                // The interface cell holds the config enum; its name is parsed case-insensitively
                // into the discovery enum, so "LAN" selects LAN. Both enums must keep matching
                // names.
                this.m_scanDeviceDlg.ScanDeviceCtrl.DiscoveryOptions.SelInterface = (eInterfaceList)(Enum.Parse(typeof(eInterfaceList), row.Cells[ColInterface].Value.ToString(), true));
            }
            else
            {
                //  parent is not in online data mode
                this.m_scanDeviceDlg.EnableAccept = false;
                this.m_scanDeviceDlg.LeStdBusInfo = null;
            }

            // The search starts automatically only when the scan control reports its auto-start
            // condition; otherwise the user starts it.
            if (this.m_scanDeviceDlg.ScanDeviceCtrl.CheckAutoStartCondition())
            {
                this.m_scanDeviceDlg.ScanDeviceCtrl.StartSearch();
            }

            // Modal: this call returns only when the dialog closes.
            this.m_scanDeviceDlg.ShowDialog(this);
        }

        /// <summary>
        /// Selection events may arrive on another thread, so the row refresh is marshalled to the
        /// UI thread with Invoke. The child data push after it runs on the caller's thread.
        /// </summary>
        public void OnDeviceScanned(object sender, EventArgs e)
        {
            Action onDeviceScanned = delegate()
            {
                RefreshRow(this.SelectedRow);
            };
            if (this.InvokeRequired)
            {
                Invoke(onDeviceScanned);
            }
            else
            {
                onDeviceScanned.Invoke();
            }

            this.m_childHandler.SetChildData(this.SelectedRow.SystemTag, this.SelectedRow.LeStdBusInfo);
        }

        /// <summary>
        /// Because this handler is attached, the grid does not show its default data error dialog;
        /// the column, row and error context are only logged as a warning.
        /// </summary>
        private void DGV_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (this.m_logger != null)
            {
                this.m_logger.WarnFormat("Spalte: {0} Zeile: {1} Fehler: {2}", e.ColumnIndex, e.RowIndex, e.Context.ToString());
            }
        }

        /***********************************************************
         * Methode InitializeComponent
         * Generierung der Datagridview, Festlegung der Spaltenlayouts.
         * Klasse ist damit eine exakte Programmerweiterung der Datagridview.
         * ********************************************************/
        private void InitializeComponent()
        {
	        // 
	        // Datagridview Eigenschaftseinstellungen
	        //
	        BorderStyle = BorderStyle.None;
	        Dock = DockStyle.Fill;
	        this.BackgroundColor = Konstanten.colorBackPanel;     
	        this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
	        AllowUserToResizeRows = false;// Zeilenhöhe kann durch User nicht geändert werden.
	        EditMode = DataGridViewEditMode.EditOnEnter;	// Nur aktuelle Zelle in Editiermodus versetzen kein ganzen Zeile für alle Tabellenzellen editiermöglich machen.
	        RowHeadersVisible = false;						// Zeilenheader in der Tabelle nicht darstellen.
            ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable; // Clipboard darf nicht kopiert werden ALT+C
            this.DataError += DGV_DataError;            
	        try
	        {
	            SuspendLayout();
	
	            //***********************************************************
	            // Anlegen des Zeilenheader in der Datagridview
	            //
		        m_colDTMName = new DataGridViewTextBoxColumn
		        {
			        Name = ColDtmName,
			        HeaderText = Resources.DtmName,
			        AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
			        ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
		        };
		        Columns.Add(m_colDTMName);
	
		        //***********************************************************
		        // Anzeige des Interfaces
		        //
				m_colInterface = new DataGridViewComboBoxColumn
				{
					Name = ColInterface,
					HeaderText = Resources.Interface,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
					ReadOnly = false,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
					DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing,
                    DisplayStyleForCurrentCellOnly = false,
				};
                // Define the correct celltemplate with the right ValueMember to can revert a value to deprecated selection
                DataGridViewComboBoxCell cbCell = new DataGridViewComboBoxCellExt
                {
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing,
                    Value = null,
                    DataSource = null,
                    ValueType = typeof(ComboBoxItem<LeStdComConfig.eInterfaceList>),
                    DisplayMember = "DisplayMember",
                    ValueMember = "Content",
                };
				m_colInterface.CellTemplate = cbCell;
				Columns.Add(m_colInterface);
	
		        //***********************************************************
		        // Anzeige State Icons
		        //
				m_colStateImage = new StateImageColumn
		        {
			        Name = ColStateImage,
                    // default visible false due to no state to show 
                    Visible = false,
		        };
		        Columns.Add(m_colStateImage);

		        //***********************************************************
		        // Anzeige Serienstring oder MAC Adresse 
		        //
				m_colDeviceName = new DataGridViewTextBoxColumn
				{
					Name = ColDeviceName,
					HeaderText = Resources.DeviceName,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
					ReadOnly = false,
				};
                // Initialize earlier than DataGridViewComboBoxCell at BT implementation.
                // DataGridViewComboBoxCell will not initialize if no values assigned.
                this.m_colDeviceName.CellTemplate.Style.SelectionBackColor = Color.White;
                this.m_colDeviceName.CellTemplate.Style.BackColor = Konstanten.colorBackPanel;
                this.m_colDeviceName.CellTemplate.Style.SelectionForeColor = Color.Black;
				this.m_colDeviceName.SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns.Add(m_colDeviceName);

                //***********************************************************
                // Anzeige Device Scan Button
                //
                m_colDeviceScan = new DataGridViewButtonColumn
                {
                    Name = ColDeviceScan,
                    HeaderText = Resources.DeviceScan,
                    Text = Resources.DeviceScan,
                    UseColumnTextForButtonValue = true,
                };

                // replace DataGridViewButtonCell with Styled button cell
                // within current row
                LeDataGridViewButtonCell leDgvButtonCell = new LeDataGridViewButtonCell()
                {
                    Visible = false,
                    UseColumnTextForButtonValue = true,
                    Image = Resources.scan16
                };
                leDgvButtonCell.ContentClick += Scan_ContentClick;

                m_colDeviceScan.CellTemplate = leDgvButtonCell;
                m_colDeviceScan.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                m_colDeviceScan.SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns.Add(m_colDeviceScan);

                //***********************************************************
                // Anzeige Familienname des devices
                //
				m_colDevFamily = new DataGridViewTextBoxColumn
				{
					Name = ColDevFamily,
					HeaderText = Resources.DevFamily,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    ReadOnly = true,
					SortMode = DataGridViewColumnSortMode.NotSortable,
				};
				Columns.Add(m_colDevFamily);

		        //***********************************************************
		        // Anzeige Typbezeichnung
		        //
				m_colDevType = new DataGridViewTextBoxColumn
				{
					Name = ColDevType,
					HeaderText = Resources.DevType,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    ReadOnly = true,
					SortMode = DataGridViewColumnSortMode.NotSortable,
				};
				Columns.Add(m_colDevType);

                //***********************************************************
                // Anzeige device address (IP or Transport Address)
                //
                this.m_colAddress = new DataGridViewTextBoxColumn 
                {
                    Name = ColAddress,
                    HeaderText = Resources.Address,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                };
                Columns.Add(m_colAddress);

                //***********************************************************
                // Anzeige Description 
                //
                this.m_colDeviceDesc = new DataGridViewTextBoxColumn 
                {
                    Name = ColDescription,
                    HeaderText = Resources.Description,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                };
                Columns.Add(m_colDeviceDesc);

	            ResumeLayout(false);
	            PerformLayout();
	
	        }
	        catch(Exception e)
	        {
	            if(this.m_logger != null)
	            {
	                this.m_logger.Error("Exception in DtmList InitializeComponent()", e);
	            }
	        }
        }
    }
}
