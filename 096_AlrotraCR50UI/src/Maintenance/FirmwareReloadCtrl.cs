using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Telnelin.Common;
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.TransactionService;

using Alrotra.CR50.FirmwareReload;
using Alrotra.FDT.CR50DTM;
using Alrotra.StdProtocol.BusInformation;

using Ixmerix.UIControlLibrary;

using log4net;

namespace Alrotra.CR50UI.Maintenance
{
  /// <summary>
  /// A maintenance control used to reload the firmware of a device
  /// via a serial port.
  /// </summary>
  public class FirmwareReloadCtrl : DtmAppContentBase
  {
    #region Private members

    /// <summary>
    /// Tool strip service obtained from Telnelin Service.
    /// </summary>
    private Telnelin.Services.Lookup lookupService;
    private Ixmerix.UIControlLibrary.LeToolStrip toolStripService;
    private ToolStripItemList toolStripItems;
    private ILog loggingService;
    private EventClient eventClient;
    private CR50BusInfoService busInfoService;

    private IReloadService reloadService;
    private InitProgressCallback onInitProgress;
    private UpdateProgressCallback onUpdateProgress;
    private StatusMessageCallback onNewStatusMessage;
    private ReloadFinishedCallback onReloadFinished;
    private FileInfoCallback onFileInfo;

    /// <summary>
    /// Name of the firmware file used for the reload.
    /// </summary>
    private string reloadFileName = string.Empty;

    #endregion // Private members

    #region Constructor

    /// <summary>
    /// With a null lookup, the tool strip, logger, event client and bus info service stay null. The
    /// reload service is still created and the combo box keeps the first port.
    /// </summary>
    public FirmwareReloadCtrl(Telnelin.Services.Lookup lookup)
      : base(lookup)
    {
      this.lookupService = lookup;

      if (this.lookupService != null)
      {
        this.toolStripService = lookupService.LookFor<Ixmerix.UIControlLibrary.LeToolStrip>();

        ILogService logService = lookupService.LookFor<ILogService>();
        this.loggingService = logService.GetLogger(this.GetType().Name);

        this.eventClient = lookup.LookFor<EventClient>();

        this.busInfoService = lookup.LookFor<CR50BusInfoService>();
      }

      this.reloadService = new ReloadService();

      // Init reload service callbacks.
      this.reloadService.SetInitProgressCallback(this.CallbackInitProgressBar);
      this.reloadService.SetUpdateProgressCallback(this.CallbackUpdateProgressBar);
      this.reloadService.SetStatusMessageCallback(this.CallbackUpdateStatusText);
      this.reloadService.SetFinishedCallback(this.CallbackReloadFinished);
      this.reloadService.SetFileInfoCallback(this.CallbackFileInfo);

      // Control.Invoke needs delegate instances, so the UI-side handlers are wrapped once here and
      // reused by every Callback method.
      this.onInitProgress = this.InitProgressBar;
      this.onUpdateProgress = this.UpdateProgressBar;
      this.onNewStatusMessage = this.UpdateStatusText;
      this.onReloadFinished = this.ReloadFinished;
      this.onFileInfo = this.FileInfoUpdate;

      // Initialize all controls.
      this.InitializeComponent();

      // Init info table.
      this.InitInfoTable();

      // Initialize the port selection combo box.
      this.InitComPortSelection();
    }

    #endregion // Constructor

    #region Overrides

    /// <summary>
    /// Event handler called when connection status
    /// for the Device DTM has changed.
    /// </summary>
    /// <param name="e">The connection status.</param>
    protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
    {
      this.SetEnabled(e.Connected);
    }

    protected override void OnParentChanged(EventArgs e)
    {
      // The UI is reset on every parent change, both when the control is shown and when it is
      // removed.
      base.OnParentChanged(e);

      // reset firmware reload UI.
      this.ClearButton_Click(null, null);

      if (this.Parent != null)
      {
        // m_parentAppPanel comes from the base class and may be null, in which case its action
        // area is left as it is.
        if (this.m_parentAppPanel != null)
        {
          // Firmware reload should not offer any parameter set management
          m_parentAppPanel.ActionArea.Hide();
        }

        // Adding the tool buttons to the visible tool strip.
        if (this.toolStripItems != null)
        {
          this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
        }
      }
      else
      {
        #region Terminate reload process when navigating to another maintenance submenu.

        // Leaving the screen ends any running reload. A failure is shown to the user rather than
        // thrown out of OnParentChanged.
        try
        {
          this.reloadService.TerminateReloadProcess();
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message.ToString(), "Exception caught when Terminating Reload Process");
        }

        #endregion // Terminate reload process when navigating to another maintenance submenu.
      }
    }

