/*
 * Provides a diagnostic terminal for a connected device: it sends text commands through the
 * transaction service and echoes the requests, replies and pushed process data into a read-only
 * rich text box. Fixed command buttons and a free-text box both go through SendCommand, and the
 * toolbar buttons open options, clear, save or print the terminal. The connection state drives two
 * things together: whether the command buttons are enabled and whether process data is subscribed.
 * OnParentChanged sets both up when the control gets a parent and tears them down when it loses
 * one. Callbacks that arrive off the UI thread are marshalled with BeginInvoke before
 * WriteTerminal formats and appends the text.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Collections.Generic;
using log4net;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using dtmMANAGERWrapper;
using Alrotra.DCR40.TransactionService;
using Alrotra.Com.DCR40;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Utils;
using Telnelin.LogService;
using Telnelin.TransactionService;

namespace Alrotra.DCR40UI.Diagnosis
{
    public class TerminalCtrl : DtmAppContent
    {
        /// <summary>
        /// Service locator used to resolve every dependency in the constructor; it is also passed
        /// along with each command and with the process-data subscription.
        /// </summary>
        private readonly Lookup _lookup;
        private readonly LeToolStrip _toolStripService;
        private ToolStripItemList _toolStripItems;
        private readonly IDCR40TransactionService _transactionService;
        private readonly ILog _logger;
        private readonly EventClient _eventClient;
        /// <summary>
        /// Display settings read on every write. The options dialog replaces the whole object
        /// rather than editing it in place.
        /// </summary>
        private TerminalOptions _options;
        /// <summary>
        /// Read once at construction and handed to the print document as its device label.
        /// </summary>
        private readonly string _deviceLabel;

        private IContainer components;
        private RichTextBox rtb_terminal;
        private Button but_version;
        private Button but_factoryDefaults;
        private Button but_stopDec;
        private Button but_startSingleDec;
        private TextBox tb_message;
        private Button but_send;
        private PrintPreviewDialog printPreviewDialog;
        private PrintDialog printDialog;
        private LeTerminalPrintDocument leTerminalPrintDocument;
        private Button but_startContDec;
        private FlowLayoutPanel userCommandPanel;
        private FlowLayoutPanel defaultCmdPanel;
        private Button but_enableAim;
        private Button but_disableAim;
        private Button but_stopContDec;
        private Button but_reboot;

        /// <summary>
        /// Picks which per-type DataOptions (color and prefix) WriteTerminal applies to a line.
        /// </summary>
        private enum CallbackType
        {
            Request = 0,
            Response = 1,
            Process = 2
        };

        /// <summary>
        /// Services are resolved only when lookup is non-null. The call order matters:
        /// InitializeOptions reads rtb_terminal.Font and SetEnabled touches the buttons, so both
        /// must run after InitializeComponent creates those controls.
        /// </summary>
        public TerminalCtrl(Lookup lookup)
        {
            if(lookup != null)
            {
                _lookup = lookup;
                _toolStripService = _lookup.LookFor<LeToolStrip>();
                _transactionService = _lookup.LookFor<IDCR40TransactionService>();
                _logger = _lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _eventClient = _lookup.LookFor<EventClient>();
                var transactionClient = _lookup.LookFor<CdmDTMBase>();
                _deviceLabel = transactionClient.GetSystemGuiLabel();
            }

            // Toolbar items are only built here; they reach the shared tool strip in
            // OnParentChanged.
            InitializeToolBar();
            InitializeComponent();
            InitializeOptions();
            SetEnabled(_transactionService.Connected);
        }

        /// <summary>
        /// Builds four toolbar buttons and a left-aligned separator, each wired to its handler in
        /// this class.
        /// </summary>
        public void InitializeToolBar()
        {
            _toolStripItems = new ToolStripItemList(10);

            LeToolStripButton showOptionsBtn = new LeToolStripButton
            {
                ToolTipText = Properties.Resources.TerminalCtrl_Terminal_Options,
                Image = Properties.Resources.settings
            };
            showOptionsBtn.Click += OnShowOptionsDialog;
            _toolStripItems.Add(showOptionsBtn);

            LeToolStripButton clearTerminalBtn = new LeToolStripButton
            {
                ToolTipText = Properties.Resources.TerminalCtrl_Clear_Terminal,
                Image = Properties.Resources.eraser
            };
            clearTerminalBtn.Click += OnClearToolStripMenuItem;
            _toolStripItems.Add(clearTerminalBtn);

            LeToolStripButton saveToTextFileBtn = new LeToolStripButton
            {
                ToolTipText = Properties.Resources.TerminalCtrl_SaveToFile,
                Image = Ixmerix.UIControlLibrary.Properties.Resources.Save2Disk32
            };
            saveToTextFileBtn.Click += OnSaveToFileToolStripMenuItem;
            _toolStripItems.Add(saveToTextFileBtn);

            LeToolStripButton printTerminalBtn = new LeToolStripButton
            {
                ToolTipText = Properties.Resources.TerminalCtrl_PrintTerminal,
                Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32
            };
            printTerminalBtn.Click += OnPrintToolStripMenuItem;
            _toolStripItems.Add(printTerminalBtn);

            LeToolStripSeparator separator = new LeToolStripSeparator {Name="SepLeft1", Alignment = ToolStripItemAlignment.Left};
            _toolStripItems.Add(separator);
        }


        /// <summary>
        /// Keeps the button state and the process-data subscription in step with each connection
        /// change.
        /// </summary>
        protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            SetEnabled(e.Connected);
            Subscribe(e.Connected);
        }

        /// <summary>
        /// On attach, this hides the host's action area, adds the toolbar items and syncs with the
        /// current connection before listening for changes. On detach, it unsubscribes, disables
        /// the buttons and removes the handler, so no callbacks reach a control that has no parent.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if(Parent != null)
            {
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
                if(_toolStripItems != null)
                {
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }
                Subscribe(_transactionService.Connected);
                SetEnabled(_transactionService.Connected);
                _eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }
            else
            {
                Subscribe(false);
                SetEnabled(false);
                _eventClient.ConnectionStateChanged -= OnConnectionStateChanged;
            }
        }

        /// <summary>
        /// Runs only when no options exist yet. It seeds the terminal font from the designer font,
        /// so the initial options match what is already shown, then applies them.
        /// </summary>
        private void InitializeOptions()
        {
            if (_options == null)
            {
                _options = new TerminalOptions();
                _options.TerminalFont = rtb_terminal.Font;
                UpdateTerminalOptions();
            }
        }

        private void SetEnabled(bool enabled)
        {
            but_version.Enabled = enabled;
            but_factoryDefaults.Enabled = enabled;
            but_reboot.Enabled = enabled;
            but_startSingleDec.Enabled = enabled;
            but_stopDec.Enabled = enabled;
            but_startContDec.Enabled = enabled;
            but_stopContDec.Enabled = enabled;
            but_enableAim.Enabled = enabled;
            but_disableAim.Enabled = enabled;
            but_send.Enabled = enabled;
        }

        /// <summary>
        /// Changes the subscription only when the current state differs from the requested one, so
        /// repeated calls with the same value do nothing. For example, calling it with true while
        /// already subscribed leaves the subscription untouched.
        /// </summary>
        private void Subscribe(bool subscribe)
        {
            if (_transactionService.ProcessDataSubscribed && !subscribe)
            {
                _transactionService.UnsubscribeProcessData();
            }
            else if(!_transactionService.ProcessDataSubscribed && subscribe)
            {
                _transactionService.SubscribeProcessData(_lookup, DCR40_OnProcessData);
            }
        }

        /// <summary>
        /// Asynchronous: the request callback echoes the sent command and the response callback
        /// echoes the reply, each as a separately colored line.
        /// </summary>
        private void SendCommand(string cmd)
        {
            _transactionService.AsyncCommand(cmd, _lookup, DCR40_CommandRequest, DCR40_CommandResponse);
        }

        /// <summary>
        /// BeginInvoke queues the write on the UI thread without blocking the service thread that
        /// raised the callback.
        /// </summary>
        private void DCR40_CommandRequest(object sender, CommandRequestArgs args)
        {
            if(rtb_terminal.InvokeRequired)
            {
                rtb_terminal.BeginInvoke(new Action(()=>
                {
                    WriteTerminal(CallbackType.Request, args.TransactionObject.Command);
                }));
            }
            else
            {
                WriteTerminal(CallbackType.Request, args.TransactionObject.Command);
            }
        }

        /// <summary>
        /// Only responses whose source is ReceiveData are written; responses from any other source
        /// are dropped silently.
        /// </summary>
        private void DCR40_CommandResponse(object sender, CommandResponseArgs args)
        {
            if(rtb_terminal.InvokeRequired)
            {
                rtb_terminal.BeginInvoke(new Action(()=>
                {
                    if (args.ReveiveData.ResponseSource == ResponseSource.ReceiveData)
                    {
                        WriteTerminal(CallbackType.Response, args.ReveiveData.Data);
                    }
                    
                }));
            }
            else
            {
                if (args.ReveiveData.ResponseSource == ResponseSource.ReceiveData)
                {
                    WriteTerminal(CallbackType.Response, args.ReveiveData.Data);
                }
                
            }
        }

        /// <summary>
        /// Handles data the device pushes without a request; it is filtered and marshalled the same
        /// way as command responses.
        /// </summary>
        private void DCR40_OnProcessData(object sender, TransactionDataArgs args)
        {
            if(rtb_terminal.InvokeRequired)
            {
                rtb_terminal.BeginInvoke(new Action(()=>
                {
                    if (args.ReveiveData.ResponseSource == ResponseSource.ReceiveData)
                    {
                        WriteTerminal(CallbackType.Process, args.ReveiveData.Data);
                    }
                }));
            }
            else
            {
                if (args.ReveiveData.ResponseSource == ResponseSource.ReceiveData)
                {
                    WriteTerminal(CallbackType.Process, args.ReveiveData.Data);
                }
                
            }
        }

        /// <summary>
        /// Builds the prefix in a fixed order: line number, date, time, then the per-type prefix.
        /// The prefix is drawn in the terminal's default color and the data in the per-type color.
        /// </summary>
        private void WriteTerminal(CallbackType callbackType, string data)
        {
            string prefix = string.Empty;
            // Each of the three enum cases overwrites this default, so it only matters for a value
            // outside CallbackType.
            DataOptions options = new DataOptions();
            options.Color = rtb_terminal.ForeColor;

            switch (callbackType)
            {
                case CallbackType.Request:
                    options = _options.RequestOptions;
                    break;

                case CallbackType.Response:
                    options = _options.ResponseOptions;
                    break;

                case CallbackType.Process:
                    options = _options.ProcessOptions;
                    break;
            }

            if (_options.ShowLineNumber)
            {
                int lineCount = rtb_terminal.Lines.Length;
                // For an empty box, Lines.Length is 0; Math.Max raises it to 1 and the prefix
                // becomes "0001: ".
                prefix += string.Format("{0:D4}: ", Math.Max(1, lineCount));
            }

            var now = DateTime.Now;
            if (_options.ShowDate)
            {
                prefix += now.ToString("d") + " ";
            }
            if (_options.ShowTime)
            {
                prefix += now.ToString("T") + " ";
            }
            if (!string.IsNullOrEmpty(options.Prefix))
            {
                prefix += options.Prefix;
            }

            rtb_terminal.AppendText(prefix, rtb_terminal.ForeColor);
            string newLine = null;
            // In hex mode, the text is encoded as ASCII, so characters outside ASCII become '?'.
            // The dump starts on a fresh line. Plain mode appends CRLF after the data.
            if (_options.HexDisplay)
            {
                var sendBytes = Encoding.ASCII.GetBytes(data);
                newLine = "\r\n" + HexTool.Dump(sendBytes, 0, sendBytes.Length);
            }
            else
            {
                newLine = data + "\r\n";
            }
            rtb_terminal.AppendText(newLine, options.Color);

            // Auto-scrolls only while the user is not in the box, so reading or selecting text is
            // not interrupted.
            if(!rtb_terminal.Focused)
            {
                rtb_terminal.ScrollToCaret();
            }
        }

        /// <summary>
        /// Applies only the box-wide settings. Per-type colors take effect at write time, so text
        /// already written keeps its old colors.
        /// </summary>
        private void UpdateTerminalOptions()
        {
            rtb_terminal.BackColor = _options.BkColor;
            rtb_terminal.WordWrap = _options.WordWrap;
            rtb_terminal.Font = _options.TerminalFont;
        }

        /// <summary>
        /// Cancel leaves the current options untouched; OK swaps in the dialog's options object and
        /// reapplies the box-wide settings.
        /// </summary>
        private void OnShowOptionsDialog(object sender, EventArgs e)
        {
            var dialog = new TerminalOptionsDialog(_lookup, _options);
            dialog.Options = _options;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this._options = dialog.Options;
                UpdateTerminalOptions();
            }
        }

        private void OnClearToolStripMenuItem(object sender, EventArgs e)
        {
            rtb_terminal.Clear();
        }

        /// <summary>
        /// Saving as plain text drops all the per-type coloring.
        /// </summary>
        private void OnSaveToFileToolStripMenuItem(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "Text File (*.txt)|*.txt";
            if(saveDlg.ShowDialog(this) == DialogResult.OK)
            {
                this.rtb_terminal.SaveFile(saveDlg.FileName, RichTextBoxStreamType.PlainText);
            }
        }

        /// <summary>
        /// The print document reads the live text box, the device label and the current font.
        /// Printing happens only if the user confirms the preview and then the print dialog.
        /// </summary>
        private void OnPrintToolStripMenuItem(object sender, EventArgs e)
        {
            this.leTerminalPrintDocument.TerminalOutput = rtb_terminal;
            this.leTerminalPrintDocument.DeviceLabel = _deviceLabel;
            this.leTerminalPrintDocument.PrintFont = rtb_terminal.Font;

            this.printPreviewDialog.Document = this.leTerminalPrintDocument;
            this.printDialog.Document = this.leTerminalPrintDocument;

            if(this.printPreviewDialog.ShowDialog() == DialogResult.OK)
            {
                if(printDialog.ShowDialog() == DialogResult.OK)
                {
                    this.leTerminalPrintDocument.Print();
                }
            }
        }

        /// <summary>
        /// Each of these handlers sends one fixed command string through SendCommand; the echo and
        /// reply appear through the callbacks.
        /// </summary>
        private void but_version_Click(object sender, EventArgs e)
        {
            SendCommand("RDFWG");
        }

        private void but_startSingleDec_Click(object sender, EventArgs e)
        {
            SendCommand("RDCMXEV1,P11,P20");
        }

        private void but_stopDec_Click(object sender, EventArgs e)
        {
            SendCommand("RDCMXEV1,P10");
        }

        private void but_startContDec_Click(object sender, EventArgs e)
        {
            SendCommand("CDOPSMD2");
        }

        private void but_stopContDec_Click(object sender, EventArgs e)
        {
            SendCommand("CDOPSMD0");
        }

        private void but_enableAim_Click(object sender, EventArgs e)
        {
            SendCommand("RDCMXEV2,P11");
        }

        private void but_disableAim_Click(object sender, EventArgs e)
        {
            SendCommand("RDCMXEV2,P10");
        }

        /// <summary>
        /// Asks for confirmation first. The synchronous command and the disconnect that follows run
        /// on a new thread, so the blocking call does not freeze the UI.
        /// </summary>
        private void but_reboot_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("After execution of this command, the device will be disconnected automatically.\r\nDo you really want to send this command?"
                , "Execute command...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                Thread thread = new Thread((o) =>
                {
                    _transactionService.SyncCommand("RDCMXEV3", _lookup);
                    _transactionService.Disconnect();
                });
                thread.Start();
            }
        }

        /// <summary>
        /// Uses the same confirm-then-background-thread pattern as the reboot handler, and also
        /// disconnects after the command completes.
        /// </summary>
        private void but_factoryDefaults_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("After execution of this command, the device will be disconnected automatically.\r\nDo you really want to send this command?"
                , "Execute command...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if(result == DialogResult.Yes)
            {
                Thread thread = new Thread((o) =>
                {
                    _transactionService.SyncCommand("CFR", _lookup);
                    _transactionService.Disconnect();
                });
                thread.Start();
            }
        }

        /// <summary>
        /// Empty input is ignored. The text box is not cleared after sending, so the same command
        /// can be sent again.
        /// </summary>
        private void but_send_Click(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(tb_message.Text))
            {
                SendCommand(tb_message.Text);
            }
        }

        /// <summary>
        /// Enter arrives as character 13, which equals (char)Keys.Enter, so pressing Enter sends
        /// the same way the Send button does.
        /// </summary>
        private void tb_message_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)Keys.Enter)
            {
                if(!string.IsNullOrEmpty(tb_message.Text))
                {
                    SendCommand(tb_message.Text);
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container (when it exists) before the base class cleans
        /// up.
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
        /// Designer layout. The command buttons flow in defaultCmdPanel in the order they are
        /// added, and the buttons with a 12-pixel top margin start visual groups. The terminal box
        /// is anchored on all sides so it grows with the control, and userCommandPanel is left
        /// empty here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TerminalCtrl));
            this.rtb_terminal = new RichTextBox();
            this.but_version = new Button();
            this.but_factoryDefaults = new Button();
            this.but_stopDec = new Button();
            this.but_startSingleDec = new Button();
            this.tb_message = new TextBox();
            this.but_send = new Button();
            this.printPreviewDialog = new PrintPreviewDialog();
            this.printDialog = new PrintDialog();
            this.but_startContDec = new Button();
            this.userCommandPanel = new FlowLayoutPanel();
            this.defaultCmdPanel = new FlowLayoutPanel();
            this.but_stopContDec = new Button();
            this.but_enableAim = new Button();
            this.but_disableAim = new Button();
            this.but_reboot = new Button();
            this.leTerminalPrintDocument = new LeTerminalPrintDocument();
            this.defaultCmdPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtb_terminal
            // 
            this.rtb_terminal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rtb_terminal.BackColor = SystemColors.Window;
            this.rtb_terminal.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtb_terminal.Location = new Point(10, 10);
            this.rtb_terminal.Name = "rtb_terminal";
            this.rtb_terminal.ReadOnly = true;
            this.rtb_terminal.Size = new Size(541, 493);
            this.rtb_terminal.TabIndex = 0;
            this.rtb_terminal.Text = "";
            // 
            // but_version
            // 
            this.but_version.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_version.Location = new Point(3, 3);
            this.but_version.Name = "but_version";
            this.but_version.Size = new Size(150, 23);
            this.but_version.TabIndex = 1;
            this.but_version.Tag = "";
            this.but_version.Text = "Version";
            this.but_version.UseVisualStyleBackColor = true;
            this.but_version.Click += new EventHandler(this.but_version_Click);
            // 
            // but_factoryDefaults
            // 
            this.but_factoryDefaults.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_factoryDefaults.Location = new Point(3, 271);
            this.but_factoryDefaults.Name = "but_factoryDefaults";
            this.but_factoryDefaults.Size = new Size(150, 23);
            this.but_factoryDefaults.TabIndex = 1;
            this.but_factoryDefaults.Tag = "";
            this.but_factoryDefaults.Text = "Reset to factory default";
            this.but_factoryDefaults.UseVisualStyleBackColor = true;
            this.but_factoryDefaults.Click += new EventHandler(this.but_factoryDefaults_Click);
            // 
            // but_stopDec
            // 
            this.but_stopDec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_stopDec.Location = new Point(3, 70);
            this.but_stopDec.Name = "but_stopDec";
            this.but_stopDec.Size = new Size(150, 23);
            this.but_stopDec.TabIndex = 1;
            this.but_stopDec.Tag = "";
            this.but_stopDec.Text = "Stop decoding";
            this.but_stopDec.UseVisualStyleBackColor = true;
            this.but_stopDec.Click += new EventHandler(this.but_stopDec_Click);
            // 
            // but_startSingleDec
            // 
            this.but_startSingleDec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_startSingleDec.Location = new Point(3, 41);
            this.but_startSingleDec.Margin = new Padding(3, 12, 3, 3);
            this.but_startSingleDec.Name = "but_startSingleDec";
            this.but_startSingleDec.Size = new Size(150, 23);
            this.but_startSingleDec.TabIndex = 1;
            this.but_startSingleDec.Tag = "";
            this.but_startSingleDec.Text = "Start single decode";
            this.but_startSingleDec.UseVisualStyleBackColor = true;
            this.but_startSingleDec.Click += new EventHandler(this.but_startSingleDec_Click);
            // 
            // tb_message
            // 
            this.tb_message.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tb_message.Location = new Point(10, 511);
            this.tb_message.Name = "tb_message";
            this.tb_message.Size = new Size(445, 20);
            this.tb_message.TabIndex = 2;
            this.tb_message.KeyPress += new KeyPressEventHandler(this.tb_message_KeyPress);
            // 
            // but_send
            // 
            this.but_send.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.but_send.Location = new Point(461, 509);
            this.but_send.Name = "but_send";
            this.but_send.Size = new Size(90, 23);
            this.but_send.TabIndex = 1;
            this.but_send.Tag = "-";
            this.but_send.Text = "Send";
            this.but_send.UseVisualStyleBackColor = true;
            this.but_send.Click += new EventHandler(this.but_send_Click);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog.ClientSize = new Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // but_startContDec
            // 
            this.but_startContDec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_startContDec.Location = new Point(3, 108);
            this.but_startContDec.Margin = new Padding(3, 12, 3, 3);
            this.but_startContDec.Name = "but_startContDec";
            this.but_startContDec.Size = new Size(150, 23);
            this.but_startContDec.TabIndex = 1;
            this.but_startContDec.Tag = "";
            this.but_startContDec.Text = "Start continuous decoding";
            this.but_startContDec.UseVisualStyleBackColor = true;
            this.but_startContDec.Click += new EventHandler(this.but_startContDec_Click);
            // 
            // userCommandPanel
            // 
            this.userCommandPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.userCommandPanel.Location = new Point(557, 375);
            this.userCommandPanel.Name = "userCommandPanel";
            this.userCommandPanel.Size = new Size(156, 157);
            this.userCommandPanel.TabIndex = 4;
            // 
            // defaultCmdPanel
            // 
            this.defaultCmdPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.defaultCmdPanel.Controls.Add(this.but_version);
            this.defaultCmdPanel.Controls.Add(this.but_startSingleDec);
            this.defaultCmdPanel.Controls.Add(this.but_stopDec);
            this.defaultCmdPanel.Controls.Add(this.but_startContDec);
            this.defaultCmdPanel.Controls.Add(this.but_stopContDec);
            this.defaultCmdPanel.Controls.Add(this.but_enableAim);
            this.defaultCmdPanel.Controls.Add(this.but_disableAim);
            this.defaultCmdPanel.Controls.Add(this.but_reboot);
            this.defaultCmdPanel.Controls.Add(this.but_factoryDefaults);
            this.defaultCmdPanel.Location = new Point(557, 10);
            this.defaultCmdPanel.Name = "defaultCmdPanel";
            this.defaultCmdPanel.Size = new Size(156, 359);
            this.defaultCmdPanel.TabIndex = 4;
            // 
            // but_stopContDec
            // 
            this.but_stopContDec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_stopContDec.Location = new Point(3, 137);
            this.but_stopContDec.Name = "but_stopContDec";
            this.but_stopContDec.Size = new Size(150, 23);
            this.but_stopContDec.TabIndex = 1;
            this.but_stopContDec.Tag = "";
            this.but_stopContDec.Text = "Stop continuous decoding";
            this.but_stopContDec.UseVisualStyleBackColor = true;
            this.but_stopContDec.Click += new EventHandler(this.but_stopContDec_Click);
            // 
            // but_enableAim
            // 
            this.but_enableAim.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_enableAim.Location = new Point(3, 175);
            this.but_enableAim.Margin = new Padding(3, 12, 3, 3);
            this.but_enableAim.Name = "but_enableAim";
            this.but_enableAim.Size = new Size(150, 23);
            this.but_enableAim.TabIndex = 1;
            this.but_enableAim.Tag = "";
            this.but_enableAim.Text = "Enable targeting";
            this.but_enableAim.UseVisualStyleBackColor = true;
            this.but_enableAim.Click += new EventHandler(this.but_enableAim_Click);
            // 
            // but_disableAim
            // 
            this.but_disableAim.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_disableAim.Location = new Point(3, 204);
            this.but_disableAim.Name = "but_disableAim";
            this.but_disableAim.Size = new Size(150, 23);
            this.but_disableAim.TabIndex = 1;
            this.but_disableAim.Tag = "";
            this.but_disableAim.Text = "Disable targeting";
            this.but_disableAim.UseVisualStyleBackColor = true;
            this.but_disableAim.Click += new EventHandler(this.but_disableAim_Click);
            // 
            // but_reboot
            // 
            this.but_reboot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.but_reboot.Location = new Point(3, 242);
            this.but_reboot.Margin = new Padding(3, 12, 3, 3);
            this.but_reboot.Name = "but_reboot";
            this.but_reboot.Size = new Size(150, 23);
            this.but_reboot.TabIndex = 1;
            this.but_reboot.Tag = "";
            this.but_reboot.Text = "Reboot";
            this.but_reboot.UseVisualStyleBackColor = true;
            this.but_reboot.Click += new EventHandler(this.but_reboot_Click);
            // 
            // leTerminalPrintDocument
            // 
            this.leTerminalPrintDocument.DeviceLabel = null;
            this.leTerminalPrintDocument.PrintFont = new Font("Consolas", 10F);
            // 
            // TerminalCtrl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(500, 300);
            this.Controls.Add(this.userCommandPanel);
            this.Controls.Add(this.defaultCmdPanel);
            this.Controls.Add(this.tb_message);
            this.Controls.Add(this.but_send);
            this.Controls.Add(this.rtb_terminal);
            this.Name = "TerminalCtrl";
            this.Size = new Size(739, 546);
            this.defaultCmdPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
