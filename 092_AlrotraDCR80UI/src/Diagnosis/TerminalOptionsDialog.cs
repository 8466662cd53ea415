/*
 * A modal options form that edits a TerminalOptions instance in place, not a copy, and shows a
 * two-line sample of how sent and received lines would look. Designer-wired handlers copy each
 * control's value into the options as it changes. Extra handlers attached in InitializeContent
 * then redraw the sample. The colour and font buttons run a dialog and redraw afterwards.
 * UpdateTerminalPreview turns the options into visible text, so a new setting needs both a handler
 * that stores it and a branch there.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Telnelin.Services;
using Telnelin.I18N;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR80UI.Diagnosis
{
    public class TerminalOptionsDialog:ExtendedForm
    {
        private TerminalOptions _options;

        /// <summary>
        /// A getter and setter pair for one colour option, chosen per button in OnColorSelectClick
        /// so that one handler serves all three colour buttons.
        /// </summary>
        private delegate Color GetColorDelegate();
        private delegate void SetColorDelegate(Color color);

        /// <summary>
        /// A null lookup only skips the language switch; options must not be null, because
        /// InitializeContent and UpdateTerminalPreview read it straight away.
        /// </summary>
        public TerminalOptionsDialog(Lookup lookup, TerminalOptions options)
            :base(lookup)
        {
            InitializeComponent();

            if (lookup != null)
            {
                var switcher = lookup.LookFor<CultureSwitcher>();
                if (switcher != null)
                {
                    switcher.ApplyLanguage(this);
                }
            }

            // Options must be stored before InitializeContent, which loads every control from it,
            // and the preview is drawn last so it shows the loaded values.
            _options = options;
            InitializeContent();
            UpdateTerminalPreview();
        }
        /// <summary>
        /// Assigning a new instance changes the object that later edits go to, but does not reload
        /// the controls or redraw the preview.
        /// </summary>
        public TerminalOptions Options
        {
            get
            {
                return _options;
            }

            set
            {
                _options = value;
            }
        }
        private void InitializeContent()
        {
            // These tag strings are the keys that OnColorSelectClick switches on; a tag with no
            // matching case leaves that button editing nothing.
            btnBackgroundColor.Tag = "BK";
            btnTxColor.Tag = "TX";
            btnRxColor.Tag = "RX";

            terminalPreview.BackColor = _options.BackgroundColor;
            terminalPreview.Font = _options.TerminalFont;

            // Designer handlers such as OnTxInfoChanged are already attached, so loading a value
            // writes it back into _options. The redraw handler is attached after each load, so
            // loading does not redraw. Because it is attached second, it runs after the option has
            // been updated.
            tbTxInfo.Text = _options.TxPrefix;
            tbTxInfo.TextChanged += new EventHandler(UpdatePreview_Event);

            tbRxInfo.Text = _options.RxPrefix;
            tbRxInfo.TextChanged += new EventHandler(UpdatePreview_Event);

            cbLineNumber.Checked = _options.ShowLineNumber;
            cbLineNumber.CheckedChanged += new EventHandler(UpdatePreview_Event);

            cbDate.Checked = _options.ShowDate;
            cbDate.CheckedChanged += new EventHandler(UpdatePreview_Event);

            cbTime.Checked = _options.ShowTime;
            cbTime.CheckedChanged += new EventHandler(UpdatePreview_Event);

            // When HexDisplay is false, rbAsciiMode keeps its designer default of checked. When it
            // is true, checking rbHexMode clears rbAsciiMode in the same group box, and both
            // buttons fire OnHexModeChanged.
            rbHexMode.Checked = _options.HexDisplay;
            rbHexMode.CheckedChanged += new EventHandler(UpdatePreview_Event);

            // The chained assignment sets the preview directly and also fires OnWordWrapChanged,
            // which applies the same value again.
            cbWordWrap.Checked = terminalPreview.WordWrap = _options.WordWrap;
            cbWordWrap.CheckedChanged += new EventHandler(UpdatePreview_Event);

        }

        /// <summary>
        /// A sender that is not a Button, or that has an unknown tag, leaves both delegates null:
        /// the colour dialog still opens with its previous colour, but the choice is discarded.
        /// </summary>
        private void OnColorSelectClick(object sender, EventArgs e)
        {
            GetColorDelegate getColorDelegate = null;
            SetColorDelegate setColorDelegate = null;

            var ctrl = sender as Button;
            if (ctrl != null)
            {
                switch ((string)ctrl.Tag)
                {
                    case "BK":
                        getColorDelegate = delegate()
                        {
                            return _options.BackgroundColor;
                        };

                        setColorDelegate = delegate(Color color)
                        {
                            _options.BackgroundColor = color;
                        };
                        break;

                    case "TX":
                        getColorDelegate = delegate()
                        {
                            return _options.TxColor;
                        };

                        setColorDelegate = delegate(Color color)
                        {
                            _options.TxColor = color;
                        };
                        break;

                    case "RX":
                        getColorDelegate = delegate()
                        {
                            return _options.RxColor;
                        };

                        setColorDelegate = delegate(Color color)
                        {
                            _options.RxColor = color;
                        };
                        break;
                }
            }

            if (getColorDelegate != null)
            {
                colorDialog.Color = getColorDelegate();
            }

            if (colorDialog.ShowDialog() == DialogResult.OK
                && setColorDelegate != null)
            {
                setColorDelegate(colorDialog.Color);
            }

            // The preview is redrawn whether the dialog returned OK or not.
            UpdateTerminalPreview();
        }

        private void OnFontBtmClick(object sender, EventArgs e)
        {
            // The dialog is seeded with the current font and, as with colours, the preview is
            // redrawn even when the dialog is cancelled.
            fontDialog.Font = _options.TerminalFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                _options.TerminalFont = fontDialog.Font;
            }
           
            UpdateTerminalPreview();
        }

        /// <summary>
        /// These handlers only store a value; the redraw comes from UpdatePreview_Event, which
        /// InitializeContent attaches to the same control events.
        /// </summary>
        private void OnLineNumberCheckedChanged(object sender, EventArgs e)
        {
            _options.ShowLineNumber = cbLineNumber.Checked;
        }

        private void OnDateCheckedChanged(object sender, EventArgs e)
        {
            _options.ShowDate = cbDate.Checked;
        }

        private void OnTimeCheckedChanged(object sender, EventArgs e)
        {
            _options.ShowTime = cbTime.Checked;
        }

        /// <summary>
        /// Both radio buttons are wired to this handler, and it reads only rbHexMode, so either
        /// event stores the same result.
        /// </summary>
        private void OnHexModeChanged(object sender, EventArgs e)
        {
            _options.HexDisplay = rbHexMode.Checked;
        }

        /// <summary>
        /// Word wrap is pushed to the preview box here because UpdateTerminalPreview never sets
        /// WordWrap.
        /// </summary>
        private void OnWordWrapChanged(object sender, EventArgs e)
        {
            _options.WordWrap = cbWordWrap.Checked;
            terminalPreview.WordWrap = _options.WordWrap;
        }

        private void UpdatePreview_Event(object sender, EventArgs e)
        {
            UpdateTerminalPreview();
        }

        private void OnTxInfoChanged(object sender, EventArgs e)
        {
            _options.TxPrefix = tbTxInfo.Text;
        }

        private void OnRxInfoChanged(object sender, EventArgs e)
        {
            _options.RxPrefix = tbRxInfo.Text;
        }

        /// <summary>
        /// Rebuilds the sample from scratch: a Tx line, then an Rx line, each made of an optional
        /// line number, date and time, then the prefix and the payload. With the defaults in ASCII
        /// mode the first line reads PCCMD, because the prefix is appended with no separator.
        /// </summary>
        private void UpdateTerminalPreview()
        {
            terminalPreview.BackColor = _options.BackgroundColor;
            terminalPreview.Clear();
            terminalPreview.Font = _options.TerminalFont;

            // Collapsing the selection to the end before setting SelectionColor makes the appended
            // text that follows take that colour; the Rx line repeats this step to switch colour.
            terminalPreview.SelectionStart = terminalPreview.TextLength;
            terminalPreview.SelectionLength = 0;
            terminalPreview.SelectionColor = _options.TxColor;

            if (_options.ShowLineNumber)
            {
                terminalPreview.AppendText("001: ");
            }

            if (_options.ShowDate)
            {
                // Date and time use the current culture's short date (d) and long time (T)
                // formats, read at the moment the preview is drawn.
                terminalPreview.AppendText(DateTime.Now.ToString("d") + " ");
            }

            if (_options.ShowTime)
            {
                terminalPreview.AppendText(DateTime.Now.ToString("T") + " ");
            }

            terminalPreview.AppendText(_options.TxPrefix);
            // In hex mode each character is cast to a byte and written as two upper-case hex
            // digits plus a space, so CMD becomes "43 4D 44 ".
            if (_options.HexDisplay)
            {
                var buffer = "CMD";
                foreach(var ch in buffer)
                {
                    terminalPreview.AppendText(string.Format("{0:X2} ", (byte)ch));
                }
            }
            else
            {
                terminalPreview.AppendText("CMD");
            }
            // Only the Tx line ends with a newline; the Rx line is the last text in the box.
            terminalPreview.AppendText(Environment.NewLine);

            terminalPreview.SelectionStart = terminalPreview.TextLength;
            terminalPreview.SelectionLength = 0;
            terminalPreview.SelectionColor = _options.RxColor;

            if (_options.ShowLineNumber)
            {
                terminalPreview.AppendText("002: ");
            }

            if (_options.ShowDate)
            {
                terminalPreview.AppendText(DateTime.Now.ToString("d") + " ");
            }

            if (_options.ShowTime)
            {
                terminalPreview.AppendText(DateTime.Now.ToString("T") + " ");
            }

            terminalPreview.AppendText(_options.RxPrefix);
            if (_options.HexDisplay)
            {
                // Uses the same byte-per-character rendering as the Tx sample, so each space in
                // this string appears as 20.
                var buffer = "Device XYZ V 1.00 2014/01/01 ";
                foreach (var ch in buffer)
                {
                    terminalPreview.AppendText(string.Format("{0:X2} ", (byte)ch));
                }
            }
            else
            {
                terminalPreview.AppendText("Device XYZ V 1.00 2014/01/01 ");
            }
        }

        #region Windows Designer Generated Code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Alrotra.DCR80UI.Diagnosis.TerminalOptionsDialog));
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.btnRxColor = new System.Windows.Forms.Button();
            this.rxOptionsGroup = new System.Windows.Forms.GroupBox();
            this.labelRxInfo = new System.Windows.Forms.Label();
            this.tbRxInfo = new System.Windows.Forms.TextBox();
            this.txOptionsGroup = new System.Windows.Forms.GroupBox();
            this.labelTxInfo = new System.Windows.Forms.Label();
            this.tbTxInfo = new System.Windows.Forms.TextBox();
            this.btnTxColor = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.terminalPreview = new System.Windows.Forms.RichTextBox();
            this.generalOptionsGroup = new System.Windows.Forms.GroupBox();
            this.rbHexMode = new System.Windows.Forms.RadioButton();
            this.rbAsciiMode = new System.Windows.Forms.RadioButton();
            this.cbLineNumber = new System.Windows.Forms.CheckBox();
            this.dataFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.showInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.cbDate = new System.Windows.Forms.CheckBox();
            this.cbTime = new System.Windows.Forms.CheckBox();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.cbWordWrap = new System.Windows.Forms.CheckBox();
            this.rxOptionsGroup.SuspendLayout();
            this.txOptionsGroup.SuspendLayout();
            this.generalOptionsGroup.SuspendLayout();
            this.dataFormatGroupBox.SuspendLayout();
            this.showInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRxColor
            // 
            resources.ApplyResources(this.btnRxColor, "btnRxColor");
            this.btnRxColor.Name = "btnRxColor";
            this.btnRxColor.UseVisualStyleBackColor = true;
            this.btnRxColor.Click += new System.EventHandler(this.OnColorSelectClick);
            // 
            // rxOptionsGroup
            // 
            this.rxOptionsGroup.Controls.Add(this.labelRxInfo);
            this.rxOptionsGroup.Controls.Add(this.tbRxInfo);
            this.rxOptionsGroup.Controls.Add(this.btnRxColor);
            resources.ApplyResources(this.rxOptionsGroup, "rxOptionsGroup");
            this.rxOptionsGroup.Name = "rxOptionsGroup";
            this.rxOptionsGroup.TabStop = false;
            // 
            // labelRxInfo
            // 
            resources.ApplyResources(this.labelRxInfo, "labelRxInfo");
            this.labelRxInfo.Name = "labelRxInfo";
            // 
            // tbRxInfo
            // 
            resources.ApplyResources(this.tbRxInfo, "tbRxInfo");
            this.tbRxInfo.Name = "tbRxInfo";
            this.tbRxInfo.TextChanged += new System.EventHandler(this.OnRxInfoChanged);
            // 
            // txOptionsGroup
            // 
            this.txOptionsGroup.Controls.Add(this.labelTxInfo);
            this.txOptionsGroup.Controls.Add(this.tbTxInfo);
            this.txOptionsGroup.Controls.Add(this.btnTxColor);
            resources.ApplyResources(this.txOptionsGroup, "txOptionsGroup");
            this.txOptionsGroup.Name = "txOptionsGroup";
            this.txOptionsGroup.TabStop = false;
            // 
            // labelTxInfo
            // 
            resources.ApplyResources(this.labelTxInfo, "labelTxInfo");
            this.labelTxInfo.Name = "labelTxInfo";
            // 
            // tbTxInfo
            // 
            resources.ApplyResources(this.tbTxInfo, "tbTxInfo");
            this.tbTxInfo.Name = "tbTxInfo";
            this.tbTxInfo.TextChanged += new System.EventHandler(this.OnTxInfoChanged);
            // 
            // btnTxColor
            // 
            resources.ApplyResources(this.btnTxColor, "btnTxColor");
            this.btnTxColor.Name = "btnTxColor";
            this.btnTxColor.UseVisualStyleBackColor = true;
            this.btnTxColor.Click += new System.EventHandler(this.OnColorSelectClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // terminalPreview
            // 
            this.terminalPreview.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.terminalPreview, "terminalPreview");
            this.terminalPreview.Name = "terminalPreview";
            this.terminalPreview.ReadOnly = true;
            // 
            // generalOptionsGroup
            // 
            this.generalOptionsGroup.Controls.Add(this.cbWordWrap);
            this.generalOptionsGroup.Controls.Add(this.showInfoGroupBox);
            this.generalOptionsGroup.Controls.Add(this.btnBackgroundColor);
            this.generalOptionsGroup.Controls.Add(this.btnFont);
            this.generalOptionsGroup.Controls.Add(this.dataFormatGroupBox);
            resources.ApplyResources(this.generalOptionsGroup, "generalOptionsGroup");
            this.generalOptionsGroup.Name = "generalOptionsGroup";
            this.generalOptionsGroup.TabStop = false;
            // 
            // rbHexMode
            // 
            resources.ApplyResources(this.rbHexMode, "rbHexMode");
            this.rbHexMode.Name = "rbHexMode";
            this.rbHexMode.UseVisualStyleBackColor = true;
            this.rbHexMode.CheckedChanged += new System.EventHandler(this.OnHexModeChanged);
            // 
            // rbAsciiMode
            // 
            resources.ApplyResources(this.rbAsciiMode, "rbAsciiMode");
            this.rbAsciiMode.Checked = true;
            this.rbAsciiMode.Name = "rbAsciiMode";
            this.rbAsciiMode.TabStop = true;
            this.rbAsciiMode.UseVisualStyleBackColor = true;
            this.rbAsciiMode.CheckedChanged += new System.EventHandler(this.OnHexModeChanged);
            // 
            // cbLineNumber
            // 
            resources.ApplyResources(this.cbLineNumber, "cbLineNumber");
            this.cbLineNumber.Name = "cbLineNumber";
            this.cbLineNumber.UseVisualStyleBackColor = true;
            this.cbLineNumber.CheckedChanged += new System.EventHandler(this.OnLineNumberCheckedChanged);
            // 
            // dataFormatGroupBox
            // 
            this.dataFormatGroupBox.Controls.Add(this.rbAsciiMode);
            this.dataFormatGroupBox.Controls.Add(this.rbHexMode);
            resources.ApplyResources(this.dataFormatGroupBox, "dataFormatGroupBox");
            this.dataFormatGroupBox.Name = "dataFormatGroupBox";
            this.dataFormatGroupBox.TabStop = false;
            // 
            // btnFont
            // 
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Name = "btnFont";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.OnFontBtmClick);
            // 
            // fontDialog
            // 
            this.fontDialog.FixedPitchOnly = true;
            // 
            // showInfoGroupBox
            // 
            this.showInfoGroupBox.Controls.Add(this.cbTime);
            this.showInfoGroupBox.Controls.Add(this.cbDate);
            this.showInfoGroupBox.Controls.Add(this.cbLineNumber);
            resources.ApplyResources(this.showInfoGroupBox, "showInfoGroupBox");
            this.showInfoGroupBox.Name = "showInfoGroupBox";
            this.showInfoGroupBox.TabStop = false;
            // 
            // cbDate
            // 
            resources.ApplyResources(this.cbDate, "cbDate");
            this.cbDate.Name = "cbDate";
            this.cbDate.UseVisualStyleBackColor = true;
            this.cbDate.CheckedChanged += new System.EventHandler(this.OnDateCheckedChanged);
            // 
            // cbTime
            // 
            resources.ApplyResources(this.cbTime, "cbTime");
            this.cbTime.Name = "cbTime";
            this.cbTime.UseVisualStyleBackColor = true;
            this.cbTime.CheckedChanged += new System.EventHandler(this.OnTimeCheckedChanged);
            // 
            // btnBackgroundColor
            // 
            resources.ApplyResources(this.btnBackgroundColor, "btnBackgroundColor");
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.OnColorSelectClick);
            // 
            // cbWordWrap
            // 
            resources.ApplyResources(this.cbWordWrap, "cbWordWrap");
            this.cbWordWrap.Name = "cbWordWrap";
            this.cbWordWrap.UseVisualStyleBackColor = true;
            this.cbWordWrap.CheckedChanged += new System.EventHandler(this.OnWordWrapChanged);
            // 
            // TerminalOptionsDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.terminalPreview);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txOptionsGroup);
            this.Controls.Add(this.generalOptionsGroup);
            this.Controls.Add(this.rxOptionsGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TerminalOptionsDialog";
            this.ShowIcon = false;
            this.rxOptionsGroup.ResumeLayout(false);
            this.rxOptionsGroup.PerformLayout();
            this.txOptionsGroup.ResumeLayout(false);
            this.txOptionsGroup.PerformLayout();
            this.generalOptionsGroup.ResumeLayout(false);
            this.generalOptionsGroup.PerformLayout();
            this.dataFormatGroupBox.ResumeLayout(false);
            this.dataFormatGroupBox.PerformLayout();
            this.showInfoGroupBox.ResumeLayout(false);
            this.showInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// One colour dialog serves all three colour buttons; OnColorSelectClick seeds its Color
        /// from the option being edited before showing it.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button btnRxColor;
        private System.Windows.Forms.GroupBox rxOptionsGroup;
        private System.Windows.Forms.TextBox tbRxInfo;
        private System.Windows.Forms.Label labelRxInfo;
        private System.Windows.Forms.GroupBox txOptionsGroup;
        private System.Windows.Forms.Label labelTxInfo;
        private System.Windows.Forms.TextBox tbTxInfo;
        private System.Windows.Forms.Button btnTxColor;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// A read-only sample area redrawn by UpdateTerminalPreview; its BackColor and Font follow
        /// the options rather than the designer values.
        /// </summary>
        private System.Windows.Forms.RichTextBox terminalPreview;
        private System.Windows.Forms.GroupBox generalOptionsGroup;
        /// <summary>
        /// Only rbHexMode's state is stored, so rbAsciiMode being checked means HexDisplay is
        /// false.
        /// </summary>
        private System.Windows.Forms.RadioButton rbHexMode;
        private System.Windows.Forms.RadioButton rbAsciiMode;
        private System.Windows.Forms.CheckBox cbLineNumber;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.GroupBox dataFormatGroupBox;
        /// <summary>
        /// Set to FixedPitchOnly in InitializeComponent, so only monospaced fonts can be chosen for
        /// the terminal.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.GroupBox showInfoGroupBox;
        private System.Windows.Forms.CheckBox cbTime;
        private System.Windows.Forms.CheckBox cbDate;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.CheckBox cbWordWrap;
    }
}