    #endregion // Overrides

    #region GUI based methods

    /// <summary>
    /// The file info will be generated with three entries which will be prewritten with empty characters.
    /// When reloading a file and reading its entries the datagridview content will be updated accordinly to the 
    /// order -> Line1: Series, Line2: Version, Line3: Date.
    /// </summary>
    private void InitInfoTable()
    {
      // The row order must match the fixed indices in FileInfoUpdate: 0 Series, 1 Version, 2 Date.
      string[] rowHeader = new string[] { "Series", "Version", "Date" };

      for (int i = 0; i < rowHeader.Length; i++)
      {
        var row = new DataGridViewRow();
        row.CreateCells(this.fileInfoGridView);
        row.HeaderCell = new DataGridViewRowHeaderCell();
        row.HeaderCell.Value = rowHeader[i];
        row.Cells[0].Value = string.Empty;
        this.fileInfoGridView.Rows.Add(row);
      }
    }

    /// <summary>
    /// Initialize the ports in the combo box for the available com ports.
    /// </summary>
    private void InitComPortSelection()
    {
      this.comPortSelectComboBox.Items.Clear();

      var portNameDict = new Dictionary<int, string>();
      var otherPortNames = new List<string>();

      foreach (string portName in SerialPort.GetPortNames())
      {
        // Each port is keyed by the first run of digits in its name. A name without a usable
        // number, or whose number is already taken, is listed after the numbered ports. A name
        // reported twice is listed once.
        var match = Regex.Match(portName, @"\d+");
        int portNumber;
        if (match.Success && int.TryParse(match.Value, out portNumber) && !portNameDict.ContainsKey(portNumber))
        {
          portNameDict.Add(portNumber, portName);
        }
        else if (!portNameDict.ContainsValue(portName) && !otherPortNames.Contains(portName))
        {
          otherPortNames.Add(portName);
        }
      }

      // Ports are ordered by number, not by name, so COM2 comes before COM10, which plain string
      // order would reverse.
      var keyList = portNameDict.Keys.ToList();
      keyList.Sort();

      // With no ports found the combo box stays empty, so SelectedItem is null when it is later
      // passed to the reload service.
      if (keyList.Any() || otherPortNames.Any())
      {
        foreach (var item in keyList)
        {
          this.comPortSelectComboBox.Items.Add(portNameDict[item]);
        }
        this.comPortSelectComboBox.Items.AddRange(otherPortNames.ToArray());

        // The first port is selected as a default in case the configured port below is not
        // applied.
        this.comPortSelectComboBox.SelectedIndex = 0;

        // Use the current CR50 DTM configuration to initialise the combo box.
        if (this.busInfoService != null)
        {
          var initialIterface = busInfoService.LeStdComConfig.GetInterface<SerialInterface>();

          // If reading the configured port throws, the selection is cleared instead of failing the
          // constructor. This also drops the default chosen above.
          try
          {
            this.comPortSelectComboBox.SelectedItem =
              initialIterface.PortName;
          }
          catch (Exception)
          {
            this.comPortSelectComboBox.SelectedItem = null;
          }
        }
      }
    }

    /// <summary>
    /// Method for turning on/off device buttons that should not be available
    /// for the user when a connection to device is not established.
    /// </summary>
    /// <param name="enabled">The value of the Enabled property.</param>
    private void SetEnabled(bool enabled)
    {
    }


