/*
 * Holds the display settings for the diagnosis terminal and lets the user edit them in a modal
 * dialog with a live preview. TerminalOptions is a plain settings bag. The dialog copies its
 * values into the controls, and each control's change handler writes straight back into that same
 * object, so the caller's object changes as the user edits rather than only on OK. After a change,
 * UpdateTerminalPreview redraws two sample lines, one sent and one received, using the current
 * prefixes, colours, font, hex mode and time stamps.
 */
using D = System.Diagnostics;
using I = System.IO;
using System;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.Common;

namespace Alrotra.BCL148UI.Diagnosis
{
    public class TerminalOptions
    {
        /// <summary>
        /// Only the prefixes and the Rx/Tx colours get defaults here; BackgroundColor stays
        /// default(Color) and TerminalFont stays null until a caller sets them.
        /// </summary>
        public TerminalOptions()
        {
            RxPrefix = "CR";
            TxPrefix = "PC";

            RxColor = Color.Red;
            TxColor = Color.Black;
        }

        /// <summary>
        /// Text placed before the data of each line: RxPrefix on received lines and TxPrefix on
        /// sent lines, as the preview draws them.
        /// </summary>
        public string RxPrefix { get; set; }
        public string TxPrefix { get; set; }

        public Color RxColor { get; set; }
        public Color TxColor { get; set; }
        public Color BackgroundColor { get; set; }

        public Font TerminalFont { get; set; }

        /// <summary>
        /// True shows the data as two-digit hex bytes; false shows it as plain text.
        /// </summary>
        public bool HexDisplay { get; set; }
        public bool ShowLineNumber { get; set; }
        public bool ShowTime { get; set; }
        public bool ShowDate { get; set; }

        public bool WordWrap { get; set; }
    }

    public class TerminalOptionsDialog : ExtendedForm
    {
        /// <summary>
        /// Let OnColorSelectClick choose, from the clicked button's Tag, which options colour to
        /// read and write.
        /// </summary>
        private delegate Color GetColorDelegate();
        private delegate void SetColorDelegate(Color color);


        private Lookup                      lookup;
        

        private CultureSwitcher             cultureSwitcher;

        /// <summary>
        /// Edited in place rather than copied. The Options setter swaps the object but does not
        /// refresh the controls or the preview.
        /// </summary>
        private TerminalOptions             options;

        private System.ComponentModel.IContainer components = null;
        private ColorDialog                 colorDialog;
        private Button                      btnRxColor;
        private GroupBox                    rxOptionsGroup;
        private TextBox                     tbRxInfo;
        private Label                       labelRxInfo;
        private GroupBox                    txOptionsGroup;
        private Label                       labelTxInfo;
        private TextBox                     tbTxInfo;
        private Button                      btnTxColor;
        private Button                      btnCancel;
        private Button                      btnOk;
        private RichTextBox                 terminalPreview;
        private GroupBox                    generalOptionsGroup;
        private RadioButton                 rbHexMode;
        private RadioButton                 rbAsciiMode;
        private CheckBox                    cbLineNumber;
        private Button                      btnFont;
        private GroupBox                    dataFormatGroupBox;
        private FontDialog                  fontDialog;
        private GroupBox                    showInfoGroupBox;
        private CheckBox                    cbTime;
        private CheckBox                    cbDate;
        private Button                      btnBackgroundColor;
        private CheckBox                    cbWordWrap;

        public TerminalOptionsDialog(Lookup lookup, TerminalOptions options)
            : base(lookup)
        {
            this.lookup = lookup;
            // The controls must exist before the language is applied and before InitializeContent
            // fills them.
            InitializeComponent();

            if (this.lookup != null)
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();

            if (cultureSwitcher != null)
                cultureSwitcher.ApplyLanguage(this);

            this.options        = options;

            // options must not be null here, because both calls read its members directly.
            InitializeContent();
            UpdateTerminalPreview();
        }

        public TerminalOptions Options
        {
            get { return options; }
            set { options = value; }
        }

        private void InitializeContent()
        {
            // These tags name the colour each button edits; OnColorSelectClick switches on them.
            btnBackgroundColor.Tag      = "BK";
            btnTxColor.Tag              = "TX";
            btnRxColor.Tag              = "RX";

            terminalPreview.BackColor   = options.BackgroundColor;
            terminalPreview.Font        = options.TerminalFont;

            // Each value is set before UpdatePreview_Event is attached, so filling the controls
            // does not redraw the preview, while the handlers wired in InitializeComponent still
            // write the same value back into options.
            tbTxInfo.Text               = options.TxPrefix;
            tbTxInfo.TextChanged        += UpdatePreview_Event;

            tbRxInfo.Text               = options.RxPrefix;
            tbRxInfo.TextChanged        += UpdatePreview_Event;

            cbLineNumber.Checked        = options.ShowLineNumber;
            cbLineNumber.CheckedChanged += UpdatePreview_Event;

            cbDate.Checked              = options.ShowDate;
            cbDate.CheckedChanged       += UpdatePreview_Event;

            cbTime.Checked              = options.ShowTime;
            cbTime.CheckedChanged       += UpdatePreview_Event;

            rbHexMode.Checked           = options.HexDisplay;
            rbHexMode.CheckedChanged    += UpdatePreview_Event;

            // Sets both the preview's wrapping and the check box from the option in one statement.
            cbWordWrap.Checked          = terminalPreview.WordWrap = options.WordWrap;
            cbWordWrap.CheckedChanged   += UpdatePreview_Event;
        }

