/*
 * Lets the user pick a firmware file, serial port and baud rate, shows the file's header data
 * beside data read from the connected device, and runs the reload. Every change of file, port or
 * baud goes through InitReloadBuffer, which caches the file name, port and baud in fields and
 * enables Start only when all three are set, then UpdateFirmwareFileInfo refills the file column.
 * Start disables the inputs, releases the DTM's communication and starts a thread that, after a
 * short wait, invokes StartReload back on the UI thread. StartReload connects, fills the device
 * column, asks for confirmation when the series differ, and runs the reload, whose ProgressChanged
 * and Error events drive the progress bar and _errorFlag.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using dtmMANAGERWrapper;
using BelmeVio.FirmwareReload.Reload;
using BelmeVioUI.Properties;
using Ixmerix.UIControlLibrary;
using log4net;
using Telnelin.Services;
using Telnelin.FDT.DTMCommon;
using Telnelin.LogService;
using Alrotra.FDT.CR1xxDTM;
using Alrotra.StdProtocol.BusInformation;

namespace BelmeVioUI.Maintenance
{
   public  partial class FirmwareReloadCtrl : DtmAppContentBase
    {
        #region Fields and Constants

        /// <summary>
        /// Maximum set by ResetFirmwareData; InitReloadBuffer later sets it to 100 through
        /// InitProgressBar, which is the range UpdateProgressBar's percentages expect.
        /// </summary>
        private const Int32 PROGRESS_RESET_MAXIMUM = 1000;
        /// <summary>
        /// Fallback used only when the selected baud item cannot be converted to an integer.
        /// </summary>
        private const Int32 BAUD_RATE = 9600;
        /// <summary>
        /// Delay on the worker thread before StartReload is marshalled to the UI thread.
        /// </summary>
        private const Int32 FW_RELOAD_THREAD_WAIT_TIME = 250;
        private const Int32 FW_RELOAD_DEV_AVAILABLE_TIMEOUT = 500;
        private const Int32 FW_RELOAD_RELEASE_POLL_TIME = 100;
        /// <summary>
        /// Row indices follow the order InitInfoTable adds the rows: series, version, date.
        /// </summary>
        private const Int32 ROW_SERIES = 0;
        private const Int32 ROW_VERSION = 1;
        private const Int32 ROW_DATE = 2;
        /// <summary>
        /// Column 0 is headed "File Info" and is filled from the firmware file header; column 1
        /// holds the values read from the connected device.
        /// </summary>
        private const Int32 COLUMN_DEVICE = 0;
        private const Int32 COLUMN_APPLICATION = 1;

        private readonly LeToolStrip _toolStripService;
        private readonly ToolStripItemList _toolStripItems;
        private readonly ILog _loggingService;
        private readonly EventClient _eventClient;
        private readonly CdmDTMBase _dtmCommunicationBase;
        private readonly CR1xxBusInfoService _busInfoService;
        private Int32 _reloadBaudRate;
        private Boolean _errorFlag;
        private Boolean _communicationReleased;

        #endregion Fields and Constants

        #region Construction, Initialisation and Handles

        /// <summary>
        /// With a null lookup every service field stays null; InitComPortSelection tolerates a null
        /// _busInfoService. InitInfoTable must run before the two selection inits, because setting
        /// SelectedIndex raises SelectedIndexChanged, which reaches FileInfoUpdate and indexes rows
        /// 0 to 2.
        /// </summary>
        public FirmwareReloadCtrl(Lookup lookup)
            : base(lookup)
        {
            if (lookup != null)
            {
                _toolStripService = lookup.LookFor<LeToolStrip>();
                _loggingService = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _eventClient = lookup.LookFor<EventClient>();
                _busInfoService = lookup.LookFor<CR1xxBusInfoService>();
                _dtmCommunicationBase = lookup.LookFor<CdmDTMBase>();
            }

            InitializeComponent();

            InitInfoTable();
            InitComPortSelection();
            InitBaudRateSelection();
        }

        /// <summary>
        /// Does not touch _reloadFileName or the dialog's FileName, so the next InitReloadBuffer
        /// (for example after a port change) shows the previously chosen file again.
        /// </summary>
        public static void ResetFirmwareData(TextBox reloadFileInput,
                                 ProgressBar reloadProgressBar,
                                 TextBox statusTextBox,
                                 Button startReloadButton)
        {
            reloadFileInput.Text = String.Empty;
            reloadProgressBar.Value = 0;
            reloadProgressBar.Maximum = PROGRESS_RESET_MAXIMUM;
            statusTextBox.Text = String.Empty;
            startReloadButton.Enabled = false;
        }

        #endregion Construction, Initialisation and Handles

        #region Methods

        /// <summary>
        /// Runs on every parent change, including removal when Parent becomes null, so the page
        /// always reappears cleared.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Passing nulls is harmless because ClearButton_Click ignores its arguments.
            ClearButton_Click(null, null);

            if (Parent != null)
            {
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }

                if (_toolStripItems != null)
                {
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }
            }
        }

        /// <summary>
        /// Each row's header shows its label; the data cells start empty so Trim and Equals see
        /// strings rather than null.
        /// </summary>
        private void InitInfoTable()
        {
            foreach (String name in new[] { Resources.Series_Label, Resources.Version_Label, Resources.Date_Label })
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(infoGridView);
                row.HeaderCell = new DataGridViewRowHeaderCell();
                row.HeaderCell.Value = name;
                row.Cells[0].Value = string.Empty;
                infoGridView.Rows.Add(row);
            }
        }

        private void InitComPortSelection()
        {
            comPortSelectComboBox.Items.Clear();
            var dict = new Dictionary<Int32, String>();
            foreach (var portName in SerialPort.GetPortNames())
            {
                // The numeric part of each port name is the sort key, so COM2 is listed before
                // COM10. Two names with the same number keep only the first. A name without any
                // digit sorts last.
                var digits = Regex.Match(portName, @"\d+");
                var port = digits.Success ? Int32.Parse(digits.Value) : Int32.MaxValue;
                if (!dict.ContainsKey(port))
                {
                    dict.Add(port, portName);
                }
            }

            // Example: ports COM10, COM2 and COM3 give keys 10, 2 and 3, sorted to 2, 3, 10, so
            // the list reads COM2, COM3, COM10.
            var sortedPorts = dict.Keys.ToList();
            sortedPorts.Sort();
            if (sortedPorts.Any())
            {
                foreach (Int32 port in sortedPorts)
                {
                    comPortSelectComboBox.Items.Add(dict[port]);
                }

                // Raises SelectedIndexChanged, so InitReloadBuffer runs once the list is filled.
                comPortSelectComboBox.SelectedIndex = 0;

                if (_busInfoService != null)
                {
                    // The bus configuration's serial port, when present, replaces the first-entry
                    // default.
                    var comConfiguration = _busInfoService.LeStdComConfig;
                    try
                    {
                        var portName = comConfiguration.GetInterface<SerialInterface>().PortName;
                        comPortSelectComboBox.SelectedItem = portName;
                    }
                    catch (Exception)
                    {
                        // Clearing the selection makes InitReloadBuffer leave Start disabled until
                        // the user picks a port.
                        comPortSelectComboBox.SelectedItem = null;
                    }
                }
            }
        }

        private void InitBaudRateSelection()
        {
            // Selects the last item, which in the designer list is 115200.
            baudRateSelectComboBox.SelectedIndex = baudRateSelectComboBox.Items.Count - 1;
        }

        /// <summary>
        /// Blanks both info columns, sets progress to 0 of 100 and copies the dialog's file name;
        /// callers refill the file column afterwards. Example: file chosen, COM3 and "115200"
        /// selected gives _reloadComPort "COM3", _reloadBaudRate 115200 and Start enabled.
        /// </summary>
        private void InitReloadBuffer()
        {
            startReloadButton.Enabled = false;

            FileInfoUpdate(String.Empty, String.Empty, String.Empty);
            ApplicationInfoUpdate(String.Empty, String.Empty, String.Empty);
            InitProgressBar(0, 100);

            _reloadFileName = openReloadFileDialog.FileName;
            reloadFileInput.Text = _reloadFileName;

            if (String.IsNullOrEmpty(_reloadFileName) ||
                comPortSelectComboBox.SelectedItem == null ||
                baudRateSelectComboBox.SelectedItem == null)
            {
                startReloadButton.Enabled = false;
                return;
            }

            _reloadComPort = comPortSelectComboBox.SelectedItem.ToString();

            try
            {
                _reloadBaudRate = Convert.ToInt32(baudRateSelectComboBox.SelectedItem);
            }
            catch (Exception)
            {
                _reloadBaudRate = BAUD_RATE;
            }

            startReloadButton.Enabled = true;
        }

        private void SearchFileButton_Click(object sender, EventArgs e)
        {
            openReloadFileDialog.Filter = "FW File (*.iad)|*.iad";
            openReloadFileDialog.FilterIndex = 0;

            // On cancel nothing changes, including the cached file name.
            if (openReloadFileDialog.ShowDialog() == DialogResult.OK)
            {
                InitReloadBuffer();
                // Must follow InitReloadBuffer, which has just blanked the file column.
                UpdateFirmwareFileInfo(openReloadFileDialog.FileName);
            }
        }

        private void ReloadFileInput_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SearchFileButton_Click(sender, null);
        }

        /// <summary>
        /// Port and baud changes take the same reset path so the cached fields always match what is
        /// shown.
        /// </summary>
        private void ComPortSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitReloadBuffer();
            UpdateFirmwareFileInfo(openReloadFileDialog.FileName);
        }

        private void baudRateSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitReloadBuffer();
            UpdateFirmwareFileInfo(openReloadFileDialog.FileName);
        }

        /// <summary>
        /// Runs synchronously in StartReloadButton_Click before the worker thread is created, so
        /// _communicationReleased is already true when StartReload reaches its wait loop.
        /// </summary>
        private void ReleaseDtmCommunication()
        {
            // Clears the busy state before preparing and releasing the connection. A DTM that an
            // earlier reload of this page released holds no communication to release. The flag is
            // set last, since StartReload waits for it.
            if (CdmDTMStateMachine.IsCommunicationSetOrHigher(_dtmCommunicationBase.GetState()))
            {
                _dtmCommunicationBase.SetBusy(false);
                _dtmCommunicationBase._PrepareToReleaseCommunication();
                _dtmCommunicationBase._ReleaseCommunication();
            }
            _communicationReleased = true;
        }

        /// <summary>
        /// Needed for Invoke of the FW-Reload thread.
        /// Within an OnClick event a direct call of StartReload blocks events
        /// and the button will stay in the OnClick state.
        /// The InvokeRequired places the call to and wait times are needed ,
        /// because there is also a delay when disposing the DTM
        /// </summary>
        private void StartReloadThread()
        {
            // The thread from the click handler is not the UI thread, so this branch is taken: the
            // sleep happens on the worker, and Invoke blocks the worker until StartReload returns
            // on the UI thread.
            if (InvokeRequired)
            {
                Thread.Sleep(FW_RELOAD_THREAD_WAIT_TIME);
                Invoke(new StartReload_Callback(StartReload));
            }
            else
            {
                StartReload();
            }
        }

        /// <summary>
        /// Runs on the UI thread, so its sleeps and the reload itself block the UI; the Refresh
        /// calls elsewhere repaint the controls meanwhile.
        /// </summary>
        private void StartReload()
        {            
            EnableInputControls(false);
            UpdateStatusText("Preparing reload");

            Thread.Sleep(FW_RELOAD_DEV_AVAILABLE_TIMEOUT);

            while (!_communicationReleased)
            {
                Thread.Sleep(FW_RELOAD_RELEASE_POLL_TIME);
            }

            // reset app_area text if no connection possible
            ApplicationInfoUpdate(String.Empty, String.Empty, String.Empty);

            // The using block disposes the reload on every exit, including the cancel return.
            using (var reload = new Reload(_reloadFileName, _reloadComPort, _reloadBaudRate, false))
            {
                reload.ProgressChanged += UpdateProgressBar;
                reload.Error += ReloadError;
                reload.Connect();

                // A failed connection shows an error box; inputs are re-enabled after the block.
                if (reload.CheckConnection())
                {
                    UpdateDeviceFirmwareInfo(reload);

                    // Short-circuit: the question is asked only when the series differ, and only
                    // No cancels; the cancel path re-enables inputs itself because its return
                    // skips the end of the method.
                    if (!CompareSeries() &&
                        MessageBox.Show(Resources.Reload_File_Device_Type_Missmatch_Message,
                                        Resources.Reload_Message,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        EnableInputControls(true);
                        UpdateStatusText("Reload cancelled");
                        
                        return;
                    }

                    UpdateStatusText("Reload in progress");
                    reload.StartReload();

                    // ReloadError sets the flag while reload.StartReload runs, which suppresses
                    // the completion message.
                    if (!_errorFlag)
                    {
                        MessageBox.Show(Resources.Reload_Complete_Message,
                                        Resources.Reload_Message,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }

                    UpdateStatusText("Reload finished");
                    // Blanks both info columns, resets progress and re-enables Start if file, port
                    // and baud are still set.
                    InitReloadBuffer();

                    MessageBox.Show(Resources.Reload_communication_disconnected_Message,
                                    Resources.Serial_Com_Message,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Resources.Reload_File_ConnectionError,
                                Resources.Reload_Error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                }
            }

            EnableInputControls(true);
        }

        /// <summary>
        /// Inputs are disabled before the release and the thread start, so a second click cannot
        /// start another reload.
        /// </summary>
        private void StartReloadButton_Click(object sender, EventArgs e)
        {
            EnableInputControls(false);
            ReleaseDtmCommunication();
            Thread firmwareReloadThread = new Thread(StartReloadThread);
            firmwareReloadThread.Start();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            ResetFirmwareData(reloadFileInput,
                              reloadProgressBar,
                              statusTextBox,
                              startReloadButton);

            FileInfoUpdate(String.Empty, String.Empty, String.Empty);
            ApplicationInfoUpdate(String.Empty, String.Empty, String.Empty);
        }

        /// <summary>
        /// Start is enabled only when enabled is true and at least one port is listed.
        /// </summary>
        private void EnableInputControls(Boolean enabled)
        {
            reloadFileInput.Enabled = enabled;
            searchFileButton.Enabled = enabled;
            comPortSelectComboBox.Enabled = enabled;
            baudRateSelectComboBox.Enabled = enabled;
            clearButton.Enabled = enabled;
            startReloadButton.Enabled = enabled && comPortSelectComboBox.Items.Count > 0;
        }

        private void InitProgressBar(Int32 startValue, Int32 endValue)
        {
            // Taking the larger bound keeps Value within Maximum; InitReloadBuffer calls it with 0
            // and 100.
            reloadProgressBar.Maximum = Math.Max(startValue, endValue);
            reloadProgressBar.Value = startValue;
            Refresh();
        }

        private void UpdateProgressBar(Object sender, ReloadProgressEventArgs e)
        {
            const Int32 HUNDRET_PERCENT = 100;

            Int32 maxValue = e.MaxValue;
            // Example: CurrentValue 512 of MaxValue 2048 gives 0.25 times 100, so 25.
            Int32 progressValue = (Int32)(((Double)e.CurrentValue / maxValue) * HUNDRET_PERCENT);

            // Skips values above Maximum and repeats of the current value, so a repaint happens
            // only when the percentage moves.
            if (progressValue > reloadProgressBar.Maximum ||
                progressValue == reloadProgressBar.Value)
            {
                return;
            }

            reloadProgressBar.Value = progressValue;
            Refresh();
        }

        private void UpdateStatusText(String statusText)
        {
            // Refresh repaints at once so the text appears while StartReload keeps the UI thread
            // busy.
            statusTextBox.Text = statusText;
            statusTextBox.Refresh();
        }

        private void FileInfoUpdate(String series, String version, String date)
        {
            // Trimming keeps padding in the header or device text from making CompareSeries report
            // a mismatch.
            infoGridView.Rows[ROW_SERIES].Cells[COLUMN_DEVICE].Value = series.Trim();
            infoGridView.Rows[ROW_VERSION].Cells[COLUMN_DEVICE].Value = version.Trim();
            infoGridView.Rows[ROW_DATE].Cells[COLUMN_DEVICE].Value = date.Trim();
            infoGridView.Refresh();
        }

        private void ApplicationInfoUpdate(String series, String version, String date)
        {
            infoGridView.Rows[ROW_SERIES].Cells[COLUMN_APPLICATION].Value = series.Trim();
            infoGridView.Rows[ROW_VERSION].Cells[COLUMN_APPLICATION].Value = version.Trim();
            infoGridView.Rows[ROW_DATE].Cells[COLUMN_APPLICATION].Value = date.Trim();
            infoGridView.Refresh();
        }

        private void ReloadError(Object sender, ReloadErrorEventArgs e)
        {
            var errorMessageBuilder = new StringBuilder(string.Empty);
            // Append without a line break puts e.Message directly after the colon, on the same
            // line.
            errorMessageBuilder.Append(@"There was an error while updating the firmware:");
            errorMessageBuilder.AppendLine(e.Message);
            if (e.Exception != null)
            {
                errorMessageBuilder.AppendLine(e.Exception.Message);
            }

            if (e.InnerException != null)
            {
                errorMessageBuilder.AppendLine(e.InnerException.Message);
            }

            // Read by StartReload after reload.StartReload returns, to decide whether to show the
            // completion message.
            _errorFlag = true;

            MessageBox.Show(errorMessageBuilder.ToString(),
                            Resources.Reload_Error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        private Boolean CompareSeries()
        {
            // Object Equals on the two series cells; if the device string did not match the
            // pattern, the device cell is empty and differs from any non-empty file series.
            return Equals(infoGridView.Rows[ROW_SERIES].Cells[COLUMN_DEVICE].Value, infoGridView.Rows[ROW_SERIES].Cells[COLUMN_APPLICATION].Value);
        }

        #region Stuff

        private void UpdateFirmwareFileInfo(string filePath)
        {
            var input = new FirmwareFileHeaderParser();
            var actual = input.GetFirmwareFileHeader(filePath);

            // Without a header the file column stays as InitReloadBuffer left it, blank.
            if (actual.HasValue)
            {
                FirmwareFileHeader fwh = actual.Value;
                var version = fwh.Revision.ToString().PadLeft(7, '0');
                // Padded to seven digits, the last six split into two three-digit parts. Example:
                // Revision 1002003 gives "1.2.3"; 12345 pads to "0012345" and gives "0.12.345";
                // 12034005 gives "12.34.5".
                version = $"{int.Parse(version.Substring(0, version.Length - 6))}.{int.Parse(version.Substring(version.Length - 6, 3))}.{int.Parse(version.Substring(version.Length - 3, 3))}";

                FileInfoUpdate(fwh.DeviceName,
                    $"{fwh.RevisionType} {version}",
                    fwh.Date);
            }
        }

        private void UpdateDeviceFirmwareInfo(Reload reload)
        {
            // Returns quietly when there is no connection, leaving the device column as it is.
            if (reload == null || !reload.CheckConnection())
            {
                return;
            }

            // The whole string must match: letters, a space and a number for the series, letters,
            // a space and a dotted triple for the version, then a yyyy-MM-dd date, separated by
            // whitespace; otherwise no cell is updated.
            var match = Regex.Match(reload.GetDeviceInfo(),
                                    @"^([A-Za-z]+ \d+)\s+([A-Za-z]+ \d+\.\d+\.\d+)\s+(\d{4}-\d{2}-\d{2})$");

            if (match.Success)
            {
                var series = match.Groups[1].Value;
                var version = match.Groups[2].Value;
                var date = match.Groups[3].Value;

                ApplicationInfoUpdate(series, version, date);
            }
        }

        #endregion Stuff

        #endregion Methods

        /// <summary>
        /// Signature used by StartReloadThread to Invoke StartReload on the UI thread.
        /// </summary>
        private delegate void StartReload_Callback();
    }
}
