/*
 * Lets the user edit a TerminalOptions object (colors, font, line markers, line-number/date/time
 * display, hex or text data format and word wrap) and shows the result in a read-only RichTextBox
 * preview. The constructor builds and localizes the controls, copies the option values into them,
 * then draws the preview once. Each control change is written straight into the shared options
 * object by a handler wired in InitializeComponent. A second handler, added in InitializeContent,
 * then redraws the preview. The color and font buttons open modal pickers seeded with the current
 * value and store the choice only when the picker returns OK.
 */
using Telnelin.I18N;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TerminalOptions = Alrotra.BCL148UI.Diagnosis.TerminalOptions;

namespace BelmeVioUI.Diagnosis
{
    /// <summary>
    /// ユーザが色を変更する可能な TerminalOptions の ColorDialog で、親クラスは ExtendedForm です。
    /// </summary>
    public class TerminalOptionsDialog : ExtendedForm
    {
        /// <summary>
        /// TerminalOptions の状態を取得するためのデリゲートです。
        /// </summary>
        /// <returns>TerminalOptions の状態を示す色です。</returns>
        private delegate Color GetColorDelegate();

        /// <summary>
        /// TerminalOptions の状態を変更するデリゲートです。
        /// </summary>
        /// <param name="color">TerminalOptions の状態を示す色です。</param>
        private delegate void SetColorDelegate(Color color);

        /// <summary>
        /// Service resolver passed to the constructor and the base form; may be null, in which case
        /// no culture switcher is looked up.
        /// </summary>
        Lookup lookup;
        /// <summary>
        /// Applied to the form once in the constructor; stays null when lookup is null or yields no
        /// CultureSwitcher.
        /// </summary>
        CultureSwitcher cultureSwitcher;
        /// <summary>
        /// The object being edited; handlers write into it as soon as a control changes, so the
        /// caller sees edits through this reference without any copy step.
        /// </summary>
        TerminalOptions options;

        private IContainer components;
        /// <summary>
        /// Shared by all three color buttons; seeded with the selected target's color before each
        /// ShowDialog.
        /// </summary>
        private ColorDialog colorDialog;
        private Button btnRxColor;
        private GroupBox rxOptionsGroup;
        private TextBox tbRxInfo;
        private Label labelRxInfo;
        private GroupBox txOptionsGroup;
        private Label labelTxInfo;
        private TextBox tbTxInfo;
        private Button btnTxColor;
        private Button btnCancel;
        private Button btnOk;
        /// <summary>
        /// Read-only sample output, rebuilt from scratch by UpdateTerminalPreview.
        /// </summary>
        private RichTextBox terminalPreview;
        private GroupBox generalOptionsGroup;
        /// <summary>
        /// Both this button and rbAsciiMode report through OnHexModeChanged, which reads only this
        /// button's state.
        /// </summary>
        private RadioButton rbHexMode;
        private RadioButton rbAsciiMode;
        private CheckBox cbLineNumber;
        private Button btnFont;
        private GroupBox dataFormatGroupBox;
        /// <summary>
        /// Limited to fixed-pitch fonts in InitializeComponent.
        /// </summary>
        private FontDialog fontDialog;
        private GroupBox showInfoGroupBox;
        private CheckBox cbTime;
        private CheckBox cbDate;
        private Button btnBackgroundColor;
        private CheckBox cbWordWrap;

        /// <summary>
        /// TerminalOptions のインスタンスを初期化し、ColorDialog を初期化、TerminalOptions のユーザインターフェイスを初期化します。
        /// </summary>
        /// <param name="lookup">リゾルバを示す Lookup のインスタンス。</param>
        /// <param name="options">TerminalOptions を示す Options のインスタンス。</param>
        public TerminalOptionsDialog(Lookup lookup, TerminalOptions options):base(lookup)
        {
            this.lookup = lookup;
            // Must come first: it creates every control and attaches the handlers that copy
            // control values into options.
            InitializeComponent();

            // lookup is optional; without it the form keeps the texts loaded from its resources.
            if( lookup != null ) {
                this.cultureSwitcher = lookup.LookFor<CultureSwitcher>();
            }
            if (cultureSwitcher != null) {
                cultureSwitcher.ApplyLanguage(this);
            }

            // options is assigned only after the controls exist, and InitializeContent
            // dereferences it at once, so a null options fails here.
            this.options = options;
            InitializeContent();
            // The preview handlers are attached without being raised during InitializeContent, so
            // the first drawing happens here.
            UpdateTerminalPreview();
        }