        private void OnColorSelectClick(object sender, EventArgs e)
        {
            GetColorDelegate getColor   = null;
            SetColorDelegate setColor   = null;

            // A missing or unknown Tag leaves both delegates null: the dialog still opens with its
            // previous colour, and the choice is discarded.
            switch ((sender as Button).Tag as string)
            {
                case "BK":
                    getColor = () => { return options.BackgroundColor; };
                    setColor = (Color color) => { options.BackgroundColor = color; };
                    break;

                case "TX":
                    getColor = () => { return options.TxColor; };
                    setColor = (Color color) => { options.TxColor = color; };
                    break;

                case "RX":
                    getColor = () => { return options.RxColor; };
                    setColor = (Color color) => { options.RxColor = color; };
                    break;
            }

            if (getColor != null)
            {
                colorDialog.Color = getColor();
            }

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (setColor != null)
                    setColor(colorDialog.Color);
            }

            // The preview is redrawn on Cancel too; options only changes when OK was pressed.
            UpdateTerminalPreview();
        }

        private void OnFontBtmClick(object sender, EventArgs e)
        {
            // fontDialog offers only fixed-pitch fonts, as set in InitializeComponent.
            fontDialog.Font = options.TerminalFont;

            if (fontDialog.ShowDialog() == DialogResult.OK)
                options.TerminalFont = fontDialog.Font;

            UpdateTerminalPreview();
        }

        private void OnLineNumberCheckedChanged(object sender, EventArgs e)
        {
            options.ShowLineNumber = cbLineNumber.Checked;
        }

        private void OnDateCheckedChanged(object sender, EventArgs e)
        {
            options.ShowDate = cbDate.Checked;
        }

        private void OnTimeCheckedChanged(object sender, EventArgs e)
        {
            options.ShowTime = cbTime.Checked;
        }

        /// <summary>
        /// Both radio buttons share this handler, and reading rbHexMode alone covers both, because
        /// in their group exactly one is checked.
        /// </summary>
        private void OnHexModeChanged(object sender, EventArgs e)
        {
            options.HexDisplay = rbHexMode.Checked;
        }

        private void OnWordWrapChanged(object sender, EventArgs e)
        {
            options.WordWrap = cbWordWrap.Checked;
            terminalPreview.WordWrap = options.WordWrap;
        }

        /// <summary>
        /// Attached after the handlers that write into options, so on each change options is
        /// updated first and the preview then shows the new value.
        /// </summary>
        private void UpdatePreview_Event(object sender, EventArgs e)
        {
            UpdateTerminalPreview();
        }

        private void OnTxInfoChanged(object sender, EventArgs e)
        {
            options.TxPrefix = tbTxInfo.Text;
        }

        private void OnRxInfoChanged(object sender, EventArgs e)
        {
            options.RxPrefix = tbRxInfo.Text;
        }

