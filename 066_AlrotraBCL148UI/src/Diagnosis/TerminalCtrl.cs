/*
 * Implements a serial terminal for a connected device as a hosted control. Outgoing and incoming
 * telegrams arrive through the transaction service's send and transaction callbacks. Each one is
 * written to a read-only rich text box, with a per-line prefix of line number, time and a
 * direction label, in a colour chosen by direction. Commands go out from the input box, from
 * preset buttons whose Tag holds the command text, from the focus activate and deactivate buttons,
 * and from a command file that a background thread sends line by line. The channel subscription
 * follows the connection state and whether the control has a parent, and sent commands are kept in
 * a history that the Up and Down keys browse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telnelin.UIControlLibrary;
using Telnelin.TransactionService;
using Telnelin.Services;
using log4net;
using System.IO;
using Ixmerix.UIControlLibrary;
using Alrotra.Serial.TransactionService;
using System.Threading;
using System.Text.RegularExpressions;
using System.ComponentModel;
using dtmMANAGERWrapper;

namespace Alrotra.BCL148UI.Diagnosis
{
    /// <summary>
    /// Resolves its services from the Lookup passed to the constructor and keeps every display
    /// setting in one TerminalOptions instance that the formatting methods read on each write.
    /// </summary>
    public class TerminalCtrl : DtmAppContent
    {
        private Lookup lookup;
        private LeToolStrip toolStripService;
        private ToolStripItemList toolStripItems;
        /// <summary>
        /// Carries every command and the channel subscription; its Connected flag decides whether
        /// the command controls are enabled.
        /// </summary>
        private ISerialTransactionService transactionService;
        private ILog logger;
        private EventClient eventClient;
        /// <summary>
        /// Bound to PrintTelegram at the end of the constructor, so OnSendCB can pass it to Invoke
        /// and have the printing run on the control's thread.
        /// </summary>
        private PrintTelegramData onPrintTelegram;
        /// <summary>
        /// Holds the current display settings; the options dialog replaces the whole object on OK,
        /// while the context menu toggles change single fields in place.
        /// </summary>
        private TerminalOptions options;
        private string deviceLabel;
        /// <summary>
        /// Sent commands with consecutive duplicates collapsed; cmdIndex is the browse position and
        /// is reset to Count after each send, so the first Up key shows the newest entry.
        /// </summary>
        private List<string> commandHistory;
        private int cmdIndex;
        private LeToolStripButton sendCmdFileToolButton;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts at NONE, so the first telegram in either direction counts as a change of
        /// direction.
        /// </summary>
        private ETransactionDirection transactionDirection = ETransactionDirection.NONE;

        /// <summary>
        /// Direction of a telegram: RX for data received from the device, TX for data the PC sent,
        /// NONE before any traffic; it picks the prefix label and the text colour.
        /// </summary>
        public enum ETransactionDirection
        {
            RX,
            TX,
            NONE
        }

        /// <summary>
        /// Signature of PrintTelegram, used to hand telegrams to it through Invoke.
        /// </summary>
        private delegate void PrintTelegramData(byte[] telegramData, ETransactionDirection direction);

        /// <summary>
        /// TerminalCtrl Constructor
        /// </summary>
        /// <param name="lookup"></param>
        public TerminalCtrl(Lookup lookup)
        {
            // Without a lookup none of the services are resolved, and the fields stay null.
            if ((lookup) != null)
            {
                this.lookup = lookup;
                toolStripService = this.lookup.LookFor<LeToolStrip>();
                transactionService = this.lookup.LookFor<ISerialTransactionService>();
                logger = this.lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(this.GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();

                // Connection changes toggle the command controls and subscribe or unsubscribe the
                // channel through OnConnectionStateChanged.
                eventClient.ConnectionStateChanged += new Action<Telnelin.TransactionService.ConnectionStateChangedEventArgs>(OnConnectionStateChanged);

                deviceLabel = this.lookup.LookFor<CdmDTMBase>().GetSystemGuiLabel();
            }
            commandHistory = new List<string>();
            // Order matters here: InitializeToolBar creates sendCmdFileToolButton, which
            // SetEnabled uses, and InitializeComponent creates terminalOutput, whose colour, font
            // and wrap InitializeOptions copies.
            InitializeToolBar();
            InitializeComponent();
            InitializeOptions();
            SetEnabled(transactionService.Connected);
            onPrintTelegram = new PrintTelegramData(PrintTelegram);
        }

        /// <summary>
        /// Property - Transaction Direction - Prints a newline when the transaction direction changes
        /// </summary>
        private ETransactionDirection TransactionDirection
        {
            get
            {
                return transactionDirection;
            }
            set
            {
                // The setter has side effects only when the value really changes, and these ensure
                // a new direction never continues on a half-written line. For example, if TX
                // follows RX and the output ends with "abc", a line break is appended first.
                if (value != transactionDirection)
                {
                    ETransactionDirection oldDirection = transactionDirection;
                    transactionDirection = value;
                    // Skipping the line break when the output already ends on an empty line avoids
                    // inserting blank lines.
                    if (IsNewLine() == false)
                    {
                        terminalOutput.AppendText(Environment.NewLine);
                    }
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("Transmission Direction changed {0} -> {1}", oldDirection, value);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the telegram data to the Terminal Output text box
        /// </summary>
        /// <param name="telegramData"></param>
        /// <param name="direction"></param>
        public void PrintTelegram(byte[] telegramData, ETransactionDirection direction)
        {
            // Without a window handle the text box cannot be written to, so telegrams that arrive
            // before the control is shown, or after it is gone, are dropped silently.
            if (IsHandleCreated == false)
            {
                return;
            }

            // log telegram data
            LoggTelegram(telegramData, direction);

            // An empty or null telegram leaves both the direction and the output unchanged.
            if (telegramData == null || telegramData.Length == 0)
            {
                return;
            }

            // Update direction state
            TransactionDirection = direction;

            // write to terminal
            TerminalWrite(FormatDisplayMessage(telegramData));
        }

        /// <summary>
        /// Process outgoing messages
        /// </summary>
        /// <param name="sendData"></param>
        public void OnSendCB(byte[] sendData)
        {
            if (IsHandleCreated == false)
            {
                return;
            }
            // Invoke runs PrintTelegram on the thread that owns the handle and blocks the caller
            // until the text has been written.
            Invoke(onPrintTelegram, sendData, ETransactionDirection.TX);
        }

        /// <summary>
        /// Process incoming messages
        /// </summary>
        /// <param name="command"></param>
        public void OnTransactionCB(ITransactionCommand command)
        {
            if (IsHandleCreated == false)
            {
                return;
            }
            // BitConverter.ToString writes the bytes as dash-separated hex pairs, for example
            // bytes 0x41 and 0x42 become "41-42".
            logger.Debug(String.Format("{0}", BitConverter.ToString(command.RecvTele)));
            // Unlike OnSendCB, the delegate is called directly here, so the printing runs on
            // whatever thread calls this callback.
            onPrintTelegram(command.RecvTele, ETransactionDirection.RX);
        }

        /// <summary>
        /// Read and send a command file
        /// </summary>
        /// <param name="obj"></param>
        public void SendFileWorker(object obj)
        {
            // The argument comes from Thread.Start in OnLoadFromFileToolStripMenuItem; anything
            // that is not a string is ignored.
            string fileName = obj as string;
            if (fileName != null)
            {
                try
                {
                    // The whole file is read before anything is sent, so a read failure goes
                    // straight to the catch and sends nothing.
                    string[] lines = System.IO.File.ReadAllLines(fileName);
                    foreach (string cmd in lines)
                    {
                        // Each line, empty lines included, is sent on the UI thread; Invoke waits
                        // for it to finish, so lines go out strictly in file order, with a 500 ms
                        // pause after each one.
                        this.Invoke(new Action<String>((data) => SendFileWorkerCallback(data)), cmd);
                        Thread.Sleep(500);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the loop, and the lines after the failing one are not
                    // sent; the error is logged together with the file name.
                    logger.Error("Sending command file failed: " + fileName, ex);
                }

            }
        }

        /// <summary>
        /// Reuses the Send button path, so a file line is encoded as ASCII, added to the history
        /// and then cleared from the input box, exactly as if it had been typed.
        /// </summary>
        public void SendFileWorkerCallback(string cmd)
        {
            terminalInput.Text = cmd;
            OnMsgSendBtnClick(null, null);
        }

        #region ToolBar

        /// <summary>
        /// Builds the toolbar items but does not show them; OnParentChanged adds them to the shared
        /// tool strip. The file button is kept in a field so that SetEnabled can disable it while
        /// the device is disconnected.
        /// </summary>
        public void InitializeToolBar()
        {
            LeToolStripSeparator separator;
            LeToolStripButton button;

            toolStripItems = new ToolStripItemList(10);

            button = new LeToolStripButton();
            button.ToolTipText = "Terminal Options";
            button.Image = Alrotra.BCL148UI.Properties.Resources.settings;
            button.Click += new System.EventHandler(this.OnShowOptionsDialog);
            toolStripItems.Add(button);

            button = new LeToolStripButton();
            button.ToolTipText = "Clear Terminal";
            button.Image = Alrotra.BCL148UI.Properties.Resources.eraser;
            button.Click += new System.EventHandler(this.OnClearToolStripMenuItem);
            toolStripItems.Add(button);

            button = new LeToolStripButton();
            button.ToolTipText = "Save to File...";
            button.Image = Ixmerix.UIControlLibrary.Properties.Resources.Save2Disk32;
            button.Click += new System.EventHandler(this.OnSaveToFileToolStripMenuItem);
            toolStripItems.Add(button);

            button = new LeToolStripButton();
            button.ToolTipText = "Print Terminal";
            button.Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32;
            button.Click += new System.EventHandler(this.OnPrintToolStripMenuItem);
            toolStripItems.Add(button);

            separator = new LeToolStripSeparator();
            separator.Name = "SepLeft1";
            separator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
            toolStripItems.Add(separator);

            sendCmdFileToolButton = new LeToolStripButton();
            sendCmdFileToolButton.ToolTipText = "Send Command File...";
            sendCmdFileToolButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ImportFromFile32;
            sendCmdFileToolButton.Click += new System.EventHandler(this.OnLoadFromFileToolStripMenuItem);
            toolStripItems.Add(sendCmdFileToolButton);
        }

        #endregion

        /// <summary>
        /// Adjusts the state of the terminal when a device is connected or disconnected.
        /// </summary>
        /// <param name="e"></param>
        protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // Enabling must follow the new state in both directions, and subscribing or
            // unsubscribing happens together with it.
            SetEnabled(e.Connected);
            Subscribe(e.Connected);
        }

        /// <summary>
        /// Manage subscription and application bar when parent panel changes.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The control has just been placed into a panel: it hides the host's own action area,
            // shows its own tool strip buttons and subscribes only if the device is already
            // connected.
            if (this.Parent != null)
            {
                // Hide original Actionbar
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }

                // expose Tool strip buttons
                if (toolStripItems != null)
                {
                    // Adds the prepared items to the tool strip service that was obtained from the
                    // lookup.
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                Subscribe(transactionService.Connected);
            }
            else
            {
                // Once the control is detached from its parent, the channel is unsubscribed, so no
                // more telegrams are routed to it.
                Subscribe(false);
            }
        }

        /// <summary>
        /// Initial values for the terminal options
        /// </summary>
        private void InitializeOptions()
        {
            // Keeps any existing options object and only overwrites the fields listed below.
            if (options == null)
            {
                options = new TerminalOptions();
            }

            // The device type name becomes the RX label, and "PC" is the TX label.
            string mirrorTypeName = lookup.LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            string pcLabel = "PC";

            // Both labels are padded to the longer length so the arrows line up. For example, with
            // a 6-character type name, RxPrefix is the name + " -> " and TxPrefix is "PC" plus 4
            // spaces + " -> ".
            int padWidth = Math.Max(mirrorTypeName.Length, pcLabel.Length);
            options.RxPrefix = mirrorTypeName.PadRight(padWidth, ' ') + " -> ";
            options.TxPrefix = pcLabel.PadRight(padWidth, ' ') + " -> ";
            options.RxColor = System.Drawing.Color.Red;
            options.TxColor = System.Drawing.Color.Black;
            // The background colour, font and word wrap start from the values set in the designer,
            // so the first write does not change how the text box looks.
            options.BackgroundColor = terminalOutput.BackColor;
            options.TerminalFont = terminalOutput.Font;
            options.WordWrap = terminalOutput.WordWrap;
            options.HexDisplay = false;
            options.ShowLineNumber = true;
            options.ShowTime = true;
            options.ShowDate = false;
        }

        /// <summary>
        ///  Set the state of UI elements in the Terminal Control and its buttons.
        /// </summary>
        /// <param name="enabled"></param>
        private void SetEnabled(bool enabled)
        {
            // Switches every control that sends a command; the output box and the toolbar items
            // for options, clear, save and print stay usable.
            versionBtn.Enabled = enabled;
            factoryDefaultBtn.Enabled = enabled;
            resetBtn.Enabled = enabled;
            focusGropBox.Enabled = enabled;
            activationBtn.Enabled = enabled;
            deactivationBtn.Enabled = enabled;
            msgSendBtn.Enabled = enabled;
            sendCmdFileToolButton.Enabled = enabled;

        }

        /// <summary>
        /// Subscribes to or unsubscribes from serial port.
        /// </summary>
        /// <param name="subscribe"></param>
        private void Subscribe(bool subscribe)
        {

            // Subscribed with subscribe false leads to unsubscribing. Not subscribed with
            // subscribe true leads to a subscription request. Both other combinations do nothing,
            // so repeated calls never subscribe twice.
            if (transactionService.ChannelIsSubscribed == true && subscribe == false)
            {
                transactionService.UnsubscribeChannel();
                return;
            }
            else if (transactionService.ChannelIsSubscribed == false)
            {
                if (subscribe == true)
                {
                    // The subscription request carries an empty payload and a new GUID string in
                    // "D" format, with OnTransactionCB for received telegrams and OnSendCB for
                    // sent ones; it is through these callbacks that all terminal output arrives.
                    transactionService.TransactionRequest(
                        Guid.NewGuid().ToString("D"),
                        new byte[0],
                        lookup,
                        new TransactionCB(OnTransactionCB),
                        1,
                        Alrotra.StdProtocol.eRequestType.Subscribe,
                        new SendCallback(OnSendCB));
                }
            }
        }

        /// <summary>
        /// Format and write data to the output window.
        /// </summary>
        /// <param name="telegramData"></param>
        private void TerminalWrite(string telegramData)
        {
            // check to see if any CR/LF in the telegramData as that changes the prefix
            string[] lines = Regex.Split(telegramData, Environment.NewLine);

            foreach (string line in lines)
            {
                if (lines.Length != 0)
                {
                    // Moves the caret to the end and sets the colour before each append, so both
                    // the prefix and the text take the colour of the current direction.
                    FormatTerminal();
                    terminalOutput.AppendText(GetLinePrefix());
                    terminalOutput.AppendText(line);
                    // add back on the newline.
                    terminalOutput.AppendText(Environment.NewLine);
                }
            }
            // Keeps the newest output in view.
            terminalOutput.ScrollToCaret();
        }

        /// <summary>
        /// Send the change focus command to the device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFocusValueChanged(object sender, EventArgs e)
        {

            // Sends the same focus command as the Activate Decoding button, taking the current
            // value of focusInput.
            ActivateDecode();
        }

        /// <summary>
        /// Event handler for the toolstrip button or menu item that displays options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowOptionsDialog(object sender, System.EventArgs e)
        {
            // The dialog starts from the current options. On OK only the background colour and
            // word wrap are applied at once; the font and the colours take effect on the next
            // write through FormatTerminal.
            TerminalOptionsDialog options = new TerminalOptionsDialog(lookup, this.options);
            if (options.ShowDialog(this) == DialogResult.OK)
            {
                this.options = options.Options;
                this.terminalOutput.BackColor = this.options.BackgroundColor;
                this.terminalOutput.WordWrap = this.options.WordWrap;
            }
        }

        /// <summary>
        /// Event handler for the toolstrip button or menu item that clears the Terminal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClearToolStripMenuItem(object sender, System.EventArgs e)
        {
            // Clearing also resets the line numbering, because GetLinePrefix counts the lines of
            // the output.
            if (terminalOutput.TextLength > 0)
            {
                terminalOutput.Clear();
            }
        }

        /// <summary>
        /// Event handler for the toolstrip button or menu item that saves the Terminal output.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSaveToFileToolStripMenuItem(object sender, System.EventArgs e)
        {
            // Saved as plain text, so the direction colours are lost.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog.FileName.Length > 0)
                {
                    terminalOutput.SaveFile(saveFileDialog.FileName, RichTextBoxStreamType.PlainText);
                }
            }
        }

        /// <summary>
        /// Event handler for the toolstrip button or menu item that sends the Terminal to the print spooler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrintToolStripMenuItem(object sender, System.EventArgs e)
        {
            // The print document is given the live output, the device label and the current font
            // each time, so it prints what is on screen now.
            leTerminalPrintDocument.TerminalOutput = terminalOutput;
            leTerminalPrintDocument.DeviceLabel = deviceLabel;
            leTerminalPrintDocument.PrintFont = terminalOutput.Font;

            printPreviewDialog.Document = leTerminalPrintDocument;
            printDialog.Document = leTerminalPrintDocument;

            // The preview must be confirmed with OK, and then the print dialog, before anything is
            // printed.
            if (printPreviewDialog.ShowDialog() == DialogResult.OK)
            {
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    leTerminalPrintDocument.Print();
                }
            }
        }


        /// <summary>
        /// Event handler for the toolstrip button or menu item that loads 
        /// a file of commands to be sent to the device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoadFromFileToolStripMenuItem(object sender, System.EventArgs e)
        {
            if (sendCmdFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (sendCmdFileDialog.FileName.Length > 0)
                {
                    // A separate thread keeps the UI responsive during the 500 ms pauses between
                    // file lines; it marshals each send back through Invoke.
                    Thread thread = new Thread(SendFileWorker);
                    thread.Start(sendCmdFileDialog.FileName);
                }
            }

        }

        /// <summary>
        /// Event handler for the Activate Decode button.        
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnActivateDecodeButtonClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            // Acts only for activationBtn; a click from any other button or sender is ignored.
            if (btn != activationBtn)
            {
                return;
            }
            ActivateDecode();
        }

        private void ActivateDecode()
        {

            // The command is three fixed bytes followed by the focus value as ASCII digits.
            List<byte> byteList = new List<byte> { 0x1b, 0x66, 0x2b };
            ASCIIEncoding ascii = new ASCIIEncoding();
            // The value is padded to three digits, so 50 gives "050". The designer limits the
            // value to 10 to 990, so the result is always three characters.
            byteList.AddRange(ascii.GetBytes(focusInput.Text.PadLeft(3, '0')));
            byte[] cmd = byteList.ToArray();

            // No callback is passed; any reply reaches the terminal only through the channel
            // subscription.
            transactionService.TransactionRequest(
                Guid.NewGuid().ToString("D"),
                cmd,
                lookup,
                null,
                10,
                Alrotra.StdProtocol.eRequestType.Default);

            // The history stores the whole byte sequence decoded as UTF-8, fixed prefix bytes
            // included, so recalling the entry puts those bytes into the input box.
            AddCmdHistory(Encoding.UTF8.GetString(cmd, 0, cmd.Length));
        }

        private void OnDeactivationDecodeButtonClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            // Like activation, this acts only for its own button; the three fixed bytes are sent
            // without a focus value.
            if (btn != deactivationBtn)
            {
                return;
            }

            byte[] cmd = { 0x1b, 0x66, 0x2d };
            transactionService.TransactionRequest(
                Guid.NewGuid().ToString("D"),
                cmd,
                lookup,
                null,
                10,
                Alrotra.StdProtocol.eRequestType.Default);

            AddCmdHistory(Encoding.UTF8.GetString(cmd, 0, cmd.Length));
        }

        /// <summary>
        /// Event handler for buttons that send the command stored in their tag.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCmdBtnClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            // The Tag set in the designer is the command text, for example "V" for the version
            // button and "H" for the reset button. A button without a string Tag, or with an empty
            // one, sends nothing.
            string cmdText = btn.Tag as string;

            if ((cmdText != null) && (cmdText.Length > 0))
            {
                transactionService.TransactionRequest(
                    Guid.NewGuid().ToString("D"),
                    Encoding.ASCII.GetBytes(cmdText),
                    lookup,
                    null,
                    10,
                    Alrotra.StdProtocol.eRequestType.Default);
                AddCmdHistory(cmdText);
            }
        }

        /// <summary>
        /// Sends the user text to the device command protocol.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMsgSendBtnClick(object sender, EventArgs e)
        {
            // An empty input is still sent, as a zero-length payload, and is recorded in the
            // history.
            string cmdText = terminalInput.Text;

            if (cmdText != null)
            {
                byte[] msgText = Encoding.ASCII.GetBytes(cmdText);
                transactionService.TransactionRequest(
                    Guid.NewGuid().ToString("D"),
                    msgText,
                    lookup,
                    null,
                    10,
                    Alrotra.StdProtocol.eRequestType.Default);
                AddCmdHistory(cmdText);

            }

            // The input is cleared whether or not anything was sent.
            terminalInput.Text = string.Empty;
        }

        /// <summary>
        /// Adds a command to the command history list. 
        /// </summary>
        /// <param name="cmdString"></param>
        private void AddCmdHistory(string cmdString)
        {
            // Only consecutive duplicates are skipped. For example, sending "V", "V" and "H"
            // stores ["V", "H"], while "V", "H", "V" stores all three.
            if ((commandHistory.Count == 0) || (commandHistory.Last() != cmdString))
            {
                commandHistory.Add(cmdString);
            }

            // reset command list index
            cmdIndex = commandHistory.Count;
        }

        /// <summary>
        /// Used only for the log text; the display prefix is built in GetLinePrefix from
        /// TransactionDirection.
        /// </summary>
        private string DirectionPrefix(ETransactionDirection direction)
        {
            switch (direction)
            {
                case ETransactionDirection.RX:
                    return options.RxPrefix;

                case ETransactionDirection.TX:
                    return options.TxPrefix;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Same mapping as the parameterless SetSelectionColor, but it takes the direction as an
        /// argument instead of reading the current one.
        /// </summary>
        private void SetSelectionColor(ETransactionDirection direction)
        {

            switch (direction)
            {
                case ETransactionDirection.RX:
                    terminalOutput.SelectionColor = options.RxColor;
                    break;
                case ETransactionDirection.TX:
                    terminalOutput.SelectionColor = options.TxColor;
                    break;
                default:
                    terminalOutput.SelectionColor = terminalOutput.ForeColor;
                    break;
            }
        }

        private void LoggTelegram(byte[] telegramData, ETransactionDirection direction)
        {
            if (logger.IsDebugEnabled)
            {
                if (telegramData != null && telegramData.Length != 0)
                {
                    // The ASCII decoding shows bytes above 0x7F as '?', so this log line can
                    // differ from the hex dump logged in OnTransactionCB.
                    logger.DebugFormat("Transaction Data {0} : {1}", DirectionPrefix(direction), Encoding.ASCII.GetString(telegramData, 0, telegramData.Length));
                }
                else
                {
                    logger.DebugFormat("No Transaction Data {0}", DirectionPrefix(direction));
                }
            }
        }

        private void OnTerminalInputKeyPress(object sender, KeyPressEventArgs e)
        {

            // <Enter> key = send command
            if (e.KeyChar == '\r')
            {
                // Marking the key handled keeps the carriage return out of the input box; the
                // typed text is then sent.
                e.Handled = true;
                OnMsgSendBtnClick(null, null);
                return;
            }

            // <Esc> key = send command
            if (e.KeyChar == '\x1b')
            {
                // Escape throws away any typed text and sends a single escape character at once.
                e.Handled = true;
                terminalInput.Text = string.Format("{0}", e.KeyChar); ;
                OnMsgSendBtnClick(null, null);
                return;
            }
            e.Handled = false;
        }

        private void OnTerminalInputKeyDown(object sender, KeyEventArgs e)
        {

            switch (e.KeyCode)
            {
                // scroll command history forward
                case Keys.Up:
                    // Up moves toward older entries and stops at index 0. For example, with ["A",
                    // "B", "C"] and cmdIndex 3, Up shows "C" and then "B".
                    e.Handled = true;
                    if (cmdIndex > 0)
                    {
                        cmdIndex--;
                        terminalInput.Text = commandHistory[cmdIndex];
                    }
                    break;
                // scroll comand history backward
                case Keys.Down:
                    e.Handled = true;
                    // Down moves toward newer entries but stops at the last one, so it never goes
                    // back to an empty input.
                    if (cmdIndex < commandHistory.Count - 1)
                    {
                        cmdIndex++;
                        terminalInput.Text = commandHistory[cmdIndex];
                    }
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        private void OnHexEnabledToolStripMenuItemClick(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked when Click fires, so the new state is
            // copied into the options; it affects only telegrams written later.
            options.HexDisplay = hexEnabledToolStripMenuItem.Checked;
        }

        private void OnShowLinenumberToolStripMenuItemClick(object sender, EventArgs e)
        {
            options.ShowLineNumber = showLinenumberToolStripMenuItem.Checked;
        }

        private void OnWordWrapToolStripMenuItemClick(object sender, EventArgs e)
        {
            options.WordWrap = wordWrapToolStripMenuItem.Checked;
            // Word wrap is applied to the text box at once as well, because it changes how the
            // existing text is laid out.
            terminalOutput.WordWrap = options.WordWrap;
        }

        private void OnCopyToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The two copy items share this handler and are told apart by the sender reference.
            if ((sender is ToolStripMenuItem) == false)
            {
                return;
            }

            if (sender == copyAllToolStripMenuItem)
            {
                // copy everything in the output, not just what is displayed
                if (terminalOutput.TextLength > 0)
                {
                    // Copies the full text, including any lines that have scrolled out of view.
                    Clipboard.SetText(terminalOutput.Text);
                }
                return;
            }

            // Copy selection button
            if (sender == copySelectionToolStripMenuItem)
            {
                // copy what ever is selected and displayed in the output
                if (terminalOutput.SelectionLength > 0)
                {
                    Clipboard.SetText(terminalOutput.SelectedText);
                }
                return;
            }
        }


        /// <summary>
        /// Hex mode joins the bytes as two-digit uppercase pairs separated by spaces, for example
        /// 0x41 and 0x0D give "41 0D". A leading space is added unless the output already ends in a
        /// space; the check runs on the output before the line prefix is added. Hex text contains
        /// no line breaks, so TerminalWrite keeps a whole hex telegram on one line.
        /// </summary>
        private String FormatDisplayMessage(byte[] msgData)
        {
            String msg = String.Empty;

            if (msgData.Length == 0)
            {
                return msg;
            }

            if (options.HexDisplay == true)
            {
                foreach (byte msgByte in msgData)
                {
                    if ((msg.Length > 0) || (terminalOutput.Text.EndsWith(" ") == false))
                    {
                        msg += " ";
                    }
                    msg += string.Format("{0:X2}", msgByte);
                }
            }
            else
            {
                // In text mode, line breaks inside the data stay in the string and make
                // TerminalWrite start a new prefixed line.
                msg += Encoding.ASCII.GetString(msgData, 0, msgData.Length);
            }
            return msg;
        }

        /// <summary>
        /// True when the output is empty or its last line has no characters, that is, when the next
        /// text would start at the beginning of a line.
        /// </summary>
        private bool IsNewLine()
        {

            bool newLine = false;
            int lastLine = terminalOutput.Lines.Length;
            if (lastLine == 0 || terminalOutput.Lines[lastLine - 1].Length == 0)
            {
                newLine = true;
            }
            return newLine;
        }

        private String GetLinePrefix()
        {
            DateTime timeNow = DateTime.Now;
            String linePrefix = string.Empty;

            if (options.ShowLineNumber)
            {
                int lines = terminalOutput.Lines.Length;
                // The line count is formatted with at least three digits and a minimum of 1, so
                // empty output gives "001: ", and 12 lines give "012: ".
                linePrefix += "" + String.Format("{0:D3}", Math.Max(1, lines)) + ": ";
            }
            if (options.ShowDate)
            {
                // "d" and "T" are the short date and long time patterns of the current culture, so
                // the prefix width depends on the regional settings.
                linePrefix += timeNow.ToString("d") + " ";
            }
            if (options.ShowTime)
            {
                linePrefix += timeNow.ToString("T") + " ";
            }
            // With the default options the prefix is the line number, the time and then the padded
            // RX or TX label; NONE adds no label.
            switch (TransactionDirection)
            {
                case ETransactionDirection.RX:
                    linePrefix += options.RxPrefix;
                    break;

                case ETransactionDirection.TX:
                    linePrefix += options.TxPrefix;
                    break;

                default:
                    linePrefix += string.Empty;
                    break;
            }

            return linePrefix;
        }

        private void FormatTerminal()
        {
            // The font is reapplied on every write, which is how a font chosen in the options
            // dialog takes effect.
            terminalOutput.Font = options.TerminalFont;
            // Collapsing the selection to the end makes the colour apply to the appended text;
            // this also drops any selection the user had made.
            terminalOutput.SelectionStart = terminalOutput.TextLength;
            terminalOutput.SelectionLength = 0;
            SetSelectionColor();
        }


        private void SetSelectionColor()
        {
            switch (TransactionDirection)
            {
                case ETransactionDirection.RX:
                    terminalOutput.SelectionColor = options.RxColor;
                    break;
                case ETransactionDirection.TX:
                    terminalOutput.SelectionColor = options.TxColor;
                    break;
                default:
                    terminalOutput.SelectionColor = terminalOutput.ForeColor;
                    break;
            }
        }


        private void OnTerminalOutputContextMenuOpening(object sender, CancelEventArgs e)
        {
            // The states are refreshed every time the menu opens, because the options dialog and
            // earlier writes may have changed them since it was last shown.
            clearToolStripMenuItem.Enabled = (terminalOutput.TextLength > 0);
            copyToolStripMenuItem.Enabled = (terminalOutput.TextLength > 0);
            // Copy all follows the enabled state of its parent Copy item.
            copyAllToolStripMenuItem.Enabled = copyToolStripMenuItem.Enabled;
            copySelectionToolStripMenuItem.Enabled = (terminalOutput.SelectionLength > 0);
            printToolStripMenuItem.Enabled = (terminalOutput.TextLength > 0);
            hexEnabledToolStripMenuItem.Checked = options.HexDisplay;
            showLinenumberToolStripMenuItem.Checked = options.ShowLineNumber;
            wordWrapToolStripMenuItem.Checked = options.WordWrap;
        }

        private void TerminalCtrl_Resize(object sender, EventArgs e)
        {
            // Logs the new size at Info level on every resize.
            logger.Info(String.Format("Width: {0}, Height: {1}", this.Width, this.Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalCtrl));
            this.terminalOutput = new System.Windows.Forms.RichTextBox();
            this.terminalOutputContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hexEnabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLinenumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionBtn = new System.Windows.Forms.Button();
            this.factoryDefaultBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.deactivationBtn = new System.Windows.Forms.Button();
            this.activationBtn = new System.Windows.Forms.Button();
            this.terminalInput = new System.Windows.Forms.TextBox();
            this.msgSendBtn = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.focusGropBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.focusInput = new System.Windows.Forms.NumericUpDown();
            this.sendCmdFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.leTerminalPrintDocument = new LeTerminalPrintDocument();
            this.terminalOutputContextMenu.SuspendLayout();
            this.focusGropBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.focusInput)).BeginInit();
            this.SuspendLayout();
            // 
            // terminalOutput
            // 
            this.terminalOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalOutput.BackColor = System.Drawing.SystemColors.Window;
            this.terminalOutput.ContextMenuStrip = this.terminalOutputContextMenu;
            this.terminalOutput.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminalOutput.Location = new System.Drawing.Point(10, 10);
            this.terminalOutput.Name = "terminalOutput";
            this.terminalOutput.ReadOnly = true;
            this.terminalOutput.Size = new System.Drawing.Size(628, 400);
            this.terminalOutput.TabIndex = 0;
            this.terminalOutput.Text = "";
            this.terminalOutput.WordWrap = false;
            // 
            // terminalOutputContextMenu
            // 
            this.terminalOutputContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.hexEnabledToolStripMenuItem,
            this.showLinenumberToolStripMenuItem,
            this.wordWrapToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToFileToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearToolStripMenuItem});
            this.terminalOutputContextMenu.Name = "terminalOutputContextMenu";
            this.terminalOutputContextMenu.Size = new System.Drawing.Size(176, 198);
            this.terminalOutputContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnTerminalOutputContextMenuOpening);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.optionsToolStripMenuItem.Text = "Terminal Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.OnShowOptionsDialog);
            // 
            // hexEnabledToolStripMenuItem
            // 
            this.hexEnabledToolStripMenuItem.CheckOnClick = true;
            this.hexEnabledToolStripMenuItem.Name = "hexEnabledToolStripMenuItem";
            this.hexEnabledToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.hexEnabledToolStripMenuItem.Text = "Display HEX";
            this.hexEnabledToolStripMenuItem.Click += new System.EventHandler(this.OnHexEnabledToolStripMenuItemClick);
            // 
            // showLinenumberToolStripMenuItem
            // 
            this.showLinenumberToolStripMenuItem.CheckOnClick = true;
            this.showLinenumberToolStripMenuItem.Name = "showLinenumberToolStripMenuItem";
            this.showLinenumberToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.showLinenumberToolStripMenuItem.Text = "Show Line Number";
            this.showLinenumberToolStripMenuItem.Click += new System.EventHandler(this.OnShowLinenumberToolStripMenuItemClick);
            // 
            // wordWrapToolStripMenuItem
            // 
            this.wordWrapToolStripMenuItem.CheckOnClick = true;
            this.wordWrapToolStripMenuItem.Name = "wordWrapToolStripMenuItem";
            this.wordWrapToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.wordWrapToolStripMenuItem.Text = "Word Wrap";
            this.wordWrapToolStripMenuItem.Click += new System.EventHandler(this.OnWordWrapToolStripMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(172, 6);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAllToolStripMenuItem,
            this.copySelectionToolStripMenuItem});
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copyToolStripMenuItem.Text = "Copy To Clipboard";
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyAllToolStripMenuItem.Text = "Copy all";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.OnCopyToolStripMenuItemClick);
            // 
            // copySelectionToolStripMenuItem
            // 
            this.copySelectionToolStripMenuItem.Name = "copySelectionToolStripMenuItem";
            this.copySelectionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copySelectionToolStripMenuItem.Text = "Copy selection";
            this.copySelectionToolStripMenuItem.Click += new System.EventHandler(this.OnCopyToolStripMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveToFileToolStripMenuItem.Text = "Save To File ...";
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.OnSaveToFileToolStripMenuItem);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printToolStripMenuItem.Text = "Print Terminal ...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.OnPrintToolStripMenuItem);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearToolStripMenuItem.Text = "Clear Terminal";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.OnClearToolStripMenuItem);
            // 
            // versionBtn
            // 
            this.versionBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.versionBtn.Location = new System.Drawing.Point(648, 10);
            this.versionBtn.Name = "versionBtn";
            this.versionBtn.Size = new System.Drawing.Size(140, 23);
            this.versionBtn.TabIndex = 1;
            this.versionBtn.Tag = "V";
            this.versionBtn.Text = "Version";
            this.versionBtn.UseVisualStyleBackColor = true;
            this.versionBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // factoryDefaultBtn
            // 
            this.factoryDefaultBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.factoryDefaultBtn.Location = new System.Drawing.Point(648, 80);
            this.factoryDefaultBtn.Name = "factoryDefaultBtn";
            this.factoryDefaultBtn.Size = new System.Drawing.Size(140, 23);
            this.factoryDefaultBtn.TabIndex = 1;
            this.factoryDefaultBtn.Tag = "PC20";
            this.factoryDefaultBtn.Text = "Factory Default";
            this.factoryDefaultBtn.UseVisualStyleBackColor = true;
            this.factoryDefaultBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // resetBtn
            // 
            this.resetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetBtn.Location = new System.Drawing.Point(648, 51);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(140, 23);
            this.resetBtn.TabIndex = 1;
            this.resetBtn.Tag = "H";
            this.resetBtn.Text = "Reset";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // deactivationBtn
            // 
            this.deactivationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deactivationBtn.Location = new System.Drawing.Point(648, 199);
            this.deactivationBtn.Name = "deactivationBtn";
            this.deactivationBtn.Size = new System.Drawing.Size(140, 23);
            this.deactivationBtn.TabIndex = 1;
            this.deactivationBtn.Tag = "-";
            this.deactivationBtn.Text = "Deactivate Decoding";
            this.deactivationBtn.UseVisualStyleBackColor = true;
            this.deactivationBtn.Click += new System.EventHandler(this.OnDeactivationDecodeButtonClick);
            // 
            // activationBtn
            // 
            this.activationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.activationBtn.Location = new System.Drawing.Point(648, 170);
            this.activationBtn.Name = "activationBtn";
            this.activationBtn.Size = new System.Drawing.Size(140, 23);
            this.activationBtn.TabIndex = 1;
            this.activationBtn.Tag = "+";
            this.activationBtn.Text = "Activate Decoding";
            this.activationBtn.UseVisualStyleBackColor = true;
            this.activationBtn.Click += new System.EventHandler(this.OnActivateDecodeButtonClick);
            // 
            // terminalInput
            // 
            this.terminalInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalInput.Location = new System.Drawing.Point(10, 416);
            this.terminalInput.Name = "terminalInput";
            this.terminalInput.Size = new System.Drawing.Size(628, 20);
            this.terminalInput.TabIndex = 2;
            this.terminalInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTerminalInputKeyDown);
            this.terminalInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTerminalInputKeyPress);
            // 
            // msgSendBtn
            // 
            this.msgSendBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.msgSendBtn.Location = new System.Drawing.Point(648, 414);
            this.msgSendBtn.Name = "msgSendBtn";
            this.msgSendBtn.Size = new System.Drawing.Size(140, 23);
            this.msgSendBtn.TabIndex = 1;
            this.msgSendBtn.Tag = "-";
            this.msgSendBtn.Text = "Send";
            this.msgSendBtn.UseVisualStyleBackColor = true;
            this.msgSendBtn.Click += new System.EventHandler(this.OnMsgSendBtnClick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "Terminal.txt";
            this.saveFileDialog.Filter = "text file | *.txt";
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // focusGropBox
            // 
            this.focusGropBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.focusGropBox.Controls.Add(this.label1);
            this.focusGropBox.Controls.Add(this.focusInput);
            this.focusGropBox.Location = new System.Drawing.Point(648, 115);
            this.focusGropBox.Name = "focusGropBox";
            this.focusGropBox.Size = new System.Drawing.Size(140, 49);
            this.focusGropBox.TabIndex = 3;
            this.focusGropBox.TabStop = false;
            this.focusGropBox.Text = "Focus";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(96, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "mm";
            // 
            // focusInput
            // 
            this.focusInput.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.focusInput.Location = new System.Drawing.Point(35, 19);
            this.focusInput.Maximum = new decimal(new int[] {
            990,
            0,
            0,
            0});
            this.focusInput.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.focusInput.Name = "focusInput";
            this.focusInput.Size = new System.Drawing.Size(55, 20);
            this.focusInput.TabIndex = 0;
            this.focusInput.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // sendCmdFileDialog
            // 
            this.sendCmdFileDialog.Filter = "txt files (*.txt)|*.txt";
            // 
            // leTerminalPrintDocument
            // 
            this.leTerminalPrintDocument.DeviceLabel = null;
            this.leTerminalPrintDocument.PrintFont = new System.Drawing.Font("Consolas", 10F);
            // 
            // TerminalCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(500, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.focusGropBox);
            this.Controls.Add(this.terminalInput);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.msgSendBtn);
            this.Controls.Add(this.factoryDefaultBtn);
            this.Controls.Add(this.versionBtn);
            this.Controls.Add(this.activationBtn);
            this.Controls.Add(this.terminalOutput);
            this.Controls.Add(this.deactivationBtn);
            this.Name = "TerminalCtrl";
            this.Size = new System.Drawing.Size(798, 450);
            this.Resize += new System.EventHandler(this.TerminalCtrl_Resize);
            this.terminalOutputContextMenu.ResumeLayout(false);
            this.focusGropBox.ResumeLayout(false);
            this.focusGropBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.focusInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The read-only box that receives all terminal output; every write goes through
        /// TerminalWrite, and the options dialog and the context menu change how it looks.
        /// </summary>
        private System.Windows.Forms.RichTextBox terminalOutput;
        private System.Windows.Forms.Button versionBtn;
        private System.Windows.Forms.Button factoryDefaultBtn;
        private System.Windows.Forms.Button resetBtn;
        private System.Windows.Forms.Button deactivationBtn;
        private System.Windows.Forms.Button activationBtn;
        private System.Windows.Forms.TextBox terminalInput;
        private System.Windows.Forms.Button msgSendBtn;
        private System.Windows.Forms.ContextMenuStrip terminalOutputContextMenu;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.PrintDialog printDialog;
        private LeTerminalPrintDocument leTerminalPrintDocument;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hexEnabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLinenumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordWrapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copySelectionToolStripMenuItem;
        private System.Windows.Forms.GroupBox focusGropBox;
        /// <summary>
        /// Designer range is 10 to 990 in steps of 10, starting at 100; ActivateDecode sends this
        /// value as three digits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown focusInput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog sendCmdFileDialog;

    }
}
