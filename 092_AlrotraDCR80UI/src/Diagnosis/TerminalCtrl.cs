/*
 * Provides a serial terminal panel that shows telegrams exchanged with a connected device and
 * sends commands to it. When the control gets a parent it subscribes to the transaction service;
 * the service's send and receive callbacks marshal each telegram onto the UI thread through
 * PrintTelegram. PrintTelegram switches the current direction, formats the bytes as text or hex,
 * and TerminalWrite appends each line with a number, time and direction prefix in the direction's
 * color. Command buttons carry their request bytes in their Tag, and OnCmdBtnClick turns any Tag
 * into one or more transaction requests. The shared TerminalOptions object drives the prefixes,
 * colors, hex mode and line decorations, and the options dialog or the context menu can change it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using Ixmerix.UIControlLibrary;
using dtmMANAGERWrapper;

using log4net;
using ILog = log4net.ILog;

namespace Alrotra.DCR80UI.Diagnosis
{
	public class TerminalCtrl : DtmAppContent
	{
		#region - Members -

		/// <summary>
		/// Service locator from which the constructor resolves the toolbar, transaction service,
		/// logger, event client and device object; it is also passed with every transaction
		/// request.
		/// </summary>
		private readonly Lookup m_lookup;
		private readonly LeToolStrip m_toolStripService;
		private ToolStripItemList m_toolStripItems;
		private readonly ISerialTransactionService m_transactionService;
		private readonly ILog m_logger;
		/// <summary>
		/// Request telegrams for the command buttons; InitializeCommandButtson and the two decode
		/// handlers store these same arrays in button Tags, and every click sends them as they are.
		/// </summary>
		private readonly byte[] m_readerInfoRequest = new byte[] { (byte)'I' };
		private readonly byte[] m_restartAppRequest = new byte[] { (byte)'Z', (byte)'1' }; 
		private readonly byte[] m_beepTestRequest = new byte[] { (byte)'#', (byte)'\x3' };
		private readonly byte[] m_readInfinityRequest = Encoding.ASCII.GetBytes(@"P(35)7FFFFFFF");
		private readonly byte[] m_startReadingRequest = new byte[] { (byte)'$', (byte)'\x3' };
		private readonly byte[] m_startHighDensityReadingRequest = new byte[] { (byte)'$', (byte)'\x5' };
		private readonly byte[] m_startWideAngleReadingRequest = new byte[] { (byte)'$', (byte)'\x6' };
		private readonly byte[] m_stopReadingRequest = Encoding.ASCII.GetBytes(@"P(35)0");
		private readonly byte[] m_enableContinuousReading = Encoding.ASCII.GetBytes(@"P(C4)03");
		private readonly byte[] m_enableContinuousHighDensityReading = Encoding.ASCII.GetBytes(@"P(C4)05");
		private readonly byte[] m_enableContinuousWideAngleReading = Encoding.ASCII.GetBytes(@"P(C4)06");
		private readonly byte[] m_disableContinuousReading = Encoding.ASCII.GetBytes(@"P(C4)FF");
		private readonly EventClient m_eventClient;
		private readonly PrintTelegramData m_onPrintTelegram;
		/// <summary>
		/// Replaced as a whole object when the options dialog returns OK, so later reads must go
		/// through this field rather than a cached copy.
		/// </summary>
		private TerminalOptions m_options;
		/// <summary>
		/// Starts at None, so the first telegram of either direction always counts as a direction
		/// change.
		/// </summary>
		private ETransactionDirection m_transactionDirection = ETransactionDirection.None;
		/// <summary>
		/// Read once at construction and copied into the print document on every print.
		/// </summary>
		private readonly String m_deviceLabel;

		#endregion - Members -

		#region - Construction -

		/// <summary>
		/// Constructor
		/// </summary>
		public TerminalCtrl(Lookup lookup)
		{
			// Guard first, because every following line resolves a service through the lookup.
			if (lookup == null)
			{
				throw new ArgumentNullException("lookup", "Parameter lookup must not be null");
			}
			m_lookup = lookup;
			m_toolStripService = m_lookup.LookFor<LeToolStrip>();
			m_transactionService = m_lookup.LookFor<ISerialTransactionService>();
			m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
			m_eventClient = m_lookup.LookFor<EventClient>();
			m_deviceLabel = m_lookup.LookFor<CdmDTMBase>().GetSystemGuiLabel();
			// The toolbar items are only built here; OnParentChanged adds them to the shared tool
			// strip once the control is placed.
			InitializeToolBar();

			InitializeComponent();
            
			// Must follow InitializeComponent because it reads terminalOutput's colors, font and
			// word wrap.
			InitializeOptions();
			// Must also follow InitializeComponent, which sets every command button's Tag to a
			// string and would overwrite the request bytes set here.
			InitializeCommandButtson();
			SetEnabled(m_transactionService.Connected);
			// Cached delegate that OnSendCb and OnTransactionCb pass to Invoke to reach
			// PrintTelegram on the UI thread.
			m_onPrintTelegram = PrintTelegram;
		}

		#endregion - Construction -

		#region - Properties -

		/// <summary>
		/// Current telegram direction; GetLinePrefix and SetSelectionColor read it to pick the
		/// prefix and the color for appended text.
		/// </summary>
		private ETransactionDirection TransactionDirection
		{
			get { return m_transactionDirection; }
			set
			{
				if (value != m_transactionDirection)
				{
					ETransactionDirection previousDirection = m_transactionDirection;
					m_transactionDirection = value;
					// When the previous direction left a half-written line, a line break is
					// inserted first, so the new direction's output starts on its own line.
					if (IsNewLine() == false)
					{
						terminalOutput.AppendText(Environment.NewLine);
					}
                    
					if (m_logger.IsDebugEnabled)
					{
						m_logger.DebugFormat("Transmission Direction changed {0} -> {1}", previousDirection, value);
					}
				}
			}
		}

		#endregion - Properties -

		#region - Public Methods -

		/// <summary>
		/// Runs on the UI thread, reached through Invoke from the transaction callbacks.
		/// </summary>
		public void PrintTelegram(byte[] telegramData, ETransactionDirection direction)
		{
            // Without a window handle the text box cannot be written, so telegrams arriving before
            // creation or after destruction are dropped.
            if (!IsHandleCreated)
            {
                return;
            }
            
			// Logged before the empty check, so empty telegrams still leave a "No Transaction
			// Data" debug entry.
			LoggTelegram(telegramData, direction);
            
			if (telegramData == null || telegramData.Length == 0)
			{
				return;
			}

			// Set before writing because the line prefix and text color of TerminalWrite depend on
			// the direction.
			TransactionDirection = direction;
			TerminalWrite(FormatDisplayMessage(telegramData));
		}

		/// <summary>
		/// Send callback given to the transaction service at subscription; it shows the outgoing
		/// bytes as Tx. Control.Invoke blocks the calling thread until the UI thread has run
		/// PrintTelegram.
		/// </summary>
		public void OnSendCb(byte[] sendData)
		{
			if (IsHandleCreated)
			{
				Invoke(m_onPrintTelegram, new object[] { sendData, ETransactionDirection.Tx });
			}
		}

		/// <summary>
		/// Transaction callback; displays the command's received telegram as Rx.
		/// </summary>
		public void OnTransactionCb(ITransactionCommand command)
		{
			if (IsHandleCreated)
			{
				Invoke(m_onPrintTelegram, new object[] { command.RecvTele, ETransactionDirection.Rx });
			}
		}

		#endregion - Public Methods -

		#region - Private Methods -

		public void InitializeToolBar()
		{
			// Items are collected here and added to the shared tool strip only when the control is
			// parented.
			m_toolStripItems = new ToolStripItemList(10);

			LeToolStripButton toolStripBtn = new LeToolStripButton
			{
				ToolTipText = Properties.Resources.ToolTipTerminalOptions,
				Image = Properties.Resources.settings
			};
			toolStripBtn.Click += OnShowOptionsDialog;
			m_toolStripItems.Add(toolStripBtn);

			toolStripBtn = new LeToolStripButton
			{
				ToolTipText = Properties.Resources.ToolTipClearTerminal,
				Image = Properties.Resources.eraser
			};
			toolStripBtn.Click += OnClearToolStripMenuItem;
			m_toolStripItems.Add(toolStripBtn);
            
            toolStripBtn = new LeToolStripButton
            {
                ToolTipText = Properties.Resources.ToolTipSaveToFile,
                Image = Ixmerix.UIControlLibrary.Properties.Resources.Save2Disk32
            };
            toolStripBtn.Click += OnSaveToFileToolStripMenuItem;
            m_toolStripItems.Add(toolStripBtn);
            
            toolStripBtn = new LeToolStripButton
            {
                ToolTipText = Properties.Resources.ToolTipPrintTerminal,
                Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32
            };
            toolStripBtn.Click += OnPrintToolStripMenuItem;
            m_toolStripItems.Add(toolStripBtn);

            LeToolStripSeparator toolStripSeparator = new LeToolStripSeparator
            {
                Name = "SepLeft1",
                Alignment = ToolStripItemAlignment.Left
            };
            m_toolStripItems.Add(toolStripSeparator);
		}

		/// <summary>
		/// Keeps the buttons and the channel subscription in step with the connection reported by
		/// the event client.
		/// </summary>
		protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
		{
			SetEnabled(e.Connected);
			Subscribe(e.Connected);
		}

		/// <summary>
		/// Attaching to a parent enables the buttons and subscribes when connected, then listens
		/// for connection changes; detaching unsubscribes, disables the buttons and stops
		/// listening.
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
				if (m_toolStripItems != null)
				{
					// The same item instances are added on each attach.
					m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
				}
				Subscribe(m_transactionService.Connected);
				SetEnabled(m_transactionService.Connected);
				m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
			}
			else
			{
				Subscribe(false);
				SetEnabled(false);

				m_eventClient.ConnectionStateChanged -= OnConnectionStateChanged;
			}
		}

		/// <summary>
		/// Builds the two direction prefixes with equal width so the arrows line up: a
		/// six-character device name gives width 6, so Rx is the name plus " -&gt; " and Tx is "PC"
		/// plus four spaces plus " -&gt; ".
		/// </summary>
		private void InitializeOptions()
		{
			if (m_options == null)
			{
				m_options = new TerminalOptions();
			}
            string deviceName = m_lookup.LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
			int outputWidth = Math.Max(deviceName.Length, "PC".Length);
			m_options.RxPrefix = deviceName.PadRight(outputWidth, ' ') + " -> ";
			m_options.TxPrefix = "PC".PadRight(outputWidth, ' ') + " -> ";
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

		private void SetEnabled(bool enabled)
		{
			versionBtn.Enabled = enabled;
			factoryDefaultBtn.Enabled = enabled;
			resetBtn.Enabled = enabled;
			activationBtn.Enabled = enabled;
			deactivationBtn.Enabled = enabled;
			continuousStartButn.Enabled = enabled;
			continuousStopBtn.Enabled = enabled;
			fieldChoiceGroupBox.Enabled = enabled;
			bothFieldRadioButton.Enabled = enabled;
			highDensityFieldRadioButton.Enabled = enabled;
			wideAngelFieldRadioButton.Enabled = enabled;
			beepTestButton.Enabled = enabled;
			msgSendBtn.Enabled = enabled;           
		}

		private void Subscribe(bool subscribe)
		{
			// Acts only when the wanted state differs from the service's state, so repeated calls
			// with the same value send nothing.
			if (m_transactionService.ChannelIsSubscribed && subscribe == false)
			{
				m_transactionService.UnsubscribeChannel();
			}
			else if (subscribe && m_transactionService.ChannelIsSubscribed == false)
			{
				// The subscribe request carries an empty payload and registers OnTransactionCb for
				// replies and OnSendCb for sent data, which is how both directions reach the
				// terminal.
				m_transactionService.TransactionRequest(
					Guid.NewGuid().ToString("D"),
					new byte[] { },
					m_lookup,
					OnTransactionCb,
					10,
					eRequestType.Subscribe,
					OnSendCb);
			}
		}

		/// <summary>
		/// Rebuilds activationBtn's Tag from the selected decode area before sending:
		/// m_readInfinityRequest first, then the start request for that area. If no radio button is
		/// checked the previous Tag is kept.
		/// </summary>
		private void OnAcitvateDecodeButtonClick(object sender, EventArgs e)
		{
            if ((sender as Button) == null) return;
            {
                if (bothFieldRadioButton.Checked == true)
                {
                    activationBtn.Tag = new List<byte[]> { m_readInfinityRequest, m_startReadingRequest };
                }
                else if (highDensityFieldRadioButton.Checked == true)
                {
                    activationBtn.Tag = new List<byte[]> { m_readInfinityRequest, m_startHighDensityReadingRequest };
                }
                else if (wideAngelFieldRadioButton.Checked == true)
                {
                    activationBtn.Tag = new List<byte[]> { m_readInfinityRequest, m_startWideAngleReadingRequest };
                }

                OnCmdBtnClick(sender, e);
            }
		}

        /// <summary>
        /// Same pattern as activation: the Tag becomes the continuous-reading request for the
        /// checked decode area, then the generic handler sends it.
        /// </summary>
        private void OnContinuousDecodeButtonClick(object sender, EventArgs e)
        {
            if ((sender as Button) == null) return;
            {
                if (bothFieldRadioButton.Checked == true)
                {
                    continuousStartButn.Tag = m_enableContinuousReading;
                }
                else if (highDensityFieldRadioButton.Checked == true)
                {
                    continuousStartButn.Tag = m_enableContinuousHighDensityReading;
                }
                else if (wideAngelFieldRadioButton.Checked == true)
                {
                    continuousStartButn.Tag = m_enableContinuousWideAngleReading;
                }

                OnCmdBtnClick(sender, e);
            }
        }

		/// <summary>
		/// Accepts a Tag of List&lt;byte[]&gt;, byte[] or string, tested in that order; anything
		/// else sends nothing.
		/// </summary>
		private void OnCmdBtnClick(object sender, EventArgs e)
		{
			Button btn = sender as Button;
			if (btn == null)
			{
				return;
			}
            
			List<byte[]> cmdList = new List<byte[]>();
			List<byte[]> tList = btn.Tag as List<byte[]>;
			if (tList != null)
			{
				cmdList.AddRange(tList);
			}
			else
			{
				byte[] cBytes = btn.Tag as byte[];
				if (cBytes != null)
				{
					cmdList.Add(cBytes);
				}
				else
				{
					string cStr = btn.Tag as string;
					if (cStr != null)
					{
						// A string Tag is sent as ASCII; the designer's empty string, still on
						// factoryDefaultBtn, yields zero bytes and is skipped below.
						cmdList.Add(Encoding.ASCII.GetBytes(cStr));
					}
				}
			}

			// Each command is a separate request with its own GUID and no result callback, issued
			// in list order; replies reach the terminal only through the subscription callback.
			foreach (byte[] cmd in cmdList)
			{
				if (cmd != null && cmd.Length > 0)
				{
					m_transactionService.TransactionRequest(
						Guid.NewGuid().ToString("D"),
						cmd,
						m_lookup,
						null,
						10,
						eRequestType.Default);
				}
			}
		}

		/// <summary>
		/// Sends the input box text as ASCII. The text is not cleared, so pressing Enter again
		/// resends it, and an empty box sends nothing. The sender and event arguments are ignored,
		/// which lets the key handler pass null.
		/// </summary>
		private void OnMsgSendBtnClick(object sender, EventArgs e)
		{
			string txtMsg = terminalInput.Text;
			if (string.IsNullOrEmpty(txtMsg) == false)
			{
				byte[] sendData = Encoding.ASCII.GetBytes(txtMsg);
				m_transactionService.TransactionRequest(Guid.NewGuid().ToString("D"),
					sendData,
					m_lookup,
					null,
					10,
					eRequestType.Default);
			}
		}

		/// <summary>
		/// Used only for log text; None maps to an empty string.
		/// </summary>
		private string DirectionPrefix(ETransactionDirection direction)
		{
			switch (direction)
			{
				case ETransactionDirection.Rx:
					return m_options.RxPrefix;
				case ETransactionDirection.Tx:
					return m_options.TxPrefix;
				default:
					break;
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns early when debug logging is off so that no string is built.
		/// </summary>
		private void LoggTelegram(byte[] telegramData, ETransactionDirection direction)
		{
			if (m_logger.IsDebugEnabled == false)
			{
				return;
			}
            
			if (telegramData != null && telegramData.Length > 0)
			{
				m_logger.DebugFormat("Transaction Data {0} : {1}",
					DirectionPrefix(direction),
					Encoding.ASCII.GetString(telegramData, 0, telegramData.Length));
			}
			else
			{
				m_logger.DebugFormat("No Transaction Data {0}",
					DirectionPrefix(direction));
			}
		}

		private void OnTerminalInputKeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter sends the input; marking the key handled keeps the carriage return out of the
			// text box.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				OnMsgSendBtnClick(null, null);
			}
		}

		private void OnHexEnabledToolStripMenuItemClick(object sender, EventArgs e)
		{
			m_options.HexDisplay = hexEnabledToolStripMenuItem.Checked;
		}

		private void OnShowLinenumberToolStripMenuItemClick(object sender, EventArgs e)
		{
			m_options.ShowLineNumber = showLinenumberToolStripMenuItem.Checked;
		}

		private void OnWordWrapToolStripMenuItemClick(object sender, EventArgs e)
		{
			m_options.WordWrap = wordWrapToolStripMenuItem.Checked;
			terminalOutput.WordWrap = m_options.WordWrap;
		}

		private void OnCopyToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem == false)
			{
				return;
			}
			// The same handler serves both copy items; sender decides whether the whole text or
			// the selection is copied, and empty text or selection copies nothing.
			if (sender == copyAllToolStripMenuItem && terminalOutput.TextLength > 0)
			{
				Clipboard.SetText(terminalOutput.Text);
			}
			else if (sender == copySelectionToolStripMenuItem && terminalOutput.SelectionLength > 0)
			{
				Clipboard.SetText(terminalOutput.SelectedText);
			}
		}

		/// <summary>
		/// Hex mode writes each byte as two hex digits preceded by a space, except that the first
		/// byte gets no space when the output already ends in one; bytes 0x41 0x0D after text
		/// ending in a letter give " 41 0D". Text mode treats zero bytes as line separators.
		/// </summary>
		private string FormatDisplayMessage(byte[] msgData)
		{
			string displayMsg = string.Empty;
			if (msgData.Length == 0)
			{
				return displayMsg;
			}
            
			if (m_options.HexDisplay)
			{
				foreach (byte t in msgData)
				{
					if (displayMsg.Length > 0 ||
						terminalOutput.Text.EndsWith(" ") == false)
					{
						displayMsg += " ";
					}
					displayMsg += string.Format("{0:X2}", t);
				}
			}
			else
			{
				// Example: the bytes "AB", 0, "CD", 0 give "AB" on the first pass, then the loop
				// finds the next zero at index 5 > 3 and appends a newline and "CD"; the following
				// search starts at 6 and returns -1, so the result is "AB\r\nCD".
				var zeroIndex = Array.IndexOf(msgData, (byte)0);
				int startIndex = 0;

				if (zeroIndex != -1)
				{
					displayMsg += Encoding.ASCII.GetString(msgData, startIndex, zeroIndex - startIndex);

					startIndex = zeroIndex + 1;

					zeroIndex = Array.IndexOf(msgData, (byte)0, startIndex);

					while (zeroIndex > startIndex)
					{
						displayMsg += Environment.NewLine;
						displayMsg += Encoding.ASCII.GetString(msgData, startIndex, zeroIndex - startIndex);
						startIndex = zeroIndex + 1;
						zeroIndex = Array.IndexOf(msgData, (byte)0, startIndex);
					}
				}
				else
				{
					displayMsg += Encoding.ASCII.GetString(msgData, 0, msgData.Length);
				}
			}
			return displayMsg;
		}

		/// <summary>
		/// True when the box is empty or its last line is empty, meaning the text ends with a line
		/// break.
		/// </summary>
		private bool IsNewLine()
		{
			bool isNewLine = false;
			int lastLineIndex = terminalOutput.Lines.Length;
			if (lastLineIndex == 0 || terminalOutput.Lines[lastLineIndex - 1].Length == 0)
			{
				isNewLine = true;
			}
			return isNewLine;
		}

        /// <summary>
        /// Builds "NNN: ", optional date, optional time and the direction arrow. The number is the
        /// current Lines count, at least 1, padded to three digits, so an empty box gives "001: ".
        /// </summary>
        private string GetLinePrefix()
        {
            DateTime now = DateTime.Now;

            string prefix = string.Empty;
            if (m_options.ShowLineNumber)
            {
                int lastLineIndex = terminalOutput.Lines.Length;
                prefix += string.Format("{0:D3}: ", Math.Max(1, lastLineIndex));
            }
            if (m_options.ShowDate)
            {
                prefix += now.ToString("d") + " ";
            }
            if (m_options.ShowTime)
            {
                prefix += now.ToString("T") + " ";
            }
            switch (TransactionDirection)
            {
                case ETransactionDirection.Rx:
                    prefix += m_options.RxPrefix;
                    break;
                case ETransactionDirection.Tx:
                    prefix += m_options.TxPrefix;
                    break;
                default:
                    prefix += string.Empty;
                    break;
            }
            return prefix;
        }

		/// <summary>
		/// Puts the caret at the end with an empty selection so that the selection color set next
		/// applies to the text appended after it.
		/// </summary>
		private void FormatTerminal()
		{
			terminalOutput.Font = m_options.TerminalFont;
			terminalOutput.SelectionStart = terminalOutput.TextLength;
			terminalOutput.SelectionLength = 0;
			SetSelectionColor();
		}

		private void SetSelectionColor()
		{
			// None falls back to the box's own foreground color.
			switch (TransactionDirection)
			{
				case ETransactionDirection.Rx:
					terminalOutput.SelectionColor = m_options.RxColor;
					break;
				case ETransactionDirection.Tx:
					terminalOutput.SelectionColor = m_options.TxColor;
					break;
				default:
					terminalOutput.SelectionColor = terminalOutput.ForeColor;
					break;
			}
		}

		/// <summary>
		/// Refreshes enabled states from the current text and selection, and check marks from
		/// m_options, since the options dialog may have changed the options since the last opening.
		/// </summary>
		private void OnTerminalOutputContextMenuOpening(object sender, CancelEventArgs e)
		{
			clearToolStripMenuItem.Enabled = terminalOutput.TextLength > 0;
			copyToolStripMenuItem.Enabled = terminalOutput.TextLength > 0;
			copyAllToolStripMenuItem.Enabled = copyToolStripMenuItem.Enabled;
			copySelectionToolStripMenuItem.Enabled = terminalOutput.SelectionLength > 0;
			printToolStripMenuItem.Enabled = terminalOutput.TextLength > 0;

			hexEnabledToolStripMenuItem.Checked = m_options.HexDisplay;
			showLinenumberToolStripMenuItem.Checked = m_options.ShowLineNumber;
			wordWrapToolStripMenuItem.Checked = m_options.WordWrap;
		}

		private void TerminalCtrl_Resize(object sender, EventArgs e)
		{
			m_logger.Info(string.Format("Width: {0}, Height: {1}", Width, Height));
		}

		private void InitializeCommandButtson()
		{
			versionBtn.Tag = m_readerInfoRequest;
			resetBtn.Tag = m_restartAppRequest;
            activationBtn.Tag = new List<byte[]> { m_readInfinityRequest, m_startReadingRequest };
			deactivationBtn.Tag = m_stopReadingRequest;
			continuousStartButn.Tag = m_enableContinuousReading;
            continuousStopBtn.Tag = m_disableContinuousReading;
            beepTestButton.Tag = m_beepTestRequest;
		}

		/// <summary>
		/// Only background and word wrap are applied right away; the font, colors and prefixes take
		/// effect on the next write because FormatTerminal and GetLinePrefix read m_options then.
		/// </summary>
		private void OnShowOptionsDialog(object sender, EventArgs e)
		{
			TerminalOptionsDialog optionsDlg = new TerminalOptionsDialog(m_lookup, m_options);
			if (optionsDlg.ShowDialog(this) == DialogResult.OK)
			{
				m_options = optionsDlg.Options;
				terminalOutput.BackColor = m_options.BackgroundColor;
				terminalOutput.WordWrap = m_options.WordWrap;
			}
		}

		private void OnClearToolStripMenuItem(object sender, EventArgs e)
		{
			if (terminalOutput.TextLength > 0)
			{
				terminalOutput.Clear();
			}
		}

		private void OnSaveToFileToolStripMenuItem(object sender, EventArgs e)
		{
			if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName.Length > 0)
			{
				terminalOutput.SaveFile(saveFileDialog.FileName, RichTextBoxStreamType.PlainText);
			}
		}

		/// <summary>
		/// The print document is refreshed with the current box, label and font on every call;
		/// printing happens only when both the preview and the print dialog return OK.
		/// </summary>
		private void OnPrintToolStripMenuItem(object sender, EventArgs e)
		{
			leTerminalPrintDocument.TerminalOutput = terminalOutput;
            leTerminalPrintDocument.DeviceLabel = m_deviceLabel;
		    leTerminalPrintDocument.PrintFont = terminalOutput.Font;
			printPreviewDialog.Document = leTerminalPrintDocument;
			printDialog.Document = leTerminalPrintDocument;
			if (printPreviewDialog.ShowDialog() == DialogResult.OK)
			{
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					leTerminalPrintDocument.Print();
				}
			}
		}

		/// <summary>
		/// Environment.NewLine has no regex metacharacters, so Regex.Split splits on it literally.
		/// Every piece, even an empty one, gets its own prefix, color and trailing line break.
		/// </summary>
		private void TerminalWrite(string telegramData)
		{
			string[] terminalLines = Regex.Split(telegramData, Environment.NewLine);
	
			foreach(var line in terminalLines)
			{
				if (terminalLines.Length > 0)
				{
					FormatTerminal();
					terminalOutput.AppendText(GetLinePrefix());
					terminalOutput.AppendText(line);
					terminalOutput.AppendText(Environment.NewLine);
				}
			}
			// Keeps the newest output visible after each telegram.
			terminalOutput.ScrollToCaret();
		}
        
		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-created controls; the command buttons' Tag values and the options they share
		/// are set by InitializeCommandButtson and the decode handlers.
		/// </summary>
		private IContainer components = null;
		private RichTextBox terminalOutput;
        private Button versionBtn;
        private Button factoryDefaultBtn;
        private Button resetBtn;
        private Button deactivationBtn;
        private Button activationBtn;
        private TextBox terminalInput;
        private Button msgSendBtn;
        private ContextMenuStrip       terminalOutputContextMenu;
        private ToolStripMenuItem      clearToolStripMenuItem;
        private SaveFileDialog         saveFileDialog;
        private PrintPreviewDialog     printPreviewDialog;
        private PrintDialog            printDialog;
        private LeTerminalPrintDocument leTerminalPrintDocument;
        private ToolStripMenuItem      optionsToolStripMenuItem;
        private ToolStripMenuItem      hexEnabledToolStripMenuItem;
        private ToolStripMenuItem      showLinenumberToolStripMenuItem;
        private ToolStripMenuItem      wordWrapToolStripMenuItem;
        private ToolStripSeparator     toolStripSeparator3;
        private ToolStripMenuItem      copyToolStripMenuItem;
        private ToolStripSeparator     toolStripSeparator1;
        private ToolStripMenuItem      saveToFileToolStripMenuItem;
        private ToolStripMenuItem      printToolStripMenuItem;
        private ToolStripSeparator     toolStripSeparator2;
        private ToolStripMenuItem      copyAllToolStripMenuItem;
        private ToolStripMenuItem      copySelectionToolStripMenuItem;
        private Button beepTestButton;
        private Button continuousStartButn;
        private Button continuousStopBtn;
        private GroupBox fieldChoiceGroupBox;
        private RadioButton wideAngelFieldRadioButton;
        private RadioButton highDensityFieldRadioButton;
        private RadioButton bothFieldRadioButton;
        private FlowLayoutPanel userCommandPanel;
        private FlowLayoutPanel defaultCmdPanel;

		/// <summary>
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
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
            this.beepTestButton = new System.Windows.Forms.Button();
            this.continuousStartButn = new System.Windows.Forms.Button();
            this.continuousStopBtn = new System.Windows.Forms.Button();
            this.fieldChoiceGroupBox = new System.Windows.Forms.GroupBox();
            this.wideAngelFieldRadioButton = new System.Windows.Forms.RadioButton();
            this.highDensityFieldRadioButton = new System.Windows.Forms.RadioButton();
            this.bothFieldRadioButton = new System.Windows.Forms.RadioButton();
            this.userCommandPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.defaultCmdPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.leTerminalPrintDocument = new LeTerminalPrintDocument();
            this.terminalOutputContextMenu.SuspendLayout();
            this.fieldChoiceGroupBox.SuspendLayout();
            this.defaultCmdPanel.SuspendLayout();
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
            this.terminalOutput.Size = new System.Drawing.Size(541, 493);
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
            this.versionBtn.Location = new System.Drawing.Point(3, 3);
            this.versionBtn.Name = "versionBtn";
            this.versionBtn.Size = new System.Drawing.Size(150, 23);
            this.versionBtn.TabIndex = 1;
            this.versionBtn.Tag = "";
            this.versionBtn.Text = "Version";
            this.versionBtn.UseVisualStyleBackColor = true;
            this.versionBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // factoryDefaultBtn
            // 
            this.factoryDefaultBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.factoryDefaultBtn.Location = new System.Drawing.Point(3, 67);
            this.factoryDefaultBtn.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.factoryDefaultBtn.Name = "factoryDefaultBtn";
            this.factoryDefaultBtn.Size = new System.Drawing.Size(150, 23);
            this.factoryDefaultBtn.TabIndex = 1;
            this.factoryDefaultBtn.Tag = "";
            this.factoryDefaultBtn.Text = "Factory Default";
            this.factoryDefaultBtn.UseVisualStyleBackColor = true;
            this.factoryDefaultBtn.Visible = false;
            this.factoryDefaultBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // resetBtn
            // 
            this.resetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetBtn.Location = new System.Drawing.Point(3, 32);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(150, 23);
            this.resetBtn.TabIndex = 1;
            this.resetBtn.Tag = "";
            this.resetBtn.Text = "Reset";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // deactivationBtn
            // 
            this.deactivationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deactivationBtn.Location = new System.Drawing.Point(3, 226);
            this.deactivationBtn.Name = "deactivationBtn";
            this.deactivationBtn.Size = new System.Drawing.Size(150, 23);
            this.deactivationBtn.TabIndex = 1;
            this.deactivationBtn.Tag = "";
            this.deactivationBtn.Text = "Deactivate Decoding";
            this.deactivationBtn.UseVisualStyleBackColor = true;
            this.deactivationBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // activationBtn
            // 
            this.activationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.activationBtn.Location = new System.Drawing.Point(3, 197);
            this.activationBtn.Name = "activationBtn";
            this.activationBtn.Size = new System.Drawing.Size(150, 23);
            this.activationBtn.TabIndex = 1;
            this.activationBtn.Tag = "";
            this.activationBtn.Text = "Activate Decoding";
            this.activationBtn.UseVisualStyleBackColor = true;
            this.activationBtn.Click += new System.EventHandler(this.OnAcitvateDecodeButtonClick);
            // 
            // terminalInput
            // 
            this.terminalInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalInput.Location = new System.Drawing.Point(10, 511);
            this.terminalInput.Name = "terminalInput";
            this.terminalInput.Size = new System.Drawing.Size(445, 20);
            this.terminalInput.TabIndex = 2;
            this.terminalInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTerminalInputKeyPress);
            // 
            // msgSendBtn
            // 
            this.msgSendBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.msgSendBtn.Location = new System.Drawing.Point(461, 509);
            this.msgSendBtn.Name = "msgSendBtn";
            this.msgSendBtn.Size = new System.Drawing.Size(90, 23);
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
            // beepTestButton
            // 
            this.beepTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beepTestButton.Enabled = false;
            this.beepTestButton.Location = new System.Drawing.Point(3, 331);
            this.beepTestButton.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.beepTestButton.Name = "beepTestButton";
            this.beepTestButton.Size = new System.Drawing.Size(150, 23);
            this.beepTestButton.TabIndex = 1;
            this.beepTestButton.Tag = "";
            this.beepTestButton.Text = "BeepTest";
            this.beepTestButton.UseVisualStyleBackColor = true;
            this.beepTestButton.Visible = false;
            this.beepTestButton.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // continuousStartButn
            // 
            this.continuousStartButn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.continuousStartButn.Location = new System.Drawing.Point(3, 264);
            this.continuousStartButn.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.continuousStartButn.Name = "continuousStartButn";
            this.continuousStartButn.Size = new System.Drawing.Size(150, 23);
            this.continuousStartButn.TabIndex = 1;
            this.continuousStartButn.Tag = "";
            this.continuousStartButn.Text = "Start Continuous Scan";
            this.continuousStartButn.UseVisualStyleBackColor = true;
            this.continuousStartButn.Click += new System.EventHandler(this.OnContinuousDecodeButtonClick);
            // 
            // continuousStopBtn
            // 
            this.continuousStopBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.continuousStopBtn.Location = new System.Drawing.Point(3, 293);
            this.continuousStopBtn.Name = "continuousStopBtn";
            this.continuousStopBtn.Size = new System.Drawing.Size(150, 23);
            this.continuousStopBtn.TabIndex = 1;
            this.continuousStopBtn.Tag = "";
            this.continuousStopBtn.Text = "Stop Continuous Scan";
            this.continuousStopBtn.UseVisualStyleBackColor = true;
            this.continuousStopBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // fieldChoiceGroupBox
            // 
            this.fieldChoiceGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldChoiceGroupBox.Controls.Add(this.wideAngelFieldRadioButton);
            this.fieldChoiceGroupBox.Controls.Add(this.highDensityFieldRadioButton);
            this.fieldChoiceGroupBox.Controls.Add(this.bothFieldRadioButton);
            this.fieldChoiceGroupBox.Enabled = false;
            this.fieldChoiceGroupBox.Location = new System.Drawing.Point(3, 105);
            this.fieldChoiceGroupBox.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.fieldChoiceGroupBox.Name = "fieldChoiceGroupBox";
            this.fieldChoiceGroupBox.Size = new System.Drawing.Size(150, 86);
            this.fieldChoiceGroupBox.TabIndex = 3;
            this.fieldChoiceGroupBox.TabStop = false;
            this.fieldChoiceGroupBox.Text = "Decode Area";
            // 
            // wideAngelFieldRadioButton
            // 
            this.wideAngelFieldRadioButton.AutoSize = true;
            this.wideAngelFieldRadioButton.Enabled = false;
            this.wideAngelFieldRadioButton.Location = new System.Drawing.Point(6, 63);
            this.wideAngelFieldRadioButton.Name = "wideAngelFieldRadioButton";
            this.wideAngelFieldRadioButton.Size = new System.Drawing.Size(105, 17);
            this.wideAngelFieldRadioButton.TabIndex = 0;
            this.wideAngelFieldRadioButton.Text = "Wide Angle Field";
            this.wideAngelFieldRadioButton.UseVisualStyleBackColor = true;
            // 
            // highDensityFieldRadioButton
            // 
            this.highDensityFieldRadioButton.AutoSize = true;
            this.highDensityFieldRadioButton.Enabled = false;
            this.highDensityFieldRadioButton.Location = new System.Drawing.Point(6, 41);
            this.highDensityFieldRadioButton.Name = "highDensityFieldRadioButton";
            this.highDensityFieldRadioButton.Size = new System.Drawing.Size(110, 17);
            this.highDensityFieldRadioButton.TabIndex = 0;
            this.highDensityFieldRadioButton.Text = "High Density Field";
            this.highDensityFieldRadioButton.UseVisualStyleBackColor = true;
            // 
            // bothFieldRadioButton
            // 
            this.bothFieldRadioButton.AutoSize = true;
            this.bothFieldRadioButton.Checked = true;
            this.bothFieldRadioButton.Enabled = false;
            this.bothFieldRadioButton.Location = new System.Drawing.Point(6, 19);
            this.bothFieldRadioButton.Name = "bothFieldRadioButton";
            this.bothFieldRadioButton.Size = new System.Drawing.Size(77, 17);
            this.bothFieldRadioButton.TabIndex = 0;
            this.bothFieldRadioButton.TabStop = true;
            this.bothFieldRadioButton.Text = "Both Fields";
            this.bothFieldRadioButton.UseVisualStyleBackColor = true;
            // 
            // userCommandPanel
            // 
            this.userCommandPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userCommandPanel.Location = new System.Drawing.Point(557, 375);
            this.userCommandPanel.Name = "userCommandPanel";
            this.userCommandPanel.Size = new System.Drawing.Size(156, 157);
            this.userCommandPanel.TabIndex = 4;
            // 
            // defaultCmdPanel
            // 
            this.defaultCmdPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultCmdPanel.Controls.Add(this.versionBtn);
            this.defaultCmdPanel.Controls.Add(this.resetBtn);
            this.defaultCmdPanel.Controls.Add(this.factoryDefaultBtn);
            this.defaultCmdPanel.Controls.Add(this.fieldChoiceGroupBox);
            this.defaultCmdPanel.Controls.Add(this.activationBtn);
            this.defaultCmdPanel.Controls.Add(this.deactivationBtn);
            this.defaultCmdPanel.Controls.Add(this.continuousStartButn);
            this.defaultCmdPanel.Controls.Add(this.continuousStopBtn);
            this.defaultCmdPanel.Controls.Add(this.beepTestButton);
            this.defaultCmdPanel.Location = new System.Drawing.Point(557, 10);
            this.defaultCmdPanel.Name = "defaultCmdPanel";
            this.defaultCmdPanel.Size = new System.Drawing.Size(156, 359);
            this.defaultCmdPanel.TabIndex = 4;
            // 
            // leTerminalPrintDocument
            // 
            this.leTerminalPrintDocument.DeviceLabel = null;
            this.leTerminalPrintDocument.PrintFont = new System.Drawing.Font("Consolas", 10F);
            // 
            // TerminalCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.userCommandPanel);
            this.Controls.Add(this.defaultCmdPanel);
            this.Controls.Add(this.terminalInput);
            this.Controls.Add(this.msgSendBtn);
            this.Controls.Add(this.terminalOutput);
            this.Name = "TerminalCtrl";
            this.Size = new System.Drawing.Size(739, 546);
            this.Resize += new System.EventHandler(this.TerminalCtrl_Resize);
            this.terminalOutputContextMenu.ResumeLayout(false);
            this.fieldChoiceGroupBox.ResumeLayout(false);
            this.fieldChoiceGroupBox.PerformLayout();
            this.defaultCmdPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion - Private Methods -

		#region - Structs, Enums -

		/// <summary>
		/// Direction of a telegram; None is the initial state and selects no prefix and the default
		/// text color.
		/// </summary>
		public enum ETransactionDirection
		{
			Rx,
			Tx,
			None
		}

		/// <summary>
		/// Matches PrintTelegram's signature so Control.Invoke can call it with a two-element
		/// object array.
		/// </summary>
		private delegate void PrintTelegramData(byte[] telegramData, ETransactionDirection direction);

		#endregion - Structs, Enums -
	}
}
