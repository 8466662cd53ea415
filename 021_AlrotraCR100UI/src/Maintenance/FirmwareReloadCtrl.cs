/*
 * Drives a firmware reload over a serial port and shows its progress in a panel. The constructor
 * fetches services from the lookup and prepares the grid, the port and baud selections, the serial
 * settings and the device definition. The definition carries StatusCallback, through which the
 * reload service reports each step. Choosing a file, port or baud rate calls InitReloadBuffer,
 * which hands the settings to the reload service and enables Start only when that succeeds. Start
 * releases the DTM's own communication and starts a short thread that marshals StartReload back
 * onto the UI thread. During the reload, StatusCallback fills the info grid, moves the progress
 * bar and can ask the user to abort.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using Ixmerix.UIControlLibrary;
using System.Windows.Forms;
using Alrotra.CR100.FirmwareReload;
using Alrotra.FDT.CR100DTM;
using Telnelin.Services;
using dtmMANAGERWrapper;
using Telnelin.LogService;
using log4net;
using Alrotra.CR100UI.Properties;
using Telnelin.FDT.DTMCommon;
using Alrotra.StdProtocol.BusInformation;

namespace Alrotra.CR100UI.Maintenance
{
	public partial class FirmwareReloadCtrl : DtmAppContentBase
	{
		/// <summary>
		/// Set only when the constructor receives a non-null lookup; otherwise it and the other
		/// services fetched there stay null.
		/// </summary>
		private Lookup lookupService = null;
		private LeToolStrip toolStripService = null;

		/// <summary>
		/// Items added to the tool strip when the control gets a parent; nothing happens while this
		/// is null.
		/// </summary>
		private ToolStripItemList toolStripItems = null;
		private ILog loggingService = null;
        private EventClient eventClient = null;
        private CR100BusInfoService busInfoService = null;
        private IReloadService reloadService = null;
        private SerialConfig serialConfig = null;
        private DeviceDataDefinition deviceDefinition = null;
        /// <summary>
        /// Path from the open-file dialog, copied into the device definition each time
        /// InitReloadBuffer runs.
        /// </summary>
        private string reloadFileName = string.Empty;
        /// <summary>
        /// Set by CancelReload when the user declines a warning during the reload, so StartReload
        /// can report a cancel rather than a completed reload.
        /// </summary>
        private bool reloadCanceledByUser = false;
        /// <summary>
        /// Maps reload result codes to readable text for the failure message; filled once, before
        /// any reload can run.
        /// </summary>
        private Dictionary<EReloadResult, string> resultMessageDictionary = null;
        /// <summary>
        /// Set by ReleaseDTMCommunication; StartReload waits for it before starting the reload
        /// service.
        /// </summary>
        private bool dtmCommunicationReleased = false;

		/// <summary>
		/// The order of the Init calls matters. InitInfoTable must create the grid rows before
		/// InitComPortSelection and InitBaudRateSelection change a selection, because each change
		/// fires a handler that runs InitReloadBuffer and writes to those rows. During those early
		/// calls serialConfig and deviceDefinition are still null, so InitReloadBuffer skips the
		/// reload service. InitDeviceDefinition reads the combo box text, so it has to run after
		/// both selections are set.
		/// </summary>
		public FirmwareReloadCtrl(Lookup lookup) : base(lookup)
		{
            lookupService = lookup;
            if (null != lookupService)
            {
                toolStripService = lookupService.LookFor<LeToolStrip>();
                loggingService = lookupService.LookFor<ILogService>().GetLogger(this.GetType().Name);
                eventClient = lookupService.LookFor<EventClient>();
                busInfoService = lookupService.LookFor<CR100BusInfoService>();
            }

		    reloadCanceledByUser = false;

            // Procedure
            reloadService = new ReloadService();
            InitResultMessageDictionary();
			InitializeComponent();
			InitInfoTable();
            InitComPortSelection();
			InitBaudRateSelection();
			InitSerialConfig();
			InitDeviceDefinition();
		}


		/// <summary>
		/// Called by the reload service with a step code in displayAction. The bar uses a scale of
		/// 0 to 1000. Setting abort to a nonzero value asks the service to stop. This method
		/// updates controls directly, so it must run on the thread that owns them.
		/// </summary>
		public void StatusCallback(string data, byte displayAction, byte displayMode, ref byte abort, uint start, uint stop)
		{
		    // Name forms, with and without a space, passed to FirmwareInfo.SearchForPattern when a
		    // device reply is parsed.
		    List<string> deviceNameStringList = new List<string>() 
                { "CR 100", "CR100", "BCL 8", "BCL8", "BCL 75", "BCL75", "BCL92", "BCL 92", "BCL95", "BCL 95" };


			int barValue = 0;
			int currentValue = 0;
			switch ((EPlotAction)displayAction)
			{
                case EPlotAction.RECIEVE_BK_STATE:
                    UpdateStatusText(Resources.Loading_FW2Buffer);
                    break;

                case EPlotAction.SyncSearch:
                    UpdateStatusText(Resources.Evaluate_Device_State);
					break;

				case EPlotAction.DISPLAY_PROGRESSBAR:
					barValue = reloadProgressBar.Value;
					// Converts start/stop to the 0–1000 scale, for example start 3500 and stop
					// 70000 give 3500*1000/70000 = 50, capped at 1000.
					currentValue = Math.Min(1000, (int)((start * 1000) / stop));
					// Redraws only when the value moves by more than 10, which is one percent of
					// the scale, so small steps do not repaint the control each time.
					if (Math.Abs(currentValue - barValue) > 10)
					{
						UpdateProgressBar(currentValue);
					}
					break;

				// The file header is split at fixed positions: series 0–11, version 12–19, date
				// 21–30 and checksum 31–38, which leaves character 20 out. A reply shorter than 39
				// characters leaves the file column unchanged.
				case EPlotAction.WorkFirmware:
					UpdateProgressBar(1000);
                    if (data.Length >= 39)
                    {
                        FileInfoUpdate(data.Substring(0, 12), 
										data.Substring(12, 8), 
										data.Substring(21, 10), 
										data.Substring(31, 8));
                    }                        
					// The bar briefly shows full scale and is then reset to zero for the next
					// phase.
					UpdateStatusText(string.Empty);
					UpdateProgressBar(0);
					break;

				// The data read here is shown in the Application column, column 2.
				case EPlotAction.GetActualApp2BufferData:
					if (data.Length > 0)
					{
                        FirmwareInfo appInfo = new FirmwareInfo();

                        if (appInfo.SearchForPattern(data, deviceNameStringList))
                        {
                            ApplicationInfoUpdate(appInfo.SeriesString, appInfo.VersionString, 
                                                    appInfo.DateString, appInfo.ChecksumString);
                        }
					}
					else
					{
						loggingService.Error(string.Format("empty string in {0}", ((EPlotAction)displayAction).ToString()));
					}
					break;

				// The data read here is shown in the Boot Kernel column, column 1.
				case EPlotAction.GetApp2BufferData:
					if (data.Length > 0)
					{
                        FirmwareInfo appInfo = new FirmwareInfo();

                        if (appInfo.SearchForPattern(data, deviceNameStringList))
                        {
						    BootKernelInfoUpdate(appInfo.SeriesString, appInfo.VersionString, 
                                                    appInfo.DateString, appInfo.ChecksumString);
                        }
					}
					else
					{
						loggingService.Error(string.Format("empty string in {0}", ((EPlotAction)displayAction).ToString()));
					}
					break;

                // The file and device columns are filled by now, so this step checks the pending
                // write before it starts. Only one warning is shown: identical data first, then a
                // type mismatch against the application, then a version conflict. Answering No
                // sets abort and leaves the switch at once.
                case EPlotAction.swReloadBK:
                case EPlotAction.swReloadAPP:
                    UpdateStatusText(string.Empty);
                    this.Refresh();

                    // Identical means that all four rows of the file column match the application
                    // column or the boot kernel column.
                    if (AreApplicationsIdentical() || AreBootKernelsIdentical())
                    {
                        if (MessageBox.Show(Resources.Reload_File_and_flash_are_identical_Message,
                                Resources.Reload_Message, 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            CancelReload(ref abort);
                            this.Refresh();
                            break;
                        }
                    }
                    else if (!DoesApplicationTypeMatch())
                    {
                        if (MessageBox.Show(Resources.Reload_File_Device_Type_Missmatch_Message,
                                Resources.Reload_Message, 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            CancelReload(ref abort);
                            this.Refresh();
                            break;
                        }
                    }
                    else
                    {
                        if (!AreVersionsCompatible())
                        {
                            if (MessageBox.Show(Resources.Reload_File_Device_Version_Missmatch_Message,
                                    Resources.Reload_Message,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                CancelReload(ref abort);
                                this.Refresh();
                                break;
                            }
                        }
                    }

                    // abort may also have been set by the service before the call, so the
                    // processing text appears only when nothing has asked to stop.
                    if (abort == 0)
                    {
                        UpdateStatusText(Resources.Processing_Firmware_Reload);
                    }
                    this.Refresh();
                    break;

				// Unlike DISPLAY_PROGRESSBAR, this step guards against stop being zero and shows
				// at least 1, so the bar never looks empty while a send is in progress. With no
				// total it shows a fixed 20, which is 2 percent.
				case EPlotAction.DISPLAY_WAIT_SEND_MSG:
					if (stop > 0)
					{
					    barValue = reloadProgressBar.Value;
					    currentValue = Math.Max(1, 
										Math.Min(1000, (int)((start * 1000)/stop)));
					    if (Math.Abs(currentValue - barValue) > 10)
					    {
						    UpdateProgressBar(currentValue);
					    }
					}
					else
					{
						UpdateProgressBar(20);
					}
					break;

                case EPlotAction.CHECKID_DEVICESIGNAL:
                    UpdateStatusText(string.Empty);
                    this.Refresh();
					break;

                case EPlotAction.read:
                case EPlotAction.DISPLAY_WAIT_RECEIVE_MSG:
                case EPlotAction.AC_Info:
                case EPlotAction.CR200UpConnect:
                case EPlotAction.CR200DnConnect:
                case EPlotAction.CheckDeviceID:
				default:
					break;
			}
		}

        /// <summary>
        /// Also sets the bar maximum to 1000, which gives the scale that StatusCallback and
        /// UpdateProgressBar rely on.
        /// </summary>
        public static void ResetFirmwareData(TextBox reloadFileInput, ProgressBar reloadProgressBar, 
                                             TextBox statusTextBox, Button startReloadButton)
        {
            reloadFileInput.Text = string.Empty;
            reloadProgressBar.Value = 0;
            reloadProgressBar.Maximum = 1000;
            statusTextBox.Text = string.Empty;
            startReloadButton.Enabled = false;
        }

        /// <summary>
        /// Clears the panel on every parent change, including removal. Only when a parent is
        /// present does it hide the host's action area and add the tool strip items.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ClearButton_Click(null, null);
            if (null != this.Parent)
            {
                if (null != m_parentAppPanel)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
                if (null != toolStripItems)
                {
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }
            }
        }

        /// <summary>
        /// Builds the four info rows: series, version, date and checksum, in that order. The row
        /// index is the field index that the update, compare, type and version methods use.
        /// </summary>
        private void InitInfoTable()
        {
            string[] rowNames = new string[]{ Resources.Series_Label,
                                              Resources.Version_Label, 
                                              Resources.Date_Label, 
                                              Resources.Checksum_Label
                                            };

            foreach (string rowName in rowNames)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(infoGridView);
                row.HeaderCell = new DataGridViewRowHeaderCell();
                row.HeaderCell.Value = rowName;
                row.Cells[0].Value = string.Empty;
                infoGridView.Rows.Add(row);
            }
        }

        private void InitComPortSelection()
        {
            comPortSelectComboBox.Items.Clear();
            Dictionary<int, string> numeratedPortNames = new Dictionary<int,string>();

            // Ports are keyed by their number so they sort numerically; for example COM2 sorts
            // before COM10. When two names share a number, the first one is kept. A name without
            // any digit sorts last.
            foreach (string name in SerialPort.GetPortNames())
            {
                Match digits = Regex.Match(name, @"\d+");
                int portNumber = digits.Success ? Int32.Parse(digits.Value) : Int32.MaxValue;
                if (!numeratedPortNames.ContainsKey(portNumber))
                    numeratedPortNames.Add(portNumber, name);
            }

            List<int> keyList = numeratedPortNames.Keys.ToList<int>();
            keyList.Sort();

            // An empty port list leaves the combo box empty with no selection, and
            // EnableInputControls and InitReloadBuffer then keep Start disabled.
            if (keyList.Any())
            {
                foreach (int keyItem in keyList)
                {
                    comPortSelectComboBox.Items.Add(numeratedPortNames[keyItem]);
                }

                // Index 0 is selected first, so a port is chosen even when the bus config names no
                // port or a port that is not listed. Each change of selection runs
                // InitReloadBuffer through the SelectedIndexChanged handler.
                comPortSelectComboBox.SelectedIndex = 0;

                if (null != busInfoService)
                {
                    LeStdComConfig leComConfig = busInfoService.LeStdComConfig;
                    // Any failure while reading the configured port name is caught, including a
                    // missing serial interface.
                    try
                    {
                        comPortSelectComboBox.SelectedItem = 
                                    leComConfig.GetInterface<SerialInterface>().PortName;
                    }
                    catch (Exception)
                    {
                        comPortSelectComboBox.SelectedItem = null;
                    }
                }
            }
        }

		/// <summary>
		/// Picks the last entry, 115200 in the designer list, and through the event handler this
		/// also runs InitReloadBuffer.
		/// </summary>
		private void InitBaudRateSelection()
		{	// selection is fix to maximum rate
			baudRateSelectComboBox.SelectedIndex = baudRateSelectComboBox.Items.Count - 1;
		}

		/// <summary>
		/// Frame, protocol and buffer settings for the reload connection. The buffer and timeout
		/// values are character literals cast to short, which gives 1024 and 5000.
		/// </summary>
		private void InitSerialConfig()
        {
            serialConfig = new SerialConfig();
			serialConfig.Prefix1 = (byte)'\x02';
			serialConfig.Prefix2 = (byte)'\x00';
			serialConfig.Prefix3 = (byte)'\x00';
			serialConfig.Postfix1 = (byte)'\x0D';
			serialConfig.Postfix2 = (byte)'\x0A';
			serialConfig.Postfix3 = (byte)'\x00';
			serialConfig.DeviceAddress = (byte)'\x00';
            serialConfig.ProtocolID = ESerialProtocol.IXMERIX_ASCII_PROTOCOL;
			serialConfig.BccMode = EBccMode.NO_BCC;
			serialConfig.DataBits = 8;
			serialConfig.Parity = Parity.None;
			serialConfig.StartStop = StopBits.One;
			serialConfig.InputBufferSize = (short)'\x0400';
			serialConfig.OutputBufferSize = (short)'\x0400';
			serialConfig.Timeout = (short)'\x1388';
            // The link baud rate comes from the bus configuration and falls back to 9600 if
            // reading it throws. It is set apart from the reload baud rate, which comes from the
            // combo box in InitDeviceDefinition.
            try
            {
                LeStdComConfig leComConfig = busInfoService.LeStdComConfig;
                serialConfig.BaudRate = leComConfig.GetInterface<SerialInterface>().BaudRate;
            }
            catch (Exception)
            {
                serialConfig.BaudRate = 9600;
            }
            serialConfig.ComName = comPortSelectComboBox.Text;
		}

		/// <summary>
		/// Fixed flash layout values and bootloader file names, passed unchanged to the reload
		/// service through InitBuffer.
		/// </summary>
		private void InitDeviceDefinition()
		{
			deviceDefinition = new DeviceDataDefinition();

			deviceDefinition.FillCharacter = (byte)'\xFF';
			deviceDefinition.DeviceState = EReloadMode.N_FirmwareComplete;
			deviceDefinition.ReloadDeviceState = EReloadDeviceState.IDLE;
			deviceDefinition.EraseBitField = 0x7FE;
			deviceDefinition.ApplicationControlBlockStartAddress = 0xFFF80000;
			deviceDefinition.BootControlBlockStartAddress = 0xFFFF8000;
			deviceDefinition.BootLoaderInfoStartAddress = 0xFFFFF800;
			deviceDefinition.BootLoaderReadStartAddress = 0xFFFFF800;
			deviceDefinition.BootLoaderWriteStartAddress = 0xFFFFF800;
			deviceDefinition.BootLoaderEraseStartAddress = 0xFFFFF800;
			deviceDefinition.BootLoaderConfigStartAddress = 0xFFFFF800;
			deviceDefinition.BootLoaderKernelStartAddress = 0xFFFFF000;
			deviceDefinition.ComName = comPortSelectComboBox.Text;
			deviceDefinition.ApplicationReloadBaudrate = (uint)Convert.ToInt32(baudRateSelectComboBox.Text);
			deviceDefinition.ApplicationFileName = reloadFileName;
			deviceDefinition.BootLoaderInfoFileName = "b_info.mot";
			deviceDefinition.BootLoaderReadFileName = "b_read.mot";
			deviceDefinition.BootLoaderWriteFileName = "b_write.mot";
			deviceDefinition.BootLoaderEraseFileName = "b_erase.mot";
			deviceDefinition.BootLoaderConfigFileName = "b_config.mot";
			deviceDefinition.BootLoaderKernelFileName = "b_kernel.mot";

			// Gives the reload service its way to report progress and to ask for an abort through
			// StatusCallback.
			deviceDefinition.StatusCallback = new StatusCallbackDelagate(this.StatusCallback);
		}

		/// <summary>
		/// Runs after each file, port or baud change and after every reload. It clears all three
		/// info columns and reloads the file name from the dialog. The dialog name is empty until a
		/// file has been chosen, so a port change can run this with no file. Start stays disabled
		/// unless InitBuffer returns OK and at least one port exists.
		/// </summary>
		private void InitReloadBuffer()
		{
            startReloadButton.Enabled = false;

            FileInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);
            BootKernelInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);
            ApplicationInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);

            reloadFileName = openReloadFileDialog.FileName;
            reloadFileInput.Text = reloadFileName;

            if (null != deviceDefinition && null != serialConfig)
            {
			    deviceDefinition.ApplicationFileName = reloadFileName;
                deviceDefinition.ApplicationReloadBaudrate = 
								(uint)Convert.ToInt32(baudRateSelectComboBox.Text);
                serialConfig.ComName = comPortSelectComboBox.Text;
                // This has the same fallback as InitSerialConfig: if the bus configuration cannot
                // be read, including when busInfoService is null, the link runs at 9600.
                try
                {
                    LeStdComConfig leComConfig = busInfoService.LeStdComConfig;
                    serialConfig.BaudRate = leComConfig.GetInterface<SerialInterface>().BaudRate;
                }
                catch (Exception)
                {
                    serialConfig.BaudRate = 9600;
                }
                deviceDefinition.ComName = comPortSelectComboBox.Text;
                deviceDefinition.ApplicationFileName = reloadFileName;

			    EReloadResult result = reloadService.InitBuffer(EDeviceType.CR100, 
															    serialConfig, deviceDefinition);

                startReloadButton.Enabled = ((EReloadResult.RELOADRESULT_OK == result)
                                            && (comPortSelectComboBox.Items.Count > 0));
            }
		}

		private void SetEnabled(bool enabled)
		{
		}

		/// <summary>
		/// Only files ending in .mot are listed; cancelling the dialog leaves the current file and
		/// buffer as they were.
		/// </summary>
		private void SearchFileButton_Click(object sender, EventArgs e)
		{
				openReloadFileDialog.Filter = "FW File (*.mot)|*.mot";
				openReloadFileDialog.FilterIndex = 0;
				if (openReloadFileDialog.ShowDialog() == DialogResult.OK)
				{
                    InitReloadBuffer();
				}
		}

        // Open search file dialog by doubleclick in text box too
        private void ReloadFileInput_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SearchFileButton_Click(sender, null);
        }

        private void ComPortSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitReloadBuffer();
        }

		private void baudRateSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		    InitReloadBuffer();
		}

        /// <summary>
        /// Clears the DTM busy state and releases its communication before the reload thread
        /// starts. The flag set at the end lets StartReload continue. Nothing in this class clears
        /// it again.
        /// </summary>
        private void ReleaseDTMCommunication()
        {
            CdmDTMBase ownDevice = lookupService.LookFor<CdmDTMBase>();
            ownDevice.SetBusy(false);
            ownDevice._PrepareToReleaseCommunication();
            ownDevice._ReleaseCommunication();

            dtmCommunicationReleased = true;
        }

        delegate void StartReload_Callback();

        /// <summary>
        /// Runs on a worker thread, where InvokeRequired is true. After a 250 ms pause it runs
        /// StartReload on the UI thread through Invoke, so the reload and its callbacks run where
        /// the controls live.
        /// </summary>
        private void StartReloadThread()
        {
            if (this.InvokeRequired)
            {
                System.Threading.Thread.Sleep(250);
                StartReload_Callback d = new StartReload_Callback(StartReload);
                this.Invoke(d, new object[] { });
            }
            else
            {
                StartReload();
            }
        }

        /// <summary>
        /// Blocks the UI thread until the reload service returns, which is why the progress and
        /// status updates call Refresh to repaint at once. Whatever the result, it rebuilds the
        /// buffer for the current file and then enables the inputs again.
        /// </summary>
        private void StartReload()
        {
            EnableInputControls(false);

            reloadCanceledByUser = false;

            // Procedure
            UpdateStatusText("Preparing reload");
            System.Threading.Thread.Sleep(500);

            // Normally passes at once, because StartReloadButton_Click sets the flag before
            // starting the thread.
            while (!dtmCommunicationReleased)
            {
                System.Threading.Thread.Sleep(100);
            }
            
            BootKernelInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);
            ApplicationInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);

            EReloadResult result = reloadService.StartReload();

            // A reload cancelled through CancelReload can still return OK. The flag tells the two
            // messages apart.
            if (result == EReloadResult.RELOADRESULT_OK)
            {
                if (reloadCanceledByUser)
                {
                    MessageBox.Show(Resources.Reload_Canceled_Message,
                            Resources.Reload_Message,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Resources.Reload_Complete_Message,
                            Resources.Reload_Message,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Codes not in the dictionary give an empty text, and the raw result is still
                // passed as the second format argument.
                MessageBox.Show(string.Format(Resources.Reload_Failed_Error, GetResultMessage(result), result),
                            Resources.Reload_Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            InitReloadBuffer();

            MessageBox.Show(Resources.Reload_communication_disconnected_Message,
                        Resources.Serial_Com_Message,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

            EnableInputControls(true);
        }

		/// <summary>
		/// Disables the inputs, releases the DTM communication on the UI thread and only then
		/// starts the thread, so the flag is already set when StartReload checks it.
		/// </summary>
		private void StartReloadButton_Click(object sender, EventArgs e)
		{
            EnableInputControls(false);

            ReleaseDTMCommunication();

            System.Threading.Thread startReloadThread = new System.Threading.Thread(StartReloadThread);
            startReloadThread.Start();
		}

		private void ClearButton_Click(object sender, EventArgs e)
		{
			FirmwareReloadCtrl.ResetFirmwareData(this.reloadFileInput, 
												this.reloadProgressBar, 
												this.statusTextBox, 
												this.startReloadButton);

            FileInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);
            BootKernelInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);
            ApplicationInfoUpdate(string.Empty, string.Empty, string.Empty, string.Empty);
		}

        /// <summary>
        /// Start comes back only when a port exists. It does not check whether InitBuffer last
        /// succeeded, so callers that need that follow with InitReloadBuffer.
        /// </summary>
        private void EnableInputControls(bool enabled)
        {
            reloadFileInput.Enabled = enabled;
            searchFileButton.Enabled = enabled;
            comPortSelectComboBox.Enabled = enabled;
            baudRateSelectComboBox.Enabled = enabled;
            clearButton.Enabled = enabled;
            startReloadButton.Enabled = (enabled && comPortSelectComboBox.Items.Count > 0);
        }

		private void InitProgressBar(int startValue, int endValue)
		{
			reloadProgressBar.Maximum = Math.Max(startValue, endValue);
			reloadProgressBar.Value = startValue;
			this.Refresh();
		}

		/// <summary>
		/// Raises Maximum first when a value goes above it, because a ProgressBar throws if Value
		/// is set beyond Maximum.
		/// </summary>
		private void UpdateProgressBar(int currentValue)
		{
		    if (currentValue > reloadProgressBar.Maximum)
		    {
			    reloadProgressBar.Maximum = currentValue;
		    }
            reloadProgressBar.Value = currentValue;
			this.Refresh();
		}

		private void UpdateStatusText(string statusText)
		{
			statusTextBox.Text = statusText;
			statusTextBox.Refresh();
		}

		private void ReloadFinished(int status)
		{
		    reloadFileInput.Enabled = true;
		    searchFileButton.Enabled = true;
			clearButton.Enabled = true;
		}

        /// <summary>
        /// Fills column 0 with the header read from the reload file. Values are trimmed so that
        /// CompareColumns compares content without padding.
        /// </summary>
        private void FileInfoUpdate(string series, string version, string date, string checksum)
        {
            infoGridView.Rows[0].Cells[0].Value = series.Trim();
            infoGridView.Rows[1].Cells[0].Value = version.Trim();
            infoGridView.Rows[2].Cells[0].Value = date.Trim();
            infoGridView.Rows[3].Cells[0].Value = checksum.Trim();

            infoGridView.Refresh();
        }

        /// <summary>
        /// Fills column 1. Unlike the other two update methods, it does not refresh the grid
        /// itself.
        /// </summary>
        private void BootKernelInfoUpdate(string series, string version, string date, string checksum)
        {
            infoGridView.Rows[0].Cells[1].Value = series.Trim();
            infoGridView.Rows[1].Cells[1].Value = version.Trim();
            infoGridView.Rows[2].Cells[1].Value = date.Trim();
            infoGridView.Rows[3].Cells[1].Value = checksum.Trim();
        }

        private void ApplicationInfoUpdate(string series, string version, string date, string checksum)
        {
            infoGridView.Rows[0].Cells[2].Value = series.Trim();
            infoGridView.Rows[1].Cells[2].Value = version.Trim();
            infoGridView.Rows[2].Cells[2].Value = date.Trim();
            infoGridView.Rows[3].Cells[2].Value = checksum.Trim();

            infoGridView.Refresh();
        }

        private bool AreBootKernelsIdentical()
        {
            return CompareColumns(0, 1);
        }

        private bool AreApplicationsIdentical()
        {
            return CompareColumns(0, 2);
        }

        /// <summary>
        /// True only if every row, from series to checksum, holds equal text in both columns.
        /// Values are cast to string, so every cell in both columns must already hold a string.
        /// </summary>
        private bool CompareColumns(int refernceColumn, int compareColumn)
        {
            bool isEqual = true;
            foreach (DataGridViewRow infoView in infoGridView.Rows)
            {
                string refText = (string)infoView.Cells[refernceColumn].Value;
                string compText = (string)infoView.Cells[compareColumn].Value;
                isEqual &= refText.CompareTo(compText) == 0 ;
            }
            return isEqual;
        }

        private bool DoesApplicationTypeMatch()
        {
            string appType = GetTypeString(0);
            return GetTypeString(2) == appType;

        }

        private bool DoesBootTypeMatch()
        {
            string appType = GetTypeString(0);
            return GetTypeString(1) == appType;

        }

        /// <summary>
        /// Takes the first run of letters, optional whitespace and digits from the series row.
        /// Spaces are removed and the text is uppercased, so "bcl 8-xx" becomes "BCL8". If nothing
        /// matches, the result is an empty string.
        /// </summary>
        private string GetTypeString(int columnId)
        {
            string typeString = string.Empty;

            Regex typeRegEx = new Regex(@"[A-Za-z]+\s*[0-9]+");

            Match match = typeRegEx.Match((string)infoGridView.Rows[0].Cells[columnId].Value);
            if (match.Success)
            {
                typeString = match.Value.Replace(" ", string.Empty).ToUpper();
            }

            return typeString;
        }

        /// <summary>
        /// Reads the major number from the version row. It matches V or v, optional whitespace,
        /// digits, any single character and more digits, then takes the first digits, so "V2.10"
        /// gives 2. If nothing matches, the result is 0.
        /// </summary>
        private int GetMainVersion(int columnId)
        {
            int versionNr = 0;
            string versionString = string.Empty;

            Regex versionRegEx = new Regex(@"[Vv]\s*[0-9]+.[0-9]+");
            Regex numberRegEx = new Regex(@"[0-9]+");

            Match match = versionRegEx.Match((string)infoGridView.Rows[1].Cells[columnId].Value);
            if (match.Success)
            {   // Extract version number
                versionString = match.Value.ToUpper();
                match = numberRegEx.Match(versionString);
                if (match.Success)
                {   // Convert main version number
                    versionNr = Convert.ToInt32(match.Value);
                }
            }
 
            return versionNr;
        }

        /// <summary>
        /// Checked only when the file's type is BCL8; other types always count as compatible. The
        /// check fails when the file's major version is 1 and either device part is above 1, or
        /// when the file's is 2 or more and either part is 1. For example, file V1.05 with
        /// application V2.01 fails. A part that reads 0 never causes a failure.
        /// </summary>
        private bool AreVersionsCompatible()
        {
            bool versionsMatch = true;

            int ISMainVersion = 0;
            int bkMainVersion = 0;
            int fwMainVersion = 0;

            if (GetTypeString(0).CompareTo("BCL8") == 0)
            {   // Check versions
                ISMainVersion = GetMainVersion(0);
                bkMainVersion = GetMainVersion(1);
                fwMainVersion = GetMainVersion(2);

                if ((ISMainVersion == 1 && (bkMainVersion > 1 || fwMainVersion > 1)) ||
                    (ISMainVersion >= 2 && (bkMainVersion == 1 || fwMainVersion == 1)))
                {
                    versionsMatch = false;
                }
            }
            return versionsMatch;
        }

        /// <summary>
        /// Passes the abort request back to the reload service through the ref parameter. The flag
        /// makes StartReload show the cancel message.
        /// </summary>
        private void CancelReload(ref byte abort)
        {
            reloadCanceledByUser = true;
            UpdateStatusText("Cancelling");
            abort = (byte)0x01;
        }

        private void InitResultMessageDictionary()
        {
            resultMessageDictionary = new Dictionary<EReloadResult, string>();
            resultMessageDictionary.Add(EReloadResult.BAD_BL_CHECKSUM, "Bad bootloader checksum.");
            resultMessageDictionary.Add(EReloadResult.BAD_DECODER_CHECKSUM, "Bad decoder checksum.");
            resultMessageDictionary.Add(EReloadResult.BAD_RECORDSTRING_CHECKSUM, "Bad recordstring checksum.");
            resultMessageDictionary.Add(EReloadResult.BAD_RECORDTYPE, "Bad record type.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_BK_TFILE, "Can not open BK test file.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_CONFIG_FILE, "Can not open config file.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_DECODER_FILE, "Can not open decoder file.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_ERASE_FILE, "Can not open erase file.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_INFO_FILE, "Can not open info file.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_KERNEL_FILE, "Can not open kernel file.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_READ_FILE, "Can not open read file.");
            resultMessageDictionary.Add(EReloadResult.CANT_OPEN_WRITE_FILE, "Can not open write file.");
            resultMessageDictionary.Add(EReloadResult.CHKSUM_ERROR, "Invalid message check sum.");
            resultMessageDictionary.Add(EReloadResult.Err_SyncBackSignal, "Can not receive synchronisation address.");
            resultMessageDictionary.Add(EReloadResult.ERROR_BOOTKERNEL, "Boot kernel failed.");
            resultMessageDictionary.Add(EReloadResult.ERROR_ERASE_TYPE, "Device could not erase flash.");
            resultMessageDictionary.Add(EReloadResult.ERROR_SYNCSEARCH, "Can not synchronise with device.");
            resultMessageDictionary.Add(EReloadResult.RELOADRESULT_BK8_ERROR_REMINDER, "BPS 8 boot kernel has to be loaded before.");
            resultMessageDictionary.Add(EReloadResult.RELOADRESULT_COULD_NOT_DETECT_STATE, "Could not detect device state.");
            resultMessageDictionary.Add(EReloadResult.RELOADRESULT_COULD_NOT_OPEN_COM, "Com port could not be opened.");
            resultMessageDictionary.Add(EReloadResult.RELOADRESULT_CANCELED, "Reload has been canceled.");
            resultMessageDictionary.Add(EReloadResult.RELOADRESULT_DEVICE_VERSION_MISMATCH, 
                "The selected firmware revision is not compatible to the hardware of the connected device." +
                "\n\nPlease select another firmware revision.");
            resultMessageDictionary.Add(EReloadResult.RESET2DEFAULT, "Reset to factory default settings failed.");
            resultMessageDictionary.Add(EReloadResult.RESPONSE_ERROR, "Device does not response or response message was incorrect.");
            resultMessageDictionary.Add(EReloadResult.VERIFY_ERROR, "Verification error.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_BAUDRATE, "Invalid baud rate.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_COMNAME, "Invalid COM name.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_COM_HANDLE, "Invalid COM handle.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_DATABITS, "Invalid data bit settings.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_BK_TEST_ERROR, "Invalid BK test file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_CONFIG_FILE, "Invalid config file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_DECODER_FILE, "Invalid decoder file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_ERASE_FILE, "Invalid erase file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_INFO_FILE, "Invalid info file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_KERNEL_FILE, "Invalid kernel file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_READ_FILE, "Invalid read file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_FB_WRITE_FILE, "Invalid write file.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_PARITY, "Invalid parity settings");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_PURGECOM, "Invalid purge COM.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_RECEIVE, "No message or no valid message recieved.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_STARSTOPBITS, "Invalid start / stop bit settings.");
            resultMessageDictionary.Add(EReloadResult.RETC_INVALID_TRANSMIT, "Invalid transmit.");
            resultMessageDictionary.Add(EReloadResult.RETC_UNKNOWN_ERROR, "An unknown error has occured.");
            resultMessageDictionary.Add(EReloadResult.RELOADRESULT_OK, "Result OK.");
            resultMessageDictionary.Add(EReloadResult.UNDEFINED_DEVICE, 
                "The device type could not be detected or the device type is unknown.");
        }

        /// <summary>
        /// Returns an empty string for any result code that has no entry.
        /// </summary>
        private string GetResultMessage(EReloadResult result)
        {
            string message = string.Empty;

            if (resultMessageDictionary.ContainsKey(result))
            {
                message = resultMessageDictionary[result];
            }

            return message;
        }
	}
}