        #region プロパティ定義

        /// <summary>
        /// TerminalOptions オブジェクトを公開するためのゲッター・セッターを公開し
        /// ます。 
        /// </summary>
        public TerminalOptions Options
        {
            get { return options; }
            // Replacing the object does not reload the controls or the preview; they keep showing
            // the values copied in the constructor.
            set { options = value; }
        }

        #endregion

        /// <summary>
        /// TerminalOptions のユーザインターフェースを初期化します。
        /// </summary>
        void InitializeContent()
        {
            // Color select button の初期化
            btnBackgroundColor.Tag = "BK";
            // These tags are the keys OnColorSelectClick switches on to choose which color to
            // edit.
            btnTxColor.Tag = "TX";
            btnRxColor.Tag = "RX";

            // Pleview terminal の初期化
            terminalPreview.BackColor = options.BackgroundColor;
            terminalPreview.Font = options.TerminalFont;

            // Set callbacks for changes made in UI
            // Line marker settings
            this.tbTxInfo.Text = options.TxPrefix;
            // Setting Text just before may raise OnTxInfoChanged, which only writes the same value
            // back. Because this handler is added after that one, later edits store the prefix
            // first and the preview then redraws with it.
            this.tbTxInfo.TextChanged += new EventHandler(UpdatePreview_Event);
            this.tbRxInfo.Text = options.RxPrefix;
            this.tbRxInfo.TextChanged += new EventHandler(UpdatePreview_Event);
            // Same pattern as the text boxes: load the value, then subscribe the redraw so it runs
            // after the option is stored.
            this.cbLineNumber.Checked = options.ShowLineNumber;
            this.cbLineNumber.CheckedChanged += new EventHandler(UpdatePreview_Event);
            this.cbDate.Checked = options.ShowDate;
            this.cbDate.CheckedChanged += new EventHandler(UpdatePreview_Event);
            this.cbTime.Checked = options.ShowTime;
            this.cbTime.CheckedChanged += new EventHandler(UpdatePreview_Event);

            // Data display format
            this.rbHexMode.Checked = options.HexDisplay;
            // Only rbHexMode triggers a redraw; a switch either way changes rbHexMode.Checked, so
            // one subscription covers both buttons.
            this.rbHexMode.CheckedChanged += new EventHandler(UpdatePreview_Event);

            // Word wrap option
            this.cbWordWrap.Checked = terminalPreview.WordWrap = options.WordWrap;
            this.cbWordWrap.CheckedChanged += new EventHandler(UpdatePreview_Event);
        }

        /// <summary>
        /// 色の設定ダイアログの選択イベント。 ColorDialog でユーザが選択した色に基づいて、ColorDialog のオプションの状態を設定し、ユーザインターフェイスを更新します。
        /// </summary>
        /// <param name="sender">オブジェクトインスタンスは Button で、Button の Tag が、色を選択させる状態を表しています。</param>
        /// <param name="e">イベント引数。</param>
        void OnColorSelectClick(object sender, EventArgs e)
        {
            // Both stay null when the sender's Tag is none of the three keys.
            GetColorDelegate getColor = null;
            SetColorDelegate setColor = null;

            switch ((string)(sender as Button).Tag) {
                case "BK" : // Background color
                    // The anonymous methods read and write options when invoked, not now, so they
                    // act on whatever object options holds at that moment.
                    getColor = delegate() { return options.BackgroundColor; };
                    setColor = delegate( Color color ) { options.BackgroundColor = color; };
                    break;

                case "TX" : // TX line
                    getColor = delegate() { return options.TxColor; };
                    setColor = delegate( Color color ) { options.TxColor = color; };
                    break;

                case "RX" : // RX line
                    getColor = delegate() { return options.RxColor; };
                    setColor = delegate( Color color ) { options.RxColor = color; };
                    break;
            }

            // Read current color of the button pressed
            if (getColor != null) {
                // With no getter, the dialog opens with whatever color it last held.
                colorDialog.Color = getColor(); 
            }

            // Execute color picker dialog. If user selects color, store it
            if (DialogResult.OK == colorDialog.ShowDialog()) {
                if (setColor != null) {
                   setColor(colorDialog.Color); 
                }
            }

            UpdateTerminalPreview();
        }

