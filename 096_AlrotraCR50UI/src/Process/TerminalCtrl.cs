/*
 * Shows a scrolling terminal for the device. Button presses and typed text are sent through the
 * telegram service, and replies arrive through OnTransactionCB, which hands them to the control's
 * UI thread before they are appended to a RichTextBox. Every outgoing or incoming chunk goes
 * through FormatDisplayMessage (ASCII or hex text), then through the TransmissionDirection setter,
 * which starts a fresh line when the direction flips, then through TerminalWrite, which splits the
 * text into lines and gives each new line a number, time and direction tag in the direction's
 * colour. One shared TerminalOptions object drives all formatting; the options dialog replaces it
 * and the context menu toggles change it in place. Subscribe keeps a channel subscription on the
 * transaction service in step with the connection state and with whether the control has a parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.LogService;
using log4net;
using Alrotra.CR50TelegramService;
using Telnelin.TransactionService;
using Telnelin.I18N;
using System.Diagnostics;
using System.Drawing;
using dtmMANAGERWrapper;
using System.Drawing.Printing;
using Alrotra.StdProtocol;
using System.Text.RegularExpressions;

namespace Alrotra.CR50UI.Process
{
    public partial class TerminalCtrl : DtmAppContentBase
    {
        #region internal data
        /// <summary>
        /// Service locator passed to the constructor; every other service is fetched from it, and
        /// it is also handed to each telegram request.
        /// </summary>
        private Lookup m_lookup;
        private LeToolStrip m_toolStripService;
        private ToolStripItemList m_toolStripItems;
        private ILog m_logger;
        private EventClient m_eventClient;
        private TelegramService m_telegramService;
        private ICR50TransactionService m_transactionService;
        /// <summary>
        /// Formatting settings read on every write; replaced wholesale when the options dialog
        /// returns OK and changed in place by the context menu toggles.
        /// </summary>
        private TerminalOptions m_options;
        /// <summary>
        /// GUI label of the device, fetched once here and printed on the terminal printout.
        /// </summary>
        private string m_deviceLabel;
        #endregion

        #region constructors
        public TerminalCtrl(Lookup lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();

                m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                
                m_eventClient = m_lookup.LookFor<EventClient>();
                
                // Connection changes enable or disable the sending controls and add or drop the
                // channel subscription.
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
                
                m_telegramService = m_lookup.LookFor<TelegramService>();

                m_transactionService = m_lookup.LookFor<ICR50TransactionService>();

                m_deviceLabel = m_lookup.LookFor<CdmDTMBase>().GetSystemGuiLabel();
            }


            // Order matters: InitializeOptions copies BackColor, Font and WordWrap from
            // terminalOutput, and InitializeContent overwrites the designer's placeholder button
            // tags with real command bytes, so both must run after InitializeComponent has created
            // the controls.
            InitializeToolBar();
            InitializeComponent();
            InitializeOptions();
            InitializeContent();

        }
        #endregion

        #region properties
        /// <summary>
        /// Direction of the last text written; NONE until the first send or receive, which gives an
        /// empty direction tag and the default fore colour.
        /// </summary>
        private ETranmissionDirection m_transmissionDirection = ETranmissionDirection.NONE;
        enum ETranmissionDirection
        {
            RX,
            TX,
            NONE
        };
        private ETranmissionDirection TransmissionDirection 
        {
            get
            {
                return m_transmissionDirection;
            }

            set
            {
                // Setting the same value does nothing; a real change first closes an unfinished
                // line so the next write starts with its own prefix. Example: a reply arrives
                // while the last line still reads "PC -> ..." with no line break, so a line break
                // is appended and the reply gets a new prefixed line.
                if (value == m_transmissionDirection)
                {
                    return;
                }

                ETranmissionDirection previousDirection = m_transmissionDirection;
                m_transmissionDirection = value;
                if (!IsNewLine())
                {
                    terminalOutput.AppendText(Environment.NewLine);
                }

                if (m_logger.IsDebugEnabled)
                {
                    m_logger.DebugFormat("Transmission Direction changed {0} -> {1}", previousDirection, value);
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Callback handed to every telegram request. Replies are dropped once the window handle is
        /// gone, because Invoke needs a handle; otherwise ProcessReceivedData runs synchronously on
        /// the thread that owns the control.
        /// </summary>
        public void OnTransactionCB(ITransactionCommand command)
        {
            if (!IsHandleCreated)
            {
                return;
            }

            var recvTele = command.RecvTele;
            Invoke(new Action<byte[]>(ProcessReceivedData), recvTele);
        }

        /// <summary>
        /// Logs the raw reply, then formats it and writes it in the RX colour. A null reply or a
        /// missing handle writes nothing; an empty array formats to an empty string, so only the
        /// direction may change.
        /// </summary>
        public void ProcessReceivedData(byte[] recvTele)
        {
            string displayMessage = string.Empty;

            if (m_logger.IsDebugEnabled)
            {
                if (recvTele != null)
                {
                    m_logger.DebugFormat("Transaction Data received: {0}", Encoding.ASCII.GetString(recvTele, 0, recvTele.Length));
                }
                else
                {
                    m_logger.Debug("No Transaction Data received");
                }
            }

            if (!IsHandleCreated)
            {
                return;
            }

            if (recvTele == null)
            {
                return;
            }

            displayMessage += FormatDisplayMessage(recvTele);

            // The direction is switched after formatting, so the hex-mode trailing-space check in
            // FormatDisplayMessage sees the terminal text before any line break the setter adds.
            TransmissionDirection = ETranmissionDirection.RX;

            if (displayMessage.Length > 0)
            {
                TerminalWrite(displayMessage);
                if (displayMessage.EndsWith("\x06"))
                {
                    TerminalWrite(Environment.NewLine);
                }
            }
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Builds the toolbar items once: options, clear, save and print buttons that reuse the
        /// context menu handlers, followed by a left-aligned separator. They appear only when
        /// OnParentChanged adds them to the shared toolbar.
        /// </summary>
        public void InitializeToolBar()
        {
            LeToolStripSeparator separatorItemLeft1 = null;
            LeToolStripButton toolStripButton = null;

            m_toolStripItems = new ToolStripItemList(10);

            toolStripButton = new LeToolStripButton();
            toolStripButton.ToolTipText = "Terminal Options";
            toolStripButton.Image = Alrotra.CR50UI.Properties.Resources.settings;
            toolStripButton.Click += new EventHandler(ShowOptionsDialog_Event);
            m_toolStripItems.Add(toolStripButton);


            toolStripButton = new LeToolStripButton();
            toolStripButton.ToolTipText = "Clear Terminal";
            toolStripButton.Image = Alrotra.CR50UI.Properties.Resources.eraser;
            toolStripButton.Click += new EventHandler(clearToolStripMenuItem_Click);
            m_toolStripItems.Add(toolStripButton);

            toolStripButton = new LeToolStripButton();
            toolStripButton.ToolTipText = "Save to File";
            toolStripButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.Save2Disk32;
            toolStripButton.Click += new EventHandler(saveToFileToolStripMenuItem_Click);
            m_toolStripItems.Add(toolStripButton);

            toolStripButton = new LeToolStripButton();
            toolStripButton.ToolTipText = "Print Terminal";
            toolStripButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32;
            toolStripButton.Click += new EventHandler(printToolStripMenuItem_Click);
            m_toolStripItems.Add(toolStripButton);

            // Add a separator at the left side
            separatorItemLeft1 = new LeToolStripSeparator();
            separatorItemLeft1.Name = "SepLeft1";
            separatorItemLeft1.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(separatorItemLeft1);
        }

        /// <summary>
        /// Runs on every connection change: the controls follow e.Connected and Subscribe adds or
        /// removes the channel subscription to match.
        /// </summary>
        protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            SetEnabled(e.Connected);
            Subscribe(e.Connected);
        }

        /// <summary>
        /// Set the parent of this user control.
        /// In this function the parent action area is hidden, the toolstrip items are added
        /// and the channel subscription follows the connection state.
        /// </summary>
        /// <param name="e">default event arguments</param>       
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (Parent != null)
            {
                #region set parent actionarea visible to false
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
                #endregion
                #region add toolstrip items
                if (m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }
                #endregion
                // On attach the subscription follows the current connection; on detach it is
                // dropped.
                Subscribe(m_transactionService.Connected);
            }
            else
            {
                Subscribe(false);
            }
        }

        private void InitializeContent()
        {
            // Each click handler reads its payload from the sender's Tag as a byte array, so these
            // assignments decide what every command button sends.
            btnVersion.Tag = CR50TerminalCommands.GetVersion;
            btnFactoryDefault.Tag = CR50TerminalCommands.FactoryDefault;
            btnSingleTrigger.Tag = CR50TerminalCommands.SingleTrigger;
            btnContTrigger.Tag = CR50TerminalCommands.ContinuousTrigger;
            btnStopTrigger.Tag = CR50TerminalCommands.StopTrigger;
            btnPlus.Tag = CR50TerminalCommands.PlusCmd;
            btnMinus.Tag = CR50TerminalCommands.MinusCmd;
            btnEnable.Tag = CR50TerminalCommands.Enable;
            btnDisable.Tag = CR50TerminalCommands.Disable;            


            // The enabled state starts out matching the connection at construction time; later
            // changes arrive through OnConnectionStateChanged.
            SetEnabled(m_transactionService.Connected);
        }

        /// <summary>
        /// Fills the default options. The RX and TX prefixes are padded to the same width so
        /// message text lines up. Example: with a five-character device name, "PC" is padded to
        /// five characters and both prefixes are nine characters long including " -&gt; ".
        /// </summary>
        private void InitializeOptions()
        {
            if (m_options == null)
            {
                m_options = new TerminalOptions();
            }

            string deviceID = m_lookup.LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            string pcID = "PC";
            int maxIdLength = Math.Max(deviceID.Length, pcID.Length);
            m_options.RxPrefix = deviceID.PadRight(maxIdLength, ' ') + " -> ";
            m_options.TxPrefix = pcID.PadRight(maxIdLength, ' ') + " -> ";
            m_options.RxColor = Color.Red;
            m_options.TxColor = Color.Black;
            m_options.BackgroundColor = terminalOutput.BackColor;
            m_options.TerminalFont = terminalOutput.Font;
            m_options.WordWrap = terminalOutput.WordWrap;

            m_options.HexDisplay = false;
            m_options.ShowLineNumber = true;
            m_options.ShowTime = true;
            m_options.ShowDate = false;
        }

        /// <summary>
        /// Switches every sending control together; the context menu and toolbar are not touched
        /// and stay usable while disconnected.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            btnVersion.Enabled = enabled;
            btnFactoryDefault.Enabled = enabled;
            btnSingleTrigger.Enabled = enabled;
            btnContTrigger.Enabled = enabled;
            btnStopTrigger.Enabled = enabled;
            btnPlus.Enabled = enabled;
            btnMinus.Enabled = enabled;
            btnEnable.Enabled = enabled;
            btnDisable.Enabled = enabled;

            
            msgText.Enabled = enabled;
            btnSend.Enabled = enabled;
        }

        /// <summary>
        /// Acts only when the wanted state differs from ChannelIsSubscribed, so repeated calls with
        /// the same value do nothing. Subscribing sends an empty UDP transaction request whose
        /// callback is OnTransactionCB, so replies on that channel reach ProcessReceivedData.
        /// </summary>
        private void Subscribe(bool subscribe)
        {
            if (m_transactionService.ChannelIsSubscribed && !subscribe)
            {
                m_transactionService.UnsubscribeChannel();
            }
            else if (!m_transactionService.ChannelIsSubscribed && subscribe)
            {
                m_transactionService.TransactionRequest(m_telegramService.CreateInvokeId(), new byte[0], m_lookup, OnTransactionCB, 1, eRequestType.UDP);
            }

        }

        /// <summary>
        /// Turns bytes into display text. Hex mode writes each byte as two upper-case digits
        /// preceded by a space; only the first space is skipped, and only when the terminal text
        /// already ends with one. Example: {0x41, 0x0D, 0x0A} after text without a trailing space
        /// gives " 41 0D 0A" plus a line break, because the text ends in "0A". ASCII mode decodes
        /// the bytes and adds a line break after a trailing 0x03, 0x04, 0x06 or 0x09 character.
        /// </summary>
        private string FormatDisplayMessage(byte[] msgData)
        {
            string displayMessage = string.Empty;

            // Empty input returns an empty string, which the callers treat as nothing to write.
            if (msgData.Length == 0)
            {
                return displayMessage;
            }

            if (m_options.HexDisplay)
            {
                foreach (byte b in msgData)
                {
                    if (displayMessage.Length > 0 || !terminalOutput.Text.EndsWith(" "))
                    {
                        displayMessage += " ";
                    }

                    displayMessage += String.Format("{0:X2}", b);
                }

                if (displayMessage.EndsWith("03") || displayMessage.EndsWith("04") || displayMessage.EndsWith("06") || displayMessage.EndsWith("09") || displayMessage.EndsWith("0D") || displayMessage.EndsWith("0A"))
                {
                    displayMessage += Environment.NewLine;
                }

            }
            else
            {
                displayMessage += Encoding.ASCII.GetString(msgData, 0, msgData.Length);
                if (displayMessage.EndsWith("\x03") || displayMessage.EndsWith("\x04") || displayMessage.EndsWith("\x06") || displayMessage.EndsWith("\x09"))
                {
                    displayMessage += Environment.NewLine;
                }
            }
            return displayMessage;
        }

        /// <summary>
        /// Echoes the tag bytes in the TX colour, then sends them through TransactionRequest; wired
        /// to the trigger buttons and the plus and minus buttons. Tag is cast directly, so it has
        /// to hold a byte array.
        /// </summary>
        private void TriggerButton_Click(object sender, EventArgs e)
        {
            string displayMessage = string.Empty;
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            var msgData = (byte[])btn.Tag;
            if (msgData == null || msgData.Length == 0)
            {
                return;
            }
            displayMessage += FormatDisplayMessage(msgData);

            TransmissionDirection = ETranmissionDirection.TX;

            if (displayMessage.Length > 0)
            {
                TerminalWriteLn(displayMessage);
            }

            // Send the telegram
            m_telegramService.TransactionRequest(m_telegramService.CreateInvokeId(), msgData, m_lookup, OnTransactionCB);
        }

        /// <summary>
        /// Sends the text of the message box to the sensor 
        /// This method is the click event handler of the Send button 
        /// </summary>
        /// <param name="sender">expecting the Send-Button</param>
        /// <param name="e"></param>
        private void SendBtn_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            if (btn != btnSend)
            {
                return;
            }
            if (msgText.Text.Length == 0)
            {
                return;
            }
            // The typed text is stored as ASCII bytes in the Send button's Tag so CmdBtn_Click can
            // treat it like any fixed command; empty text sends nothing, and the text box keeps
            // what was typed.
            btn.Tag = Encoding.ASCII.GetBytes(msgText.Text);

            CmdBtn_Click(sender, e);
        }

        /// <summary>
        /// Echoes the tag bytes and sends them with SetParameterRequest; used by the version and
        /// factory default buttons and, through SendBtn_Click, by Send. A missing or empty tag is
        /// ignored.
        /// </summary>
        private void CmdBtn_Click(object sender, EventArgs e)
        {
            string displayMessage = string.Empty;
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            var msgData = btn.Tag as byte[];
            if (msgData == null || msgData.Length == 0)
            {
                return;
            }

            displayMessage += FormatDisplayMessage(msgData);

            TransmissionDirection = ETranmissionDirection.TX;

            if (displayMessage.Length > 0)
            {
                // The echo is made to end with a line feed so the reply starts on a new line.
                // Example: ASCII "ABC" becomes "ABC\n", while "ABC\x03" already ends in the line
                // break FormatDisplayMessage added.
                if (!displayMessage.EndsWith("\n"))
                {
                    displayMessage += "\n";
                }
                TerminalWriteLn(displayMessage);
            }

            // Send the telegram
            m_telegramService.SetParameterRequest(msgData, m_lookup, OnTransactionCB);
        }
        
        /// <summary>
        /// Handles Enable and Disable: the whole tag is echoed, but only its first byte is sent,
        /// converted to TelegramService.eInstantCmd for SendInstantCmd.
        /// </summary>
        private void InstantCmdBtn_Click(object sender, EventArgs e)
        {
            string displayMessage = string.Empty;
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            var msgData = (byte[]) btn.Tag;
            TelegramService.eInstantCmd cmd = (TelegramService.eInstantCmd) msgData[0];
            if (msgData == null || msgData.Length == 0)
            {
                return;
            }

            displayMessage += FormatDisplayMessage(msgData);

            TransmissionDirection = ETranmissionDirection.TX;

            if (displayMessage.Length > 0)
            {
                TerminalWriteLn(displayMessage);
            }

            // Send the telegram
            m_telegramService.SendInstantCmd(cmd, m_lookup, OnTransactionCB);
        }

        /// <summary>
        /// Shows the current options in a modal dialog; only OK replaces m_options. Background and
        /// word wrap apply at once, font and colours on the next write through FormatTerminal, and
        /// text already shown keeps its colours.
        /// </summary>
        private void ShowOptionsDialog_Event (object sender, EventArgs e)
        {
            TerminalOptionsDialog dlg = new TerminalOptionsDialog(m_lookup, m_options);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_options = dlg.Options;
                terminalOutput.BackColor = m_options.BackgroundColor;
                terminalOutput.WordWrap = m_options.WordWrap;
            }
        }

        /// <summary>
        /// Sets the colour for the text appended next; FormatTerminal first puts a zero-length
        /// selection at the end, so only new text takes this colour.
        /// </summary>
        private void SetSelectionColor()
        {
            switch (TransmissionDirection)
            {
                case ETranmissionDirection.RX:
                    terminalOutput.SelectionColor = m_options.RxColor;
                    break;
                case ETranmissionDirection.TX:
                    terminalOutput.SelectionColor = m_options.TxColor;
                    break;
                default:
                    terminalOutput.SelectionColor = terminalOutput.ForeColor;
                    break;
            }
        }

        /// <summary>
        /// Built for each new display line: line number, optional date and time, then the direction
        /// tag. The number is Lines.Length but at least 1, so an empty terminal gives "001: " and
        /// one finished line followed by a line break gives "002: ", because the trailing empty
        /// line is counted.
        /// </summary>
        private string GetLinePrefix()
        {
            DateTime now = DateTime.Now;
            string prefix = string.Empty;
            if (m_options.ShowLineNumber)
            {
                int lineNumber = terminalOutput.Lines.Length;
                prefix += String.Format("{0:D3}: ", Math.Max(1, lineNumber));
            }

            if (m_options.ShowDate)
            {
                prefix += now.ToString("d") + " ";
            }

            if (m_options.ShowTime)
            {
                prefix += now.ToString("T") + " ";
            }

            switch (TransmissionDirection)
            {
                case ETranmissionDirection.RX:
                    prefix += m_options.RxPrefix;
                    break;
                case ETranmissionDirection.TX:
                    prefix += m_options.TxPrefix;
                    break;
                default:
                    prefix += string.Empty;
                    break;
            }

            return prefix;
        }

        /// <summary>
        /// Called before each segment so the font and colour follow the current options and
        /// direction.
        /// </summary>
        private void FormatTerminal()
        {
            terminalOutput.Font = m_options.TerminalFont;

            terminalOutput.SelectionStart = terminalOutput.TextLength;
            terminalOutput.SelectionLength = 0;
            SetSelectionColor();
        }

        /// <summary>
        /// True when the terminal is empty or its last line is empty, meaning the next text starts
        /// a line and needs a prefix.
        /// </summary>
        private bool IsNewLine()
        {
            bool isNewLine = false;

            int numLines = terminalOutput.Lines.Length;
            if (numLines == 0 || terminalOutput.Lines[numLines-1].Length == 0)
            {
                isNewLine = true;
            }
            return isNewLine;
        }

        /// <summary>
        /// Splits a message into lines on CR/LF, or on the hex text "0D 0A " in hex mode, strips
        /// STX and ACK characters in ASCII mode, prefixes each segment that starts a line and puts
        /// back the line breaks between segments. Example: "\x02ABC\x06\r\n" splits into
        /// "\x02ABC\x06" and ""; the first is written as "ABC" with a prefix and a line break, and
        /// the empty last one is skipped, so the next write starts a fresh line.
        /// </summary>
        private void TerminalWrite(string message, bool newLine)
        {
            int numSegemts = 0;
            int currentSegemnt = 0;

            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("TerminalWrite({0}, {1}", message, newLine ? "true" : "false");
            }

            // Choose the CR/LF delimiter depending on HEX mode
            string delimeter = m_options.HexDisplay ? "0D 0A " : "\r\n";
            string[] segments = Regex.Split(message, delimeter);
            numSegemts = segments.Length;

            foreach (var seg in segments)
            {
                var segment = seg;

                // Remove the <STX> and <ACK> of data string, since we have our own start of line and end of line formatter 
                if (!m_options.HexDisplay)
                {
                    segment = segment.Trim('\x02', '\x06');
                }

                currentSegemnt++;

                FormatTerminal();

                // Add a prefix for new lines to identify transmission direction
                if (IsNewLine())
                {
                    // An empty segment at the start of a line is skipped, so blank lines never get
                    // a bare prefix.
                    if (segment.Length == 0)
                    {
                        continue;
                    }
                    terminalOutput.AppendText(GetLinePrefix());
                }


                // Add <CR> and <LF>to complete the display line in HEX mode
                if (m_options.HexDisplay)
                {
                    // A hex segment containing 0D 0A ends its display line there. Example: " 41 0D
                    // 0A" plus a line break writes "41 " and then a line break, so the CR LF bytes
                    // themselves are not shown.
                    if (Regex.IsMatch(segment, "0D 0A"))
                    {
                        terminalOutput.AppendText(Regex.Split(segment, "0D 0A")[0].TrimStart(new char[0]));
                        terminalOutput.AppendText(Environment.NewLine);
                    }
                    else
                    {
                        // TrimStart with an empty set removes leading whitespace; the trailing
                        // space keeps this chunk's last byte apart from the next chunk's first
                        // one.
                        terminalOutput.AppendText(segment.TrimStart(new char[0]) + " ");
                    }
                }
                else
                {
                    terminalOutput.AppendText(segment);
                }

                // Each segment except the last is followed by a line break, restoring the
                // delimiter that Regex.Split removed.
                if (currentSegemnt < numSegemts)
                {
                    terminalOutput.AppendText(Environment.NewLine);
                }
            }

            // Keeps the newest output in view.
            terminalOutput.ScrollToCaret();
        }

        private void TerminalWrite(string message)
        {
            TerminalWrite(message, false);
        }

        private void TerminalWriteLn(string message)
        {
            TerminalWrite(message, true);
        }



        #endregion internal methods

        #region event handler
        private void terminalOutputContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Refreshes the menu each time it opens: clear, copy and print need text, copy
            // selection needs a selection, and the check marks are read from m_options because the
            // options dialog may have changed them.
            clearToolStripMenuItem.Enabled = (terminalOutput.TextLength > 0);

            copyToolStripMenuItem.Enabled = (terminalOutput.TextLength > 0);
            copyAllToolStripMenuItem.Enabled = copyToolStripMenuItem.Enabled;
            copySelectionToolStripMenuItem.Enabled = (terminalOutput.SelectionLength > 0);
            printToolStripMenuItem.Enabled = (terminalOutput.TextLength > 0);

            hexEnabledToolStripMenuItem.Checked = m_options.HexDisplay;
            showLinenumberToolStripMenuItem.Checked = m_options.ShowLineNumber;
            wordWrapToolStripMenuItem.Checked = m_options.WordWrap;
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (terminalOutput.TextLength > 0)
            {
                terminalOutput.Clear();
            }
        }

        /// <summary>
        /// Both copy items share this handler and are told apart by sender; nothing is copied when
        /// there is no text or no selection.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }

            if (sender == copyAllToolStripMenuItem && terminalOutput.TextLength > 0)
            {
                Clipboard.SetText(terminalOutput.Text);
            }
            else if ((sender == copySelectionToolStripMenuItem && terminalOutput.SelectionLength > 0))
            {
                Clipboard.SetText(terminalOutput.SelectedText);
            }
        }

        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0)
            {
                // Saved as plain text, so the direction colours are not kept in the file.
                terminalOutput.SaveFile(saveFileDialog1.FileName, RichTextBoxStreamType.PlainText);   
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The print document is given the current text, label and font before each print, and
            // the printer dialog appears only after the preview closes with OK.
            leTerminalPrintDocument1.TerminalOutput = terminalOutput;
            leTerminalPrintDocument1.DeviceLabel = m_deviceLabel;
            leTerminalPrintDocument1.PrintFont = terminalOutput.Font;

            printPreviewDialog1.Document = leTerminalPrintDocument1;
            printDialog1.Document = leTerminalPrintDocument1;

            if (printPreviewDialog1.ShowDialog() == DialogResult.OK)
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Print the document.
                    leTerminalPrintDocument1.Print();
                }
            }   
        }

        private void hexEnabledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Affects only data formatted afterwards; text already on screen is not converted.
            m_options.HexDisplay = hexEnabledToolStripMenuItem.Checked;
        }

        private void showLinenumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_options.ShowLineNumber = showLinenumberToolStripMenuItem.Checked;
        }

        private void wordWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other toggles, word wrap is applied to the control at once.
            m_options.WordWrap = wordWrapToolStripMenuItem.Checked;
            terminalOutput.WordWrap = m_options.WordWrap;
        }
        #endregion event handler

        private void button1_Click(object sender, EventArgs e)
        {
            m_lookup.LookFor<CdmDTMBase>()._PrepareToReleaseCommunication();
        }
    }
}