    /// <summary>
    /// Opens a file dialog for choosing a file used for the firmware reload.
    /// </summary>
    /// <param name="sender">
    /// The sender of the event.
    /// </param>
    /// <param name="e">
    /// An <see cref="EventArgs"/> that contains the event data for button click event.
    /// </param>
    private void SearchFileButton_Click(object sender, EventArgs e)
    {
      // Only .mxn files are offered in the dialog.
      this.openReloadFileDialog.Filter = "FW File (*.mxn)|*.mxn";
      this.openReloadFileDialog.FilterIndex = 0;

      if (this.openReloadFileDialog.ShowDialog() == DialogResult.OK)
      {
        this.reloadFileName = this.openReloadFileDialog.FileName;

        this.reloadFileInput.Text = this.reloadFileName;

        // The file is checked against the port selected at this moment. The start button is only
        // enabled here when this succeeds.
        bool reloadInitialized = this.reloadService.InitializeReload(
          this.reloadFileName, (string)this.comPortSelectComboBox.SelectedItem);

        if (reloadInitialized)
        {
          // Enable Reload Button
          this.startReloadButton.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Event Handler for mouse click event of the locator file input textbox.
    /// </summary>
    /// <param name="sender">
    /// The sender of the event.
    /// </param>
    /// <param name="e">
    /// Mouse Event arguments.
    /// </param>
    private void ReloadFileInput_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Open file dialog on double click of the input field
      SearchFileButton_Click(sender, null);
    }

    /// <summary>
    /// Stops communication with a sensor device and starts reloading the firmware.
    /// </summary>
    /// <param name="sender">
    /// The sender of the event.
    /// </param>
    /// <param name="e">
    /// An <see cref="EventArgs"/> that contains the event data for button click event.
    /// </param>
    private void StartReloadButton_Click(object sender, EventArgs e)
    {
      // The DTM's device communication is marked not busy, prepared and released, in that order,
      // before the reload starts. It stays released even if StartReloadProcess returns false.
      dtmMANAGERWrapper.CdmDTMBase communicationService =
        this.lookupService.LookFor<dtmMANAGERWrapper.CdmDTMBase>();

      // disconnect from device
      communicationService.SetBusy(false);

      // Prepare releasing the communication.
      communicationService._PrepareToReleaseCommunication();

      // When the DTM session terminates, release the communication connection to the field device.
      communicationService._ReleaseCommunication();

      // Save the port name to the service. The port name may differ from the initialisation due to user selection.
      this.reloadService.PortName = (string)this.comPortSelectComboBox.SelectedItem;

      // Start firmare reload.
      bool reloadStarted = this.reloadService.StartReloadProcess();

      // While a reload runs all inputs are locked. Only ReloadFinished unlocks them again.
      if (reloadStarted)
      {
        this.reloadFileInput.Enabled = false;
        this.searchFileButton.Enabled = false;
        this.startReloadButton.Enabled = false;
        this.clearButton.Enabled = false;
      }
    }

    /// <summary>
    /// Clears all selection fields which are set by the user and resets the process dialog.
    /// </summary>
    /// <param name="sender">
    /// The sender of the event.
    /// </param>
    /// <param name="e">
    /// An <see cref="EventArgs"/> that contains the event data for button click event.
    /// </param>
    private void ClearButton_Click(object sender, EventArgs e)
    {
      // reset selection
      this.reloadFileInput.Text = string.Empty;

      // clear progress
      this.reloadProgressBar.Value = 0;
      // Maximum is restored to 100 because InitProgressBar and UpdateProgressBar may have changed
      // it. Value is set to 0 first, so it always stays in range.
      this.reloadProgressBar.Maximum = 100;
      this.statusTextBox.Text = string.Empty;

      // disable start operation button
      this.startReloadButton.Enabled = false;

      // clear file info table.
      this.FileInfoUpdate(string.Empty, string.Empty, string.Empty);
    }
    #endregion // GUI based methods

    #region Firmware Reload Callback methods
    /// <summary>
    /// Invokes the callback for initializing progressbar with a start and end value.
    /// </summary>
    /// <param name="startValue">
    /// Value where progressbar should start.
    /// </param>
    /// <param name="endValue">
    /// Value where progressbar should show full.
    /// </param>
    private void CallbackInitProgressBar(int startValue, int endValue)
    {
      // Invokes a new process to update control.
      this.Invoke(this.onInitProgress, startValue, endValue);
    }

    /// <summary>
    /// Invokes the callback for updating the progressbar with the new current value.
    /// </summary>
    /// <param name="currentValue">
    /// Value which determines the current progressbar state.
    /// </param>
    private void CallbackUpdateProgressBar(int currentValue)
    {
      // Invokes a new process to update control.
      this.Invoke(this.onUpdateProgress, currentValue);
    }

    /// <summary>
    /// Invokes the callback for updating textfield with status messages.
    /// </summary>
    /// <param name="statusText">
    /// Status message.
    /// </param>
    private void CallbackUpdateStatusText(string statusText)
    {
      // Invokes a new process to update control.
      this.Invoke(this.onNewStatusMessage, statusText);
    }

    /// <summary>
    /// Reload finished callback.
    /// </summary>
    private void CallbackReloadFinished(int status)
    {
      // Invokes a new process to update control.
      this.Invoke(this.onReloadFinished, status);
    }

    /// <summary>
    /// The Callback methods are handed to the reload service and may be called off the UI thread.
    /// Control.Invoke runs the matching update method on the control's thread and waits for it to
    /// finish.
    /// </summary>
    private void CallbackFileInfo(string series, string version, string date)
    {
      // Invokes a new process to update control.
      this.Invoke(this.onFileInfo, series, version, date);
    }
    #endregion // Firmware Reload Callback methods

    #region Firmware Reload update methods

    /// <summary>
    /// Initialize the progressbar with a start and end value.
    /// </summary>
    /// <param name="startValue">
    /// Value where progressbar should start.
    /// </param>
    /// <param name="endValue">
    /// Value where progressbar should show full.
    /// </param>
    private void InitProgressBar(int startValue, int endValue)
    {
      this.reloadProgressBar.Value = startValue;
      // Maximum never falls below the start value. For example, start 50 and end 10 give a Maximum
      // of 50 instead of 10.
      this.reloadProgressBar.Maximum = Math.Max(startValue, endValue); // fail save
    }

    /// <summary>
    /// Updates the progress bar with a new value.
    /// </summary>
    /// <param name="currentValue">
    /// Value which determines the current progressbar state.
    /// </param>
    private void UpdateProgressBar(int currentValue)
    {
      // A value above Maximum would make ProgressBar throw, so Maximum is raised to it. For
      // example, Maximum 100 and value 120 give Maximum 120 and a full bar. Only overshoot is
      // handled here.
      if (currentValue > this.reloadProgressBar.Maximum)
      {
        this.reloadProgressBar.Maximum = currentValue;
      }

      this.reloadProgressBar.Value = currentValue;
    }

    /// <summary>
    /// Updates the status text field with a new message
    /// </summary>
    /// <param name="statusText">
    /// Status message.
    /// </param>
    private void UpdateStatusText(string statusText)
    {
      this.statusTextBox.Text = statusText;
    }

    /// <summary>
    /// Do necessary control updates when reload has been finished.
    /// </summary>
    /// <param name="status">
    /// Reload finished indicator.
    /// </param>
    private void ReloadFinished(int status)
    {
      // The status value is not used. The start button stays disabled, so a new reload needs a new
      // file selection, which calls InitializeReload again.
      this.reloadFileInput.Enabled = true;
      this.searchFileButton.Enabled = true;
      this.clearButton.Enabled = true;
    }

    /// <summary>
    /// Update the file info table in the control.
    /// </summary>
    /// <param name="series">
    /// Series of the loaded file or empty string if no file was loaded.
    /// </param>
    /// <param name="version">
    /// Version of the loaded file or empty string if no file was loaded.
    /// </param>
    /// <param name="date">
    /// Date of the loaded file or empty string if no file was loaded.
    /// </param>
    private void FileInfoUpdate(string series, string version, string date)
    {
      // Rows 0 to 2 must already exist, so this depends on InitInfoTable having run in the
      // constructor.
      this.fileInfoGridView.Rows[0].Cells[0].Value = series;
      this.fileInfoGridView.Rows[1].Cells[0].Value = version;
      this.fileInfoGridView.Rows[2].Cells[0].Value = date;
    }
    #endregion // Firmware Reload update methods

    #region Component Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Ixmerix.UIControlLibrary.LeGroupBox firmwareReloadGroupBox;
    private System.Windows.Forms.TextBox reloadFileInput;
    private System.Windows.Forms.Button searchFileButton;
    private System.Windows.Forms.Label reloadFileLabel;
    private System.Windows.Forms.OpenFileDialog openReloadFileDialog;
    private System.Windows.Forms.Label reloadProgressLabel;
    private System.Windows.Forms.ProgressBar reloadProgressBar;
    private System.Windows.Forms.Button startReloadButton;
    private System.Windows.Forms.GroupBox reloadOptionsGroupBox;
    private System.Windows.Forms.GroupBox reloadStateGroupBox;
    private System.Windows.Forms.TextBox statusTextBox;
    private System.Windows.Forms.Label reloadActionLabel;
    private System.Windows.Forms.GroupBox buttonsGroupBox;
    private System.Windows.Forms.Button clearButton;
    private System.Windows.Forms.GroupBox fileInfoGroupBox;
    private System.Windows.Forms.DataGridView fileInfoGridView;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileInfo;
    private System.Windows.Forms.DataGridViewTextBoxColumn fillColumn;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comPortSelectComboBox;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
      this.firmwareReloadGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
      this.reloadOptionsGroupBox = new System.Windows.Forms.GroupBox();
      this.reloadFileLabel = new System.Windows.Forms.Label();
      this.reloadFileInput = new System.Windows.Forms.TextBox();
      this.searchFileButton = new System.Windows.Forms.Button();
      this.fileInfoGroupBox = new System.Windows.Forms.GroupBox();
      this.fileInfoGridView = new System.Windows.Forms.DataGridView();
      this.reloadStateGroupBox = new System.Windows.Forms.GroupBox();
      this.statusTextBox = new System.Windows.Forms.TextBox();
      this.reloadActionLabel = new System.Windows.Forms.Label();
      this.reloadProgressBar = new System.Windows.Forms.ProgressBar();
      this.reloadProgressLabel = new System.Windows.Forms.Label();
      this.buttonsGroupBox = new System.Windows.Forms.GroupBox();
      this.clearButton = new System.Windows.Forms.Button();
      this.startReloadButton = new System.Windows.Forms.Button();
      this.openReloadFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.ColumnFileInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fillColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.label1 = new System.Windows.Forms.Label();
      this.comPortSelectComboBox = new System.Windows.Forms.ComboBox();
      this.firmwareReloadGroupBox.SuspendLayout();
      this.reloadOptionsGroupBox.SuspendLayout();
      this.fileInfoGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fileInfoGridView)).BeginInit();
      this.reloadStateGroupBox.SuspendLayout();
      this.buttonsGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // firmwareReloadGroupBox
      // 