        /// <summary>
        /// フォントのクリックイベント。 FontDialog でユーザが選択した書体のフォントに基づいて、FontDialog のオプションの状態を設定し、ユーザインターフェイスを更新します。
        /// </summary>
        /// <param name="sender">sender に使われていません。</param>
        /// <param name="e">イベント引数に使われていません。</param>
        void OnFontBtmClick(object sender, EventArgs e)
        {
            // Makes the current font the dialog's initial selection.
            fontDialog.Font = options.TerminalFont;

            if (DialogResult.OK == fontDialog.ShowDialog()) {
                // Only a font confirmed with OK replaces TerminalFont.
                options.TerminalFont = fontDialog.Font;
            }

            UpdateTerminalPreview();
        }

        /// <summary>
        /// 行番号のチェック状態イベント。チェックボックスの状態を TerminalOptions.ShowLineNumber プロパティに設定  します。
        /// </summary>
        /// <param name="sender">オブジェクトインスタンスは ShowLineNumber プロパティを取得・設定できる CheckBox です。</param>
        /// <param name="e">イベント引数に使われていません。</param>
        void OnLineNumberCheckedChanged(object sender, EventArgs e)
        {
            // No redraw here; the UpdatePreview_Event handler added in InitializeContent runs
            // after this one.
            options.ShowLineNumber = cbLineNumber.Checked;
        }

        /// <summary>
        /// 日付の表示チェック状態イベント。チェックボックスの状態を <see cref="TerminalOptions.ShowDate"/> に設定します。
        /// </summary>
        /// <param name="sender">オブジェクトインスタンスは ShowDate プロパティを取得・設定できる CheckBox です。</param>
        /// <param name="e">イベント引数に使われていません。</param>
        void OnDateCheckedChanged(object sender, EventArgs e)
        {
            options.ShowDate = cbDate.Checked;
        }

        /// <summary>
        /// 時刻の表示チェック状態イベント。チェックボックスの状態を TerminalOptions.ShowTime プロパティに設定  します。
        /// </summary>
        /// <param name="sender">オブジェクトインスタンスは ShowTime プロパティを取得・設定できる CheckBox です。</param>
        /// <param name="e">イベント引数に使われていません。</param>
        void OnTimeCheckedChanged(object sender, EventArgs e)
        {
            options.ShowTime = cbTime.Checked;
        }

        /// <summary>
        /// HEXデータ表示モードの選択状態イベント。ラジオボタンの状態を TerminalOptions.HexDisplay プロパティに設定し    ます。
        /// </summary>
        /// <param name="sender">オブジェクトインスタンスは HexDisplay プロパティを取得・設定できる RadioButton です。</param>
        /// <param name="e">イベント引数に使われていません。</param>
        void OnHexModeChanged(object sender, EventArgs e)
        {
            // Reads rbHexMode whatever the sender is, so when a switch raises the event on both
            // buttons, the last call stores the final state.
            options.HexDisplay = rbHexMode.Checked;
        }

        /// <summary>
        /// ワードラップログの表示の変更イベント。ワードラップのチェック状態を TerminalOptions.WordWrap のプロパティに   設定します。
        /// <param name="sender">オブジェクトインスタンスは WordWrap プロパティを取得・設定できる CheckBox です。</param>
        /// <param name="e">イベント引数に使われていません。</param>
        /// </summary>
        void OnWordWrapChanged(object sender, EventArgs e)
        {
            // The preview's own WordWrap is kept in step here because UpdateTerminalPreview does
            // not set it.
            options.WordWrap = cbWordWrap.Checked;
            terminalPreview.WordWrap = options.WordWrap;
        }

