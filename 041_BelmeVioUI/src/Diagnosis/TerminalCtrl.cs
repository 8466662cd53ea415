/*
 * Shows the serial telegrams a device sends and receives, and lets the user send commands to it
 * from preset buttons, a free-text input line or buttons loaded from a user command file. The
 * constructor resolves its services from the lookup, builds the layout and display options, and
 * fits the buttons to the device label. When the control gets a parent it subscribes a recurring
 * channel on the transaction service. The send and receive callbacks marshal each telegram onto
 * the UI thread with Invoke to PrintTelegram, which formats it using the shared options and the
 * current direction and appends prefixed lines. Connection changes enable or disable the buttons
 * and subscribe or unsubscribe the channel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telnelin.Common.Data;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.TransactionService;
using BelmeVioUI.Properties;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using log4net;
using Unassigned.toolSerialTerm;
using Ixmerix.UIControlLibrary;
using Alrotra.FDT.CR1xxDTM.Constants;
using TerminalOptions = Alrotra.BCL148UI.Diagnosis.TerminalOptions;

namespace BelmeVioUI.Diagnosis
{
    public partial class TerminalCtrl : DtmAppContent
    {
        /// <summary>
        /// Service locator that every other service below is resolved from; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private Lookup lookup = null;
        private LeToolStrip toolStripService = null;
        private ToolStripItemList toolStripItems = null;
        private ISerialTransactionService transactionService = null;
        private ILog logger = null;
        private EventClient eventClient = null;
        /// <summary>
        /// Cached delegate to PrintTelegram, used by the transaction callbacks to Invoke onto the
        /// UI thread; it is assigned at the end of the constructor.
        /// </summary>
        private PrintTelegramData onPrintTelegram;
        /// <summary>
        /// Display settings shared by the formatting, prefix and colour methods and by the context
        /// menu; the options dialog replaces the whole object.
        /// </summary>
        private TerminalOptions options;
        /// <summary>
        /// Holds the path of the user command file under Constants.UcfStorageKey.
        /// </summary>
        private DataStorage _dataStorage;
        private string _deviceLabel;
        private string _userDefinedCommandsFilePath;

        public TerminalCtrl()
        {
        }

        /// <summary>
        /// Resolves the services first, then builds the toolbar and the layout, then derives the
        /// options and button texts from it, and finally adapts the layout to the device label.
        /// </summary>
        public TerminalCtrl(Lookup lookup)
        {
            if (lookup != null)
            {
                this.lookup = lookup;
                toolStripService = this.lookup.LookFor<LeToolStrip>();
                transactionService = this.lookup.LookFor<ISerialTransactionService>();
                logger = this.lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                // Keeps the button state and the channel subscription in step with the connection
                // for as long as this control exists.
                eventClient.ConnectionStateChanged += OnConnectionStateChanged;
                _dataStorage = this.lookup.LookFor<DataStorage>();
                _deviceLabel = this.lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetSystemGuiLabel();
            }

            InitializeToolBar();
            // Must run before InitializeOptions and InitializeButtonTexts, because both read or
            // overwrite controls that this call creates.
            InitializeComponent();
            // Reads terminalOutput's back colour, font and word wrap, so it can only run once the
            // designer layout exists.
            InitializeOptions();
            InitializeButtonTexts();

            _userDefinedCommandsFilePath = Constants.DefaultUcfFilePath;

            // For CR100 devices the two continuous-decoding buttons are hidden, and the
            // switching-output buttons are moved into their slots.
            if (_deviceLabel != null
                && Regex.IsMatch(_deviceLabel, "CR100"))
            {
                switchOffBtn.Top = activationContinuousBtn.Top;
                activationContinuousBtn.Visible = false;
                switchOnBtn.Top = deactivationContinuousBtn.Top;
                deactivationContinuousBtn.Visible = false;
            }

            // For BCL8 devices the Define User Commands button and the user command panel take the
            // two switching-output slots, which the CR100 branch may already have moved.
            if (_deviceLabel != null
                && Regex.IsMatch(_deviceLabel, "BCL8"))
            {
                defineUserCommandsBtn.Visible = true;
                defineUserCommandsBtn.Top = switchOffBtn.Top;

                ucfButtons.Visible = true;
                ucfButtons.Top = switchOnBtn.Top;
                // Simplifies to terminal bottom minus panel top minus 1. With the designer sizes,
                // the top is 295 and terminalOutput spans 10 + 400, so the height becomes 410 −
                // 295 − 1 = 114 and the panel ends one pixel above the output box.
                ucfButtons.Height = ((ucfButtons.Height + (terminalOutput.Height - ucfButtons.Bottom)) +
                                     terminalOutput.Location.Y) - 1;
                ucfButtons.VerticalScroll.Visible = true; // otherwise .Enabled is always true
                // Scrolling starts disabled; ResetUcfButtonsScrollbar decides later whether the
                // loaded buttons need it.
                ucfButtons.VerticalScroll.Enabled = false;
                ucfButtons.HorizontalScroll.Enabled = false;


                // On first use the key is created in local storage and given the default file
                // path, so the Get call below always finds a value.
                if (!_dataStorage.Contains(Constants.UcfStorageKey))
                {
                    _dataStorage.Add(Constants.UcfStorageKey, StorageType.LOCAL);
                    _dataStorage.Set(Constants.UcfStorageKey, Constants.DefaultUcfFilePath);
                }

                // The dialog is only constructed here, not shown; it loads the stored file so its
                // DataTable can be turned into buttons.
                UserCommandFileDialog userCommandFile =
                    new UserCommandFileDialog(
                        lookup, _dataStorage.Get<string>(Constants.UcfStorageKey));
                CreateUserDefinedCommandButtonFromDataTable(userCommandFile.DataTable);

                ResetUcfButtonsScrollbar();
            }

            // Sets the initial button state from the current connection; later changes arrive
            // through OnConnectionStateChanged.
            SetEnabled(transactionService.Connected);
            onPrintTelegram = PrintTelegram;

            // Hooks the shortcut handler on each direct child, so a command shortcut works
            // wherever focus sits among them.
            foreach (Control control in Controls)
            {
                control.KeyDown += Control_KeyDown;
            }
        }

        #region ...private functions...

        /// <summary>
        /// Direction of the telegram printed most recently; the control starts at NONE until the
        /// first telegram arrives.
        /// </summary>
        public enum ETransactionDirection
        {
            RX,
            TX,
            NONE
        }

        private ETransactionDirection transactionDirection = ETransactionDirection.NONE;

        /// <summary>
        /// Changing the direction first ends the current output line, so text from the other side
        /// never continues on the same line. Setting the same value again does nothing.
        /// </summary>
        private ETransactionDirection TransactionDirection
        {
            get { return transactionDirection; }
            set
            {
                if (value != this.transactionDirection)
                {
                    var previousDirection = transactionDirection;
                    transactionDirection = value;

                    ////force new line before change the direction
                    if (!IsNewLine())
                    {
                        terminalOutput.AppendText(Environment.NewLine);
                    }

                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("Transmission Direction changed {0} -> {1}",
                                           previousDirection, value);
                    }
                }
            }
        }

        private delegate void PrintTelegramData(byte[] telegramData, ETransactionDirection direction);

        /// <summary>
        /// Runs on the UI thread; both transaction callbacks reach it through Invoke. Null or empty
        /// data is still logged, but it neither changes the direction nor prints anything.
        /// </summary>
        public void PrintTelegram(byte[] telegramData, ETransactionDirection direction)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }

            LoggTelegram(telegramData, direction);

            if (telegramData == null || telegramData.Length == 0)
            {
                return;
            }

            TransactionDirection = direction;

            TerminalWrite(FormatDisplayMessage(telegramData));
        }

        /// <summary>
        /// Each piece between newlines becomes its own output line with the current prefix and
        /// colour. For example, "OK\r\n" splits into "OK" and "", so a second line holding only the
        /// prefix follows.
        /// </summary>
        private void TerminalWrite(string telegramData)
        {
            var lines = Regex.Split(telegramData, Environment.NewLine);

            foreach (var str in lines)
            {
                if (lines.Length != 0)
                {
                    FormatTerminal();
                    terminalOutput.AppendText(GetLinePrefix());
                    terminalOutput.AppendText(str);
                    terminalOutput.AppendText(Environment.NewLine);
                }
            }

            terminalOutput.ScrollToCaret();
        }

        /// <summary>
        /// Called by the transaction service for each outgoing telegram. Invoke blocks the caller
        /// until the telegram has been printed as TX.
        /// </summary>
        public void OnSendCB(byte[] sendData)
        {
            if (IsHandleCreated)
            {
                Invoke(onPrintTelegram, new object[] { sendData, ETransactionDirection.TX });
            }
        }

        /// <summary>
        /// Called for each response on the subscribed channel; the received telegram is printed as
        /// RX.
        /// </summary>
        public void OnTransactionCB(ITransactionCommand command)
        {
            if (IsHandleCreated)
            {
                Invoke(onPrintTelegram, new object[] { command.RecvTele, ETransactionDirection.RX });
            }
        }

        /// <summary>
        /// On OK the new options take effect at once for background colour and word wrap; the font
        /// is applied on the next write by FormatTerminal.
        /// </summary>
        private void OnShowOptionsDialog(object sender, EventArgs e)
        {
            TerminalOptionsDialog optionDialog = new TerminalOptionsDialog(lookup, options);
            if (DialogResult.OK == optionDialog.ShowDialog(this))
            {
                this.options = optionDialog.Options;
                this.terminalOutput.BackColor = this.options.BackgroundColor;
                this.terminalOutput.WordWrap = this.options.WordWrap;
            }
        }

        private void OnClearToolStripMenuItem(object sender, EventArgs e)
        {
            TerminalCtrlHelper.ClearTerminalOutput(terminalOutput);
        }

        private void OnSaveToFileToolStripMenuItem(object sender, EventArgs e)
        {
            TerminalCtrlHelper.SaveToFile(new SaveFileDialogWrapper(saveFileDialog),
                                          new RichTextBoxWrapper(terminalOutput));
        }

        /// <summary>
        /// Binds the print document to the current output, device label and font, then shows the
        /// preview first and the printer dialog second. Printing happens only if both dialogs are
        /// confirmed.
        /// </summary>
        private void OnPrintToolStripMenuItem(object sender, EventArgs e)
        {
            this.leTerminalPrintDocument.TerminalOutput = this.terminalOutput;
            this.leTerminalPrintDocument.DeviceLabel = _deviceLabel;
            this.leTerminalPrintDocument.PrintFont = this.terminalOutput.Font;

            printPreviewDialog.Document = this.leTerminalPrintDocument;
            printDialog.Document = this.leTerminalPrintDocument;
            if (printPreviewDialog.ShowDialog() == DialogResult.OK
                && printDialog.ShowDialog() == DialogResult.OK)
            {
                this.leTerminalPrintDocument.Print();
            }
        }

        /// <summary>
        /// Builds the toolbar items, which duplicate the context menu actions; they are kept in
        /// toolStripItems and added to the shared tool strip in OnParentChanged.
        /// </summary>
        private void InitializeToolBar()
        {
            LeToolStripSeparator tsSeparator = null;
            LeToolStripButton tsButton = null;

            toolStripItems = new ToolStripItemList(10);

            tsButton = new LeToolStripButton();
            tsButton.ToolTipText = Resources.Terminal_ToolBar_Options;
            tsButton.Image = Resources.settings;
            tsButton.Click += OnShowOptionsDialog;
            toolStripItems.Add(tsButton);

            tsButton = new LeToolStripButton();
            tsButton.ToolTipText = Resources.Terminal_ToolBar_Clear;
            tsButton.Image = Resources.eraser;
            tsButton.Click += OnClearToolStripMenuItem;
            toolStripItems.Add(tsButton);

            tsButton = new LeToolStripButton();
            tsButton.ToolTipText = Resources.Terminal_ToolBar_SaveToFile;
            tsButton.Image = global::Ixmerix.UIControlLibrary.Properties.Resources.Save2Disk32;
            tsButton.Click += OnSaveToFileToolStripMenuItem;
            toolStripItems.Add(tsButton);

            tsButton = new LeToolStripButton();
            tsButton.ToolTipText = Resources.Terminal_ToolBar_Print;
            tsButton.Image = global::Ixmerix.UIControlLibrary.Properties.Resources.Print32;
            tsButton.Click += OnPrintToolStripMenuItem;
            toolStripItems.Add(tsButton);

            tsSeparator = new LeToolStripSeparator();
            tsSeparator.Name = "SepLeft1";
            tsSeparator.Alignment = ToolStripItemAlignment.Left;
            toolStripItems.Add(tsSeparator);
        }

        /// <summary>
        /// Replaces the designer texts with resource strings; the Define User Commands button keeps
        /// its designer text.
        /// </summary>
        private void InitializeButtonTexts()
        {
            // ReSharper disable LocalizableElement
            // ReSharper disable PossibleNullReferenceException
            this.versionBtn.Text = Resources.Terminal_ButtonText_Version;
            this.factoryDefaultBtn.Text = Resources.Terminal_ButtonText_FactoryDefault;
            this.resetBtn.Text = Resources.Terminal_ButtonText_Reset;
            this.deactivationBtn.Text = Resources.Terminal_ButtonText_DeactivateDecoding;
            this.activationBtn.Text = Resources.Terminal_ButtonText_ActivateDecoding;
            this.msgSendBtn.Text = Resources.Terminal_ButtonText_Send;
            this.switchOffBtn.Text =Resources.Terminal_ButtonText_ResetSwitchingOutput;
            this.switchOnBtn.Text = Resources.Terminal_ButtonText_SetSwitchingOutput;
            this.deactivationContinuousBtn.Text = Resources.Terminal_ButtonText_StopContinuousDecoding;
            this.activationContinuousBtn.Text = Resources.Terminal_ButtonText_StartContinuousDecoding;
            this.idBtn.Text = Resources.Terminal_ButtonText_DeviceIdentification;
            // ReSharper restore PossibleNullReferenceException
            // ReSharper restore LocalizableElement
        }

        /// <summary>
        /// Handles connection changes reported by the event client: the buttons follow the new
        /// state, and the channel is subscribed or released.
        /// </summary>
        protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            SetEnabled(e.Connected);
            Subscribe(e.Connected);
        }

        /// <summary>
        /// Attaching to a parent hides the parent's action area, adds this control's toolbar items
        /// and subscribes if a connection exists; detaching releases the channel.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (Parent != null)
            {
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }

                if (toolStripItems != null)
                {
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                Subscribe(transactionService.Connected);
            }
            else
            {
                Subscribe(false);
            }
        }

        /// <summary>
        /// The RX prefix uses the device type's name and the TX prefix uses "PC", both padded to
        /// the same width. With a five-character name, both prefixes are nine characters long, so
        /// the telegram text lines up.
        /// </summary>
        private void InitializeOptions()
        {
            if (options == null)
            {
                options = new TerminalOptions();
            }

            var vendor = lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            var pc = "PC";
            var length = Math.Max(vendor.Length, pc.Length);
            options.RxPrefix = vendor.PadRight(length, ' ') + " -> ";
            options.TxPrefix = pc.PadRight(length, ' ') + " -> ";
            options.RxColor = Color.Red;
            options.TxColor = Color.Black;
            options.BackgroundColor = terminalOutput.BackColor;
            options.TerminalFont = terminalOutput.Font;
            options.WordWrap = terminalOutput.WordWrap;
            options.HexDisplay = false;
            options.ShowLineNumber = true;
            options.ShowTime = true;
            options.ShowDate = false;
        }

        /// <summary>
        /// Enables or disables the command controls and the user command panel together; the two
        /// switching-output buttons stay disabled in every case.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            TerminalCtrlHelper.SetEnabled(new System.Collections.Generic.List<Control> { versionBtn
                                                                                       , idBtn
                                                                                       , factoryDefaultBtn
                                                                                       , resetBtn
                                                                                       , activationBtn
                                                                                       , deactivationBtn
                                                                                       , msgSendBtn
                                                                                       , ucfButtons
                                                                                       , activationContinuousBtn
                                                                                       , deactivationContinuousBtn
                                                                                       }, enabled);

            switchOnBtn.Enabled = false;
            switchOffBtn.Enabled = false;
        }

        /// <summary>
        /// Acts only when the subscription state differs from the one requested, so repeated calls
        /// with the same value change nothing.
        /// </summary>
        private void Subscribe(bool subscribe)
        {
            if (transactionService.ChannelIsSubscribed && !subscribe)
            {
                transactionService.UnsubscribeChannel();
            }
            else if (!transactionService.ChannelIsSubscribed && subscribe)
            {
                // Subscribes with a new GUID as request id and an empty payload, as a recurring,
                // non-exclusive request. Received data goes to OnTransactionCB and sent data to
                // OnSendCB.
                transactionService.TransactionRequest(Guid.NewGuid().ToString("D"),
                                                      new byte[] { },
                                                      lookup,
                                                      OnTransactionCB,
                                                      eChannelSubscribeTypes.NON_EXCLUSIVE,
                                                      eRequestType.RECURRING,
                                                      OnSendCB);
            }
        }

        /// <summary>
        /// Shared by the fixed command buttons and the user command buttons, all of which carry
        /// their command text in Tag; the button itself is passed to the helper.
        /// </summary>
        private void OnCmdBtnClick(object sender, EventArgs e)
        {
            TerminalCtrlHelper.CommandButtonClick(sender as Button, transactionService, lookup);
        }

        /// <summary>
        /// Sends the input box text as it stands; the box is not cleared afterwards.
        /// </summary>
        private void OnMsgSendBtnClick(object sender, EventArgs e)
        {
            TerminalCtrlHelper.SendButtonClick(terminalInput.Text, transactionService, lookup);
        }

        /// <summary>
        /// Returns the direction prefix without a timestamp; it is used only to label log entries.
        /// </summary>
        private string DirectionPrefix(ETransactionDirection direction)
        {
            switch(direction)
            {
                case ETransactionDirection.RX:
                    return options.RxPrefix;
                case ETransactionDirection.TX:
                    return options.TxPrefix;
                case ETransactionDirection.NONE:
                default:
                    return string.Empty;
            }
        }

        private void SetSelectionColor(ETransactionDirection direction)
        {
            switch(direction)
            {
                case ETransactionDirection.RX:
                    terminalOutput.SelectionColor = options.RxColor;
                    break;
                case ETransactionDirection.TX:
                    terminalOutput.SelectionColor = options.TxColor;
                    break;
                case ETransactionDirection.NONE:
                default:
                    terminalOutput.SelectionColor = terminalOutput.ForeColor;
                    break;
            }
        }

        /// <summary>
        /// Writes telegrams to the log only when debug logging is on. ASCII decoding turns each
        /// byte above 127 into '?', so the log can differ from the hex display.
        /// </summary>
        private void LoggTelegram(byte[] telegramData, ETransactionDirection direction)
        {
            if (!logger.IsDebugEnabled)
            {
                return;
            }

            if (telegramData != null && telegramData.Length > 0)
            {
                logger.DebugFormat("Transaction Data {0} : {1}",
                                   DirectionPrefix(direction),
                                   System.Text.Encoding.ASCII.GetString(telegramData, 0, telegramData.Length));
            }
            else
            {
                logger.DebugFormat("No Transaction Data {0}",
                                   DirectionPrefix(direction));
            }
        }

        /// <summary>
        /// Enter (character 13) sends the input; marking the key handled keeps the single-line box
        /// from handling the key itself.
        /// </summary>
        private void OnTerminalInputKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                OnMsgSendBtnClick(null, null);
            }
        }

        /// <summary>
        /// With CheckOnClick the check mark is already toggled when Click fires, so Checked holds
        /// the new state. The change affects only telegrams printed later.
        /// </summary>
        private void OnHexEnabledToolStripMenuItemClick(object sender, EventArgs e)
        {
            options.HexDisplay = hexEnabledToolStripMenuItem.Checked;
        }

        private void OnShowLinenumberToolStripMenuItemClick(object sender, EventArgs e)
        {
            options.ShowLineNumber = showLinenumberToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The control is updated at once as well as the option, unlike the hex and line number
        /// settings.
        /// </summary>
        private void OnWordWrapToolStripMenuItemClick(object sender, EventArgs e)
        {
            options.WordWrap = wordWrapToolStripMenuItem.Checked;
            terminalOutput.WordWrap = options.WordWrap;
        }

        /// <summary>
        /// One handler serves both copy items and tells them apart by sender. The length checks
        /// stop an empty string from reaching Clipboard.SetText, which rejects it.
        /// </summary>
        private void OnCopyToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }

            if (sender == copyAllToolStripMenuItem
                && terminalOutput.TextLength > 0)
            {
                Clipboard.SetText(terminalOutput.Text);
            }
            else if (sender == copySelectionToolStripMenuItem
                     && terminalOutput.SelectionLength > 0)
            {
                Clipboard.SetText(terminalOutput.SelectedText);
            }
        }

        /// <summary>
        /// Hex mode writes each byte as two uppercase digits with a space before it; only the first
        /// byte omits the space, and only if the output already ends with one. For example, bytes
        /// 0x02 0x41 give " 02 41". Otherwise the bytes are decoded as ASCII.
        /// </summary>
        private string FormatDisplayMessage(byte[] msgData)
        {
            string sMsg = string.Empty;

            if (msgData.Length == 0)
            {
                return sMsg;
            }

            if (options.HexDisplay)
            {
                foreach (byte data in msgData)
                {
                    if (sMsg.Length > 0
                        || !terminalOutput.Text.EndsWith(" "))
                    {
                        sMsg += " ";
                    }

                    sMsg += string.Format("{0:X2}", data);
                }
            }
            else
            {
                sMsg += System.Text.Encoding.ASCII.GetString(msgData, 0, msgData.Length);
            }

            return sMsg;
        }

        /// <summary>
        /// True when the box is empty or its text ends in a newline, because the last entry in
        /// Lines is then empty.
        /// </summary>
        private bool IsNewLine()
        {
            bool isNewLine = false;

            int lineCount = terminalOutput.Lines.Length;

            if (lineCount == 0 || terminalOutput.Lines[lineCount - 1].Length == 0)
            {
                isNewLine = true;
            }

            return isNewLine;
        }

        /// <summary>
        /// The line number is Lines.Length, which counts the empty trailing line, so it equals the
        /// number of the line about to be written: after "a\nb\n" it is 3, shown as "003: ". An
        /// empty box gives 0, which is raised to 1. Date and time use the current culture's short
        /// date and long time.
        /// </summary>
        private string GetLinePrefix()
        {
            DateTime now = DateTime.Now;
            string outputPrefix = string.Empty;

            if (options.ShowLineNumber)
            {
                int count = terminalOutput.Lines.Length;
                outputPrefix += string.Format("{0:D3}: ", Math.Max(1, count));
            }

            if (options.ShowDate)
            {
                outputPrefix += now.ToString("d") + " ";
            }

            if (options.ShowTime)
            {
                outputPrefix += now.ToString("T") + " ";
            }

            switch (this.TransactionDirection)
            {
                case ETransactionDirection.RX:
                    outputPrefix += options.RxPrefix;
                    break;
                case ETransactionDirection.TX:
                    outputPrefix += options.TxPrefix;
                    break;
                case ETransactionDirection.NONE:
                default:
                    outputPrefix += string.Empty;
                    break;
            }

            return outputPrefix;
        }

        /// <summary>
        /// Setting Font re-fonts the whole box. The caret is moved to the end with an empty
        /// selection, so the colour set next applies only to the text appended after it.
        /// </summary>
        private void FormatTerminal()
        {
            terminalOutput.Font = this.options.TerminalFont;
            terminalOutput.SelectionStart = terminalOutput.TextLength;
            terminalOutput.SelectionLength = 0;
            SetSelectionColor();
        }

        /// <summary>
        /// Picks the colour from the current TransactionDirection, which the caller has already set
        /// for this telegram.
        /// </summary>
        private void SetSelectionColor()
        {
            switch (this.TransactionDirection)
            {
                case ETransactionDirection.RX:
                    terminalOutput.SelectionColor = options.RxColor;
                    break;
                case ETransactionDirection.TX:
                    terminalOutput.SelectionColor = options.TxColor;
                    break;
                case ETransactionDirection.NONE:
                default:
                    terminalOutput.SelectionColor = terminalOutput.ForeColor;
                    break;
            }
        }

        /// <summary>
        /// Refreshes the item states and check marks each time the menu opens, so they match option
        /// changes made through the dialog or the toolbar.
        /// </summary>
        private void OnTerminalOutputContextMenuOpening(object sender, CancelEventArgs e)
        {
            clearToolStripMenuItem.Enabled = (this.terminalOutput.TextLength > 0);
            copyToolStripMenuItem.Enabled = (this.terminalOutput.TextLength > 0);
            copyAllToolStripMenuItem.Enabled = copyToolStripMenuItem.Enabled;
            copySelectionToolStripMenuItem.Enabled = (this.terminalOutput.SelectionLength > 0);
            printToolStripMenuItem.Enabled = (this.terminalOutput.TextLength > 0);
            hexEnabledToolStripMenuItem.Checked = this.options.HexDisplay;
            showLinenumberToolStripMenuItem.Checked = this.options.ShowLineNumber;
            wordWrapToolStripMenuItem.Checked = this.options.WordWrap;
        }

        #endregion

        # region User defined commands

        /// <summary>
        /// Delegates to the helper, giving it the panel that receives the buttons and this control.
        /// </summary>
        private void CreateUserDefinedCommandButtonFromDataTable(DataTable dataTable)
        {
            TerminalCtrlHelper.CreateUserDefinedCommandButtonFromDataTable(dataTable, ucfButtons, this);
        }

        /// <summary>
        /// The shortcut, if any, is shown in brackets, for example "Reset [F5]". Buttons are
        /// stacked 23 pixels apart by index, so index 2 sits at y = 46. Clicks go through
        /// OnCmdBtnClick, like the fixed buttons.
        /// </summary>
        public Button CreateUserDefinedCommandButton(string commandName,
                                                      string command,
                                                      int buttonIndex,
                                                      string shortcut)
        {
            Button newButton = new Button();
            newButton.Text =
                // ReSharper disable once PossibleNullReferenceException
                string.IsNullOrEmpty(shortcut) ? commandName : commandName + " [" + shortcut + "]";
            newButton.Tag = command;
            newButton.Size = new Size(130, 23);
            newButton.BackColor = Color.FromArgb(225, 225, 225);
            newButton.Location = new Point(0, newButton.Height * buttonIndex);
            newButton.Click += OnCmdBtnClick;
            return newButton;
        }

        /// <summary>
        /// Logs the new size at Info level on every resize.
        /// </summary>
        private void TerminalCtrl_Resize(object sender, EventArgs e)
        {
            logger.Info(string.Format("Width: {0}, Height: {1}", Width, Height));
        }

        /// <summary>
        /// Opens the dialog with the stored file path. On OK it stores the chosen path, if the key
        /// exists, and rebuilds the buttons; the scrollbar is reset whatever the result.
        /// </summary>
        private void DefineUserCommands_Click(object sender, EventArgs e)
        {
            UserCommandFileDialog userCommandFile =
                new UserCommandFileDialog(lookup, _dataStorage.Get<string>(Constants.UcfStorageKey));
            userCommandFile.ShowDialog();

            if (userCommandFile.DialogResult.Equals(DialogResult.OK))
            {
                // ReSharper disable once PossibleNullReferenceException
                if (_dataStorage.Contains(Constants.UcfStorageKey))
                {
                    _dataStorage.Set(Constants.UcfStorageKey, userCommandFile.UcfFilePath);
                }
                CreateUserDefinedCommandButtonFromDataTable(userCommandFile.DataTable);
            }

            ResetUcfButtonsScrollbar();
        }

        /// <summary>
        /// Turns on AutoScroll so the panel decides whether its buttons overflow. If no vertical
        /// bar is needed, AutoScroll is switched off and a visible but disabled bar is shown, so a
        /// scrollbar appears in both cases and is enabled only when the buttons overflow.
        /// </summary>
        private void ResetUcfButtonsScrollbar()
        {
            ucfButtons.VerticalScroll.Enabled = true;
            ucfButtons.VerticalScroll.Visible = false;
            ucfButtons.AutoScroll = true;

            if (!this.ucfButtons.VerticalScroll.Visible)
            {
                ucfButtons.AutoScroll = false;
                ucfButtons.VerticalScroll.Visible = true;
                ucfButtons.VerticalScroll.Enabled = false;
            }
        }

        /// <summary>
        /// The key's position in CommandShortcutsKeys picks the user command button at the same
        /// index: the third key clicks the third button, if at least three exist. A listed key with
        /// no matching button is still marked handled.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Constants.CommandShortcutsKeys.Contains(e.KeyCode))
            {
                return;
            }
            for (int i = 0; i < Constants.CommandShortcutsKeys.Count; i++)
            {
                if (!Constants.CommandShortcutsKeys[i].Equals(e.KeyCode))
                {
                    continue;
                }
                if (i < ucfButtons.Controls.Count)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    // ReSharper disable once PossibleInvalidCastExceptionInAsOperator
                    (ucfButtons.Controls[i] as Button).PerformClick();
                }
                e.Handled = true;
                break;
            }
        }

        # endregion
    }
}