        /// <summary>
        /// Rebuilds the preview from scratch: it clears the box, then appends one sent line and one
        /// received line built from fixed sample text.
        /// </summary>
        private void UpdateTerminalPreview()
        {
            string tx = "CMD";
            string rx = "Device XYZ V 1.00 2014/01/01 ";

            terminalPreview.BackColor = options.BackgroundColor;
            terminalPreview.Clear();
            terminalPreview.Font = options.TerminalFont;

            // An empty selection at the end makes SelectionColor apply to the text appended next,
            // so the sent line is drawn in TxColor.
            terminalPreview.SelectionStart = terminalPreview.TextLength;
            terminalPreview.SelectionLength = 0;
            terminalPreview.SelectionColor = options.TxColor;

            // The line numbers are fixed sample values, not counted.
            if (options.ShowLineNumber)
                terminalPreview.AppendText("001: ");

            if (options.ShowDate)
                terminalPreview.AppendText(DateTime.Now.ToString("d") + " ");

            if (options.ShowTime)
                terminalPreview.AppendText(DateTime.Now.ToString("T") + " ");

            terminalPreview.AppendText(options.TxPrefix);

            // Hex mode writes the low byte of each character as two hex digits and a space, so
            // "CMD" becomes "43 4D 44 ".
            if (options.HexDisplay)
            {
                foreach (char ch in tx)
                    terminalPreview.AppendText(String.Format("{0:X2} ", (byte)ch));
            }
            else
            {
                terminalPreview.AppendText(tx);
            }

            terminalPreview.AppendText(Environment.NewLine);

            // Moving the empty selection to the end again switches the colour, so the received
            // line is drawn in RxColor.
            terminalPreview.SelectionStart = terminalPreview.TextLength;
            terminalPreview.SelectionLength = 0;

            terminalPreview.SelectionColor = options.RxColor;
            if (options.ShowLineNumber)
                terminalPreview.AppendText("002: ");

            if (options.ShowDate)
                terminalPreview.AppendText(DateTime.Now.ToString("d") + " ");

            if (options.ShowTime)
                terminalPreview.AppendText(DateTime.Now.ToString("T") + " ");

            terminalPreview.AppendText(options.RxPrefix);

            if (options.HexDisplay)
            {
                foreach (char ch in rx)
                    terminalPreview.AppendText(String.Format("{0:X2} ", (byte)ch));
            }
            else
            {
                terminalPreview.AppendText(rx);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the form's resources and wires each control to its option
        /// handler. ASCII mode starts checked, and the OK and Cancel buttons carry their
        /// DialogResult, so ShowDialog returns it and Enter or Esc trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalOptionsDialog));
            this.colorDialog            = new ColorDialog();
            this.btnRxColor             = new Button();
            this.rxOptionsGroup         = new GroupBox();
            this.labelRxInfo            = new Label();
            this.tbRxInfo               = new TextBox();
            this.txOptionsGroup         = new GroupBox();
            this.labelTxInfo            = new Label();
            this.tbTxInfo               = new TextBox();
            this.btnTxColor             = new Button();
            this.btnCancel              = new Button();
            this.btnOk                  = new Button();
            this.terminalPreview        = new RichTextBox();
            this.generalOptionsGroup    = new GroupBox();
            this.rbHexMode              = new RadioButton();
            this.rbAsciiMode            = new RadioButton();
            this.cbLineNumber           = new CheckBox();
            this.dataFormatGroupBox     = new GroupBox();
            this.btnFont                = new Button();
            this.fontDialog             = new FontDialog();
            this.showInfoGroupBox       = new GroupBox();
            this.cbDate                 = new CheckBox();
            this.cbTime                 = new CheckBox();
            this.btnBackgroundColor     = new Button();
            this.cbWordWrap             = new CheckBox();
            this.rxOptionsGroup.SuspendLayout();
            this.txOptionsGroup.SuspendLayout();
            this.generalOptionsGroup.SuspendLayout();
            this.dataFormatGroupBox.SuspendLayout();
            this.showInfoGroupBox.SuspendLayout();
            this.SuspendLayout();

            // btnRxColor
            resources.ApplyResources(this.btnRxColor, "btnRxColor");
            this.btnRxColor.Name = "btnRxColor";
            this.btnRxColor.UseVisualStyleBackColor = true;
            this.btnRxColor.Click += new EventHandler(this.OnColorSelectClick);

            // rxOptionsGroup
            this.rxOptionsGroup.Controls.Add(this.labelRxInfo);
            this.rxOptionsGroup.Controls.Add(this.tbRxInfo);
            this.rxOptionsGroup.Controls.Add(this.btnRxColor);
            resources.ApplyResources(this.rxOptionsGroup, "rxOptionsGroup");
            this.rxOptionsGroup.Name = "rxOptionsGroup";
            this.rxOptionsGroup.TabStop = false;

            // labelRxInfo
            resources.ApplyResources(this.labelRxInfo, "labelRxInfo");
            this.labelRxInfo.Name = "labelRxInfo";

            // tbRxInfo
            resources.ApplyResources(this.tbRxInfo, "tbRxInfo");
            this.tbRxInfo.Name = "tbRxInfo";
            this.tbRxInfo.TextChanged += new EventHandler(this.OnRxInfoChanged);

            // txOptionsGroup
            this.txOptionsGroup.Controls.Add(this.labelTxInfo);
            this.txOptionsGroup.Controls.Add(this.tbTxInfo);
            this.txOptionsGroup.Controls.Add(this.btnTxColor);
            resources.ApplyResources(this.txOptionsGroup, "txOptionsGroup");
            this.txOptionsGroup.Name = "txOptionsGroup";
            this.txOptionsGroup.TabStop = false;

            // labelTxInfo
            resources.ApplyResources(this.labelTxInfo, "labelTxInfo");
            this.labelTxInfo.Name = "labelTxInfo";

            // tbTxInfo
            resources.ApplyResources(this.tbTxInfo, "tbTxInfo");
            this.tbTxInfo.Name = "tbTxInfo";
            this.tbTxInfo.TextChanged += new EventHandler(this.OnTxInfoChanged);

            // btnTxColor
            resources.ApplyResources(this.btnTxColor, "btnTxColor");
            this.btnTxColor.Name = "btnTxColor";
            this.btnTxColor.UseVisualStyleBackColor = true;
            this.btnTxColor.Click += new EventHandler(this.OnColorSelectClick);

            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;

            // btnOk
            this.btnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;

            // terminalPreview
            this.terminalPreview.BackColor = SystemColors.Window;
            resources.ApplyResources(this.terminalPreview, "terminalPreview");
            this.terminalPreview.Name = "terminalPreview";
            this.terminalPreview.ReadOnly = true;

            // generalOptionsGroup
            this.generalOptionsGroup.Controls.Add(this.cbWordWrap);
            this.generalOptionsGroup.Controls.Add(this.showInfoGroupBox);
            this.generalOptionsGroup.Controls.Add(this.btnBackgroundColor);
            this.generalOptionsGroup.Controls.Add(this.btnFont);
            this.generalOptionsGroup.Controls.Add(this.dataFormatGroupBox);
            resources.ApplyResources(this.generalOptionsGroup, "generalOptionsGroup");
            this.generalOptionsGroup.Name = "generalOptionsGroup";
            this.generalOptionsGroup.TabStop = false;

            // rbHexMode
            resources.ApplyResources(this.rbHexMode, "rbHexMode");
            this.rbHexMode.Name = "rbHexMode";
            this.rbHexMode.UseVisualStyleBackColor = true;
            this.rbHexMode.CheckedChanged += new EventHandler(this.OnHexModeChanged);

            // rbAsciiMode
            resources.ApplyResources(this.rbAsciiMode, "rbAsciiMode");
            this.rbAsciiMode.Checked = true;
            this.rbAsciiMode.Name = "rbAsciiMode";
            this.rbAsciiMode.TabStop = true;
            this.rbAsciiMode.UseVisualStyleBackColor = true;
            this.rbAsciiMode.CheckedChanged += new EventHandler(this.OnHexModeChanged);

            // cbLineNumber
            resources.ApplyResources(this.cbLineNumber, "cbLineNumber");
            this.cbLineNumber.Name = "cbLineNumber";
            this.cbLineNumber.UseVisualStyleBackColor = true;
            this.cbLineNumber.CheckedChanged += new EventHandler(this.OnLineNumberCheckedChanged);

            // dataFormatGroupBox
            this.dataFormatGroupBox.Controls.Add(this.rbAsciiMode);
            this.dataFormatGroupBox.Controls.Add(this.rbHexMode);
            resources.ApplyResources(this.dataFormatGroupBox, "dataFormatGroupBox");
            this.dataFormatGroupBox.Name = "dataFormatGroupBox";
            this.dataFormatGroupBox.TabStop = false;

            // btnFont
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Name = "btnFont";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new EventHandler(this.OnFontBtmClick);

            // fontDialog
            this.fontDialog.FixedPitchOnly = true;

            // showInfoGroupBox
            this.showInfoGroupBox.Controls.Add(this.cbTime);
            this.showInfoGroupBox.Controls.Add(this.cbDate);
            this.showInfoGroupBox.Controls.Add(this.cbLineNumber);
            resources.ApplyResources(this.showInfoGroupBox, "showInfoGroupBox");
            this.showInfoGroupBox.Name = "showInfoGroupBox";
            this.showInfoGroupBox.TabStop = false;

            // cbDate
            resources.ApplyResources(this.cbDate, "cbDate");
            this.cbDate.Name = "cbDate";
            this.cbDate.UseVisualStyleBackColor = true;
            this.cbDate.CheckedChanged += new EventHandler(this.OnDateCheckedChanged);

            // cbTime
            resources.ApplyResources(this.cbTime, "cbTime");
            this.cbTime.Name = "cbTime";
            this.cbTime.UseVisualStyleBackColor = true;
            this.cbTime.CheckedChanged += new EventHandler(this.OnTimeCheckedChanged);

            // btnBackgroundColor
            resources.ApplyResources(this.btnBackgroundColor, "btnBackgroundColor");
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new EventHandler(this.OnColorSelectClick);

            // cbWordWrap
            resources.ApplyResources(this.cbWordWrap, "cbWordWrap");
            this.cbWordWrap.Name = "cbWordWrap";
            this.cbWordWrap.UseVisualStyleBackColor = true;
            this.cbWordWrap.CheckedChanged += new EventHandler(this.OnWordWrapChanged);

            // TerminalOptionsDialog
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.terminalPreview);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txOptionsGroup);
            this.Controls.Add(this.generalOptionsGroup);
            this.Controls.Add(this.rxOptionsGroup);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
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
        
    }
}