        /// <summary>
        /// チェック状態やオプションの変更に反映させるためのユーザイベント。
        /// </summary>
        /// <param name="sender">instance that raised the event. (The value is unused.)</param>
        /// <param name="e">the event arguments. (The value is unused.)</param>
        void UpdatePreview_Event(object sender, EventArgs e)
        {
            // Shared by every control that affects the preview; the arguments are ignored.
            UpdateTerminalPreview();
        }

        /// <summary>
        /// Tx行のマーカのテキストボックスの変更イベント。テキストボックスに入力された文字列を  TerminalOptions.TxPrefix プロパティーに設定し  ます。
        /// </summary>
        /// <param name="sender">オブジェクトインスタンスは TxPrefix プロパティーを取得・設定できる TextBox です。</param>
        /// <param name="e">イベント引数は使われていません。</param>
        void OnTxInfoChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so the prefix follows the box exactly, including an empty
            // string.
            options.TxPrefix = tbTxInfo.Text;
        }
        
        /// <summary>
        /// Rx行のマーカのテキストボックスの変更イベント。テキストボックスに入力された文字列を TerminalOptions.RxPrefix プロパティーに設定します。
        /// </summary>
        /// <param name="sender">オブジェクトインスタンスは RxPrefix プロパティーを取得・設定できる TextBox です。</param>
        /// <param name="e">イベント引数は使われていません。</param>
        void OnRxInfoChanged(object sender, EventArgs e)
        {
            options.RxPrefix = tbRxInfo.Text;
        }

