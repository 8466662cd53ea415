namespace Alrotra.CR50UI.Process
{
    partial class TerminalOptionsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalOptionsDialog));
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
            this.btnRxColor.Click += new System.EventHandler(this.btnColorSelect_Click);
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
            this.tbRxInfo.TextChanged += new System.EventHandler(this.tbRxInfo_TextChanged);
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
            this.tbTxInfo.TextChanged += new System.EventHandler(this.tbTxInfo_TextChanged);
            // 
            // btnTxColor
            // 
            resources.ApplyResources(this.btnTxColor, "btnTxColor");
            this.btnTxColor.Name = "btnTxColor";
            this.btnTxColor.UseVisualStyleBackColor = true;
            this.btnTxColor.Click += new System.EventHandler(this.btnColorSelect_Click);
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
            this.rbHexMode.CheckedChanged += new System.EventHandler(this.rbHexMode_CheckedChanged);
            // 
            // rbAsciiMode
            // 
            resources.ApplyResources(this.rbAsciiMode, "rbAsciiMode");
            this.rbAsciiMode.Checked = true;
            this.rbAsciiMode.Name = "rbAsciiMode";
            this.rbAsciiMode.TabStop = true;
            this.rbAsciiMode.UseVisualStyleBackColor = true;
            this.rbAsciiMode.CheckedChanged += new System.EventHandler(this.rbHexMode_CheckedChanged);
            // 
            // cbLineNumber
            // 
            resources.ApplyResources(this.cbLineNumber, "cbLineNumber");
            this.cbLineNumber.Name = "cbLineNumber";
            this.cbLineNumber.UseVisualStyleBackColor = true;
            this.cbLineNumber.CheckedChanged += new System.EventHandler(this.cbLineNumber_CheckedChanged);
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
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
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
            this.cbDate.CheckedChanged += new System.EventHandler(this.cbDate_CheckedChanged);
            // 
            // cbTime
            // 
            resources.ApplyResources(this.cbTime, "cbTime");
            this.cbTime.Name = "cbTime";
            this.cbTime.UseVisualStyleBackColor = true;
            this.cbTime.CheckedChanged += new System.EventHandler(this.cbTime_CheckedChanged);
            // 
            // btnBackgroundColor
            // 
            resources.ApplyResources(this.btnBackgroundColor, "btnBackgroundColor");
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnColorSelect_Click);
            // 
            // cbWordWrap
            // 
            resources.ApplyResources(this.cbWordWrap, "cbWordWrap");
            this.cbWordWrap.Name = "cbWordWrap";
            this.cbWordWrap.UseVisualStyleBackColor = true;
            this.cbWordWrap.CheckedChanged += new System.EventHandler(this.cbWordWrap_CheckedChanged);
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
        private System.Windows.Forms.RichTextBox terminalPreview;
        private System.Windows.Forms.GroupBox generalOptionsGroup;
        private System.Windows.Forms.RadioButton rbHexMode;
        private System.Windows.Forms.RadioButton rbAsciiMode;
        private System.Windows.Forms.CheckBox cbLineNumber;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.GroupBox dataFormatGroupBox;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.GroupBox showInfoGroupBox;
        private System.Windows.Forms.CheckBox cbTime;
        private System.Windows.Forms.CheckBox cbDate;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.CheckBox cbWordWrap;
    }
}