      this.firmwareReloadGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.firmwareReloadGroupBox.Controls.Add(this.reloadOptionsGroupBox);
      this.firmwareReloadGroupBox.Controls.Add(this.fileInfoGroupBox);
      this.firmwareReloadGroupBox.Controls.Add(this.reloadStateGroupBox);
      this.firmwareReloadGroupBox.Controls.Add(this.buttonsGroupBox);
      this.firmwareReloadGroupBox.Location = new System.Drawing.Point(10, 10);
      this.firmwareReloadGroupBox.Name = "firmwareReloadGroupBox";
      this.firmwareReloadGroupBox.Padding = new System.Windows.Forms.Padding(2);
      this.firmwareReloadGroupBox.Size = new System.Drawing.Size(620, 389);
      this.firmwareReloadGroupBox.TabIndex = 1;
      this.firmwareReloadGroupBox.Text = "Firmware Reload";
      // 
      // reloadOptionsGroupBox
      // 
      this.reloadOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.reloadOptionsGroupBox.Controls.Add(this.comPortSelectComboBox);
      this.reloadOptionsGroupBox.Controls.Add(this.label1);
      this.reloadOptionsGroupBox.Controls.Add(this.reloadFileLabel);
      this.reloadOptionsGroupBox.Controls.Add(this.reloadFileInput);
      this.reloadOptionsGroupBox.Controls.Add(this.searchFileButton);
      this.reloadOptionsGroupBox.Location = new System.Drawing.Point(10, 32);
      this.reloadOptionsGroupBox.Name = "reloadOptionsGroupBox";
      this.reloadOptionsGroupBox.Size = new System.Drawing.Size(600, 81);
      this.reloadOptionsGroupBox.TabIndex = 8;
      this.reloadOptionsGroupBox.TabStop = false;
      this.reloadOptionsGroupBox.Text = "Options";
      // 
      // reloadFileLabel
      // 
      this.reloadFileLabel.AutoSize = true;
      this.reloadFileLabel.Location = new System.Drawing.Point(6, 22);
      this.reloadFileLabel.Name = "reloadFileLabel";
      this.reloadFileLabel.Size = new System.Drawing.Size(68, 13);
      this.reloadFileLabel.TabIndex = 2;
      this.reloadFileLabel.Text = "Firmware File";
      // 
      // reloadFileInput
      // 
      this.reloadFileInput.Location = new System.Drawing.Point(110, 19);
      this.reloadFileInput.Name = "reloadFileInput";
      this.reloadFileInput.ReadOnly = true;
      this.reloadFileInput.Size = new System.Drawing.Size(300, 20);
      this.reloadFileInput.TabIndex = 1;
      this.reloadFileInput.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReloadFileInput_MouseDoubleClick);
      // 
      // searchFileButton
      // 
      this.searchFileButton.Location = new System.Drawing.Point(417, 17);
      this.searchFileButton.Name = "searchFileButton";
      this.searchFileButton.Size = new System.Drawing.Size(62, 23);
      this.searchFileButton.TabIndex = 3;
      this.searchFileButton.Text = "Browse ...";
      this.searchFileButton.UseVisualStyleBackColor = true;
      this.searchFileButton.Click += new System.EventHandler(this.SearchFileButton_Click);
      // 
      // fileInfoGroupBox
      // 
      this.fileInfoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.fileInfoGroupBox.Controls.Add(this.fileInfoGridView);
      this.fileInfoGroupBox.Location = new System.Drawing.Point(10, 119);
      this.fileInfoGroupBox.Name = "fileInfoGroupBox";
      this.fileInfoGroupBox.Size = new System.Drawing.Size(600, 118);
      this.fileInfoGroupBox.TabIndex = 10;
      this.fileInfoGroupBox.TabStop = false;
      this.fileInfoGroupBox.Text = "Reload Information";
      // 
      // fileInfoGridView
      // 
      this.fileInfoGridView.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.fileInfoGridView.AllowUserToAddRows = false;
      this.fileInfoGridView.AllowUserToDeleteRows = false;
      this.fileInfoGridView.AllowUserToResizeColumns = false;
      this.fileInfoGridView.AllowUserToResizeRows = false;
      this.fileInfoGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.fileInfoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.fileInfoGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.fileInfoGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ColumnFileInfo, this.fillColumn });
      this.fileInfoGridView.GridColor = System.Drawing.SystemColors.ButtonShadow;
      this.fileInfoGridView.Location = new System.Drawing.Point(10, 21);
      this.fileInfoGridView.MultiSelect = false;
      this.fileInfoGridView.Name = "fileInfoGridView";
      this.fileInfoGridView.ReadOnly = true;
      this.fileInfoGridView.RowHeadersWidth = 100;
      DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
      DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.fileInfoGridView.RowsDefaultCellStyle = DataGridViewCellStyle2;
      this.fileInfoGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
      this.fileInfoGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.fileInfoGridView.RowTemplate.ReadOnly = true;
      this.fileInfoGridView.ShowEditingIcon = false;
      this.fileInfoGridView.Size = new System.Drawing.Size(469, 90);
      this.fileInfoGridView.TabIndex = 0;
      // 
      // reloadStateGroupBox
      // 
      this.reloadStateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.reloadStateGroupBox.Controls.Add(this.statusTextBox);
      this.reloadStateGroupBox.Controls.Add(this.reloadActionLabel);
      this.reloadStateGroupBox.Controls.Add(this.reloadProgressBar);
      this.reloadStateGroupBox.Controls.Add(this.reloadProgressLabel);
      this.reloadStateGroupBox.Location = new System.Drawing.Point(10, 243);
      this.reloadStateGroupBox.Name = "reloadStateGroupBox";
      this.reloadStateGroupBox.Size = new System.Drawing.Size(600, 78);
      this.reloadStateGroupBox.TabIndex = 7;
      this.reloadStateGroupBox.TabStop = false;
      this.reloadStateGroupBox.Text = "State";
      // 
      // statusTextBox
      // 
      this.statusTextBox.BackColor = System.Drawing.Color.Black;
      this.statusTextBox.ForeColor = System.Drawing.Color.Lime;
      this.statusTextBox.Location = new System.Drawing.Point(110, 48);
      this.statusTextBox.Name = "statusTextBox";
      this.statusTextBox.ReadOnly = true;
      this.statusTextBox.Size = new System.Drawing.Size(368, 20);
      this.statusTextBox.TabIndex = 7;
      // 
      // reloadActionLabel
      // 
      this.reloadActionLabel.AutoSize = true;
      this.reloadActionLabel.Location = new System.Drawing.Point(6, 51);
      this.reloadActionLabel.Name = "reloadActionLabel";
      this.reloadActionLabel.Size = new System.Drawing.Size(37, 13);
      this.reloadActionLabel.TabIndex = 6;
      this.reloadActionLabel.Text = "Action";
      // 
      // reloadProgressBar
      // 
      this.reloadProgressBar.Location = new System.Drawing.Point(110, 19);
      this.reloadProgressBar.Name = "reloadProgressBar";
      this.reloadProgressBar.Size = new System.Drawing.Size(368, 23);
      this.reloadProgressBar.TabIndex = 4;
      // 
      // reloadProgressLabel
      // 
      this.reloadProgressLabel.AutoSize = true;
      this.reloadProgressLabel.Location = new System.Drawing.Point(6, 22);
      this.reloadProgressLabel.Name = "reloadProgressLabel";
      this.reloadProgressLabel.Size = new System.Drawing.Size(48, 13);
      this.reloadProgressLabel.TabIndex = 5;
      this.reloadProgressLabel.Text = "Progress";
      // 
      // buttonsGroupBox
      // 
      this.buttonsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.buttonsGroupBox.Controls.Add(this.clearButton);
      this.buttonsGroupBox.Controls.Add(this.startReloadButton);
      this.buttonsGroupBox.Location = new System.Drawing.Point(10, 327);
      this.buttonsGroupBox.Name = "buttonsGroupBox";
      this.buttonsGroupBox.Size = new System.Drawing.Size(600, 52);
      this.buttonsGroupBox.TabIndex = 9;
      this.buttonsGroupBox.TabStop = false;
      // 
      // clearButton
      // 
      this.clearButton.Location = new System.Drawing.Point(359, 19);
      this.clearButton.Name = "clearButton";
      this.clearButton.Size = new System.Drawing.Size(120, 23);
      this.clearButton.TabIndex = 6;
      this.clearButton.Text = "Clear";
      this.clearButton.UseVisualStyleBackColor = true;
      this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
      // 
      // startReloadButton
      // 
      this.startReloadButton.Enabled = false;
      this.startReloadButton.Location = new System.Drawing.Point(110, 19);
      this.startReloadButton.Name = "startReloadButton";
      this.startReloadButton.Size = new System.Drawing.Size(120, 23);
      this.startReloadButton.TabIndex = 6;
      this.startReloadButton.Text = "Start Reload";
      this.startReloadButton.UseVisualStyleBackColor = true;
      this.startReloadButton.Click += new System.EventHandler(this.StartReloadButton_Click);
      // 
      // ColumnFileInfo
      // 
      this.ColumnFileInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.ColumnFileInfo.HeaderText = "File Info";
      this.ColumnFileInfo.Name = "ColumnFileInfo";
      this.ColumnFileInfo.ReadOnly = true;
      this.ColumnFileInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.ColumnFileInfo.Width = 300;
      // 
      // fillColumn
      // 
      this.fillColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.fillColumn.HeaderText = "";
      this.fillColumn.Name = "fillColumn";
      this.fillColumn.ReadOnly = true;
      this.fillColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // Set once its columns are not sortable: Mono checks this at once, not at EndInit.
      this.fileInfoGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 54);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(26, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Port";
      // 
      // comPortSelectComboBox
      // 
      this.comPortSelectComboBox.FormattingEnabled = true;
      this.comPortSelectComboBox.Location = new System.Drawing.Point(109, 51);
      this.comPortSelectComboBox.Name = "comPortSelectComboBox";
      this.comPortSelectComboBox.Size = new System.Drawing.Size(121, 21);
      this.comPortSelectComboBox.TabIndex = 4;
      // 
      // FirmwareReloadCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.AutoScrollMinSize = new System.Drawing.Size(450, 300);
      this.Controls.Add(this.firmwareReloadGroupBox);
      this.Name = "FirmwareReloadCtrl";
      this.Size = new System.Drawing.Size(640, 480);
      this.firmwareReloadGroupBox.ResumeLayout(false);
      this.reloadOptionsGroupBox.ResumeLayout(false);
      this.reloadOptionsGroupBox.PerformLayout();
      this.fileInfoGroupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fileInfoGridView)).EndInit();
      this.reloadStateGroupBox.ResumeLayout(false);
      this.reloadStateGroupBox.PerformLayout();
      this.buttonsGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion // Component Designer generated code

  }
}