        /// <summary>
        /// ダイアログ上の TerminalOptions プレビューを更新します。
        /// </summary>        
        void UpdateTerminalPreview()
        {
            // Fixed sample payloads; they are display text only.
            const string txText = "CMD";
            const string rxText = "Device XYZ V 1.00 2014/01/01 ";

            terminalPreview.BackColor = options.BackgroundColor;

            // Terminal subwindow
            terminalPreview.Clear();
            terminalPreview.Font = options.TerminalFont;
            // A zero-length selection at the end with a color set makes the next appended text use
            // that color, here the TX color.
            terminalPreview.SelectionStart = terminalPreview.TextLength;
            terminalPreview.SelectionLength = 0;
            terminalPreview.SelectionColor = options.TxColor;

            if (options.ShowLineNumber) {
                // A fixed sample number, 001 here and 002 on the RX line.
                terminalPreview.AppendText(string.Format("001: "));
            }
            if (options.ShowDate) {
                // {0:d} gives the current culture's short date and {0:T} its long time, each
                // followed by a space.
                terminalPreview.AppendText(string.Format("{0:d} ", DateTime.Now));
            }
            if (options.ShowTime) {
                terminalPreview.AppendText(string.Format("{0:T} ", DateTime.Now));
            }
            // Show prefix string and log data
            terminalPreview.AppendText(options.TxPrefix);
            if (options.HexDisplay) {
                foreach (char c in txText) {
                    // Each char is cast to a byte, keeping its low 8 bits, and printed as two
                    // uppercase hex digits plus a space, so "CMD" becomes "43 4D 44 ".
                    terminalPreview.AppendText(string.Format("{0:X2} ", (byte)c));
                }
            } else {
                terminalPreview.AppendText(txText);
            }

            // The newline still carries the TX color; the selection reset below switches to the RX
            // color for the second line.
            terminalPreview.AppendText(Environment.NewLine);
            terminalPreview.SelectionStart = terminalPreview.TextLength;
            terminalPreview.SelectionLength = 0;
            terminalPreview.SelectionColor = options.RxColor;

            if (options.ShowLineNumber) {
                terminalPreview.AppendText("002: ");
            }
            if (options.ShowDate) {
                terminalPreview.AppendText(string.Format("{0:d} ", DateTime.Now));
            }
            if (options.ShowTime) {
                terminalPreview.AppendText(string.Format("{0:T} ", DateTime.Now));
            }
            // Show prefix string and log data
            terminalPreview.AppendText(options.RxPrefix);
            if (options.HexDisplay) {
                foreach (char c in rxText) {
                    terminalPreview.AppendText(string.Format("{0:X2} ", (byte)c));
                }
            } else {
                // No newline follows the RX line, so the preview holds exactly two lines.
                terminalPreview.AppendText(rxText);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true and it exists; the controls
            // themselves are left to base.Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TerminalOptionsDialog));
            this.colorDialog = new ColorDialog();
            this.btnRxColor = new Button();
            this.rxOptionsGroup = new GroupBox();
            this.labelRxInfo = new Label();
            this.tbRxInfo = new TextBox();
            this.txOptionsGroup = new GroupBox();
            this.labelTxInfo = new Label();
            this.tbTxInfo = new TextBox();
            this.btnTxColor = new Button();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.terminalPreview = new RichTextBox();
            this.generalOptionsGroup = new GroupBox();
            this.rbHexMode = new RadioButton();
            this.rbAsciiMode = new RadioButton();
            this.cbLineNumber = new CheckBox();
            this.dataFormatGroupBox = new GroupBox();
            this.btnFont = new Button();
            this.fontDialog = new FontDialog();
            this.showInfoGroupBox = new GroupBox();
            this.cbDate = new CheckBox();
            this.cbTime = new CheckBox();
            this.btnBackgroundColor = new Button();
            this.cbWordWrap = new CheckBox();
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
            this.btnRxColor.Click += new EventHandler(this.OnColorSelectClick);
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
            this.tbRxInfo.TextChanged += new EventHandler(this.OnRxInfoChanged);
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
            this.tbTxInfo.TextChanged += new EventHandler(this.OnTxInfoChanged);
            // 
            // btnTxColor
            // 
            resources.ApplyResources(this.btnTxColor, "btnTxColor");
            this.btnTxColor.Name = "btnTxColor";
            this.btnTxColor.UseVisualStyleBackColor = true;
            this.btnTxColor.Click += new EventHandler(this.OnColorSelectClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // terminalPreview
            // 
            this.terminalPreview.BackColor = SystemColors.Window;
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
            this.rbHexMode.CheckedChanged += new EventHandler(this.OnHexModeChanged);
            // 
            // rbAsciiMode
            // 
            resources.ApplyResources(this.rbAsciiMode, "rbAsciiMode");
            this.rbAsciiMode.Checked = true;
            this.rbAsciiMode.Name = "rbAsciiMode";
            this.rbAsciiMode.TabStop = true;
            this.rbAsciiMode.UseVisualStyleBackColor = true;
            this.rbAsciiMode.CheckedChanged += new EventHandler(this.OnHexModeChanged);
            // 
            // cbLineNumber
            // 
            resources.ApplyResources(this.cbLineNumber, "cbLineNumber");
            this.cbLineNumber.Name = "cbLineNumber";
            this.cbLineNumber.UseVisualStyleBackColor = true;
            this.cbLineNumber.CheckedChanged += new EventHandler(this.OnLineNumberCheckedChanged);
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
            this.btnFont.Click += new EventHandler(this.OnFontBtmClick);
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
            this.cbDate.CheckedChanged += new EventHandler(this.OnDateCheckedChanged);
            // 
            // cbTime
            // 
            resources.ApplyResources(this.cbTime, "cbTime");
            this.cbTime.Name = "cbTime";
            this.cbTime.UseVisualStyleBackColor = true;
            this.cbTime.CheckedChanged += new EventHandler(this.OnTimeCheckedChanged);
            // 
            // btnBackgroundColor
            // 
            resources.ApplyResources(this.btnBackgroundColor, "btnBackgroundColor");
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new EventHandler(this.OnColorSelectClick);
            // 
            // cbWordWrap
            // 
            resources.ApplyResources(this.cbWordWrap, "cbWordWrap");
            this.cbWordWrap.Name = "cbWordWrap";
            this.cbWordWrap.UseVisualStyleBackColor = true;
            this.cbWordWrap.CheckedChanged += new EventHandler(this.OnWordWrapChanged);
            // 
            // TerminalOptionsDialog
            // 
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

        #endregion
    }
}
