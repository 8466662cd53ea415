namespace Alrotra.CR100UI.Configuration
{
    partial class SymbologiesCtrl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.symbologyPropertiesTabCtrl = new System.Windows.Forms.TabControl();
            this.code2o5ItfPage = new System.Windows.Forms.TabPage();
            this.code2o5ItfCheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code2o5ItfCheckSumModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code2o5ItfCheckSumTransCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39Page = new System.Windows.Forms.TabPage();
            this.code39CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39ConvModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39CheckSumTransCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code32Page = new System.Windows.Forms.TabPage();
            this.code32CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code32CheckSumTransCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeUpcE_UpcAPage = new System.Windows.Forms.TabPage();
            this.upcTransE2ALabel = new System.Windows.Forms.Label();
            this.upcTransE2ACtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeUpcEACheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeUpcEACheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeEan8_13Page = new System.Windows.Forms.TabPage();
            this.codeEan813CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeEan813CheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code128Ean128Page = new System.Windows.Forms.TabPage();
            this.outputEAN128SymbologyIdLabel = new System.Windows.Forms.Label();
            this.outputEAN128SymbologyIdCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code128Ean128CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code128Ean128CheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.pharmacodePage = new System.Windows.Forms.TabPage();
            this.pharmaMaxElementWidthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.pharmaMinElementWidthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.pharmaGapRelationCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.pharmaBarWidthDeltaCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.pharmaBarWidthLimitCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.pharmaBarRelationCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.pharmaPlausiFilterLabel = new System.Windows.Forms.Label();
            this.pharmaPlausiFilterCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.pharmacodeLabelDirectionLabel = new System.Windows.Forms.Label();
            this.pharmacodeLabelDirectionCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeEanAddendumPage = new System.Windows.Forms.TabPage();
            this.codeEanAddendumCheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeEanAddendumCheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codabarPage = new System.Windows.Forms.TabPage();
            this.codabarStatStopTransmissionLabel = new System.Windows.Forms.Label();
            this.codabarStatStopTransmissionCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarCheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codabarCheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code93Page = new System.Windows.Forms.TabPage();
            this.code93CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code93CheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code2o5IataPage = new System.Windows.Forms.TabPage();
            this.code2o5IataCheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code2o5IataCheckSumModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code2o5IataCheckSumTransCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.symbologyPropertiesTabCtrl.SuspendLayout();
            this.code2o5ItfPage.SuspendLayout();
            this.code39Page.SuspendLayout();
            this.code32Page.SuspendLayout();
            this.codeUpcE_UpcAPage.SuspendLayout();
            this.codeEan8_13Page.SuspendLayout();
            this.code128Ean128Page.SuspendLayout();
            this.pharmacodePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMaxElementWidthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMinElementWidthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaGapRelationCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthDeltaCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthLimitCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarRelationCtrl.EditCtrl)).BeginInit();
            this.codeEanAddendumPage.SuspendLayout();
            this.codabarPage.SuspendLayout();
            this.code93Page.SuspendLayout();
            this.code2o5IataPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // symbologyPropertiesTabCtrl
            // 
            this.symbologyPropertiesTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code2o5ItfPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code39Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code32Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeUpcE_UpcAPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeEan8_13Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code128Ean128Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.pharmacodePage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeEanAddendumPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codabarPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code93Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code2o5IataPage);
            this.symbologyPropertiesTabCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.symbologyPropertiesTabCtrl.ItemSize = new System.Drawing.Size(113, 18);
            this.symbologyPropertiesTabCtrl.Location = new System.Drawing.Point(6, 10);
            this.symbologyPropertiesTabCtrl.Name = "symbologyPropertiesTabCtrl";
            this.symbologyPropertiesTabCtrl.SelectedIndex = 0;
            this.symbologyPropertiesTabCtrl.Size = new System.Drawing.Size(688, 263);
            this.symbologyPropertiesTabCtrl.TabIndex = 0;
            // 
            // code2o5ItfPage
            // 
            this.code2o5ItfPage.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.code2o5ItfPage.Controls.Add(this.code2o5ItfCheckSumVerifyCtrl);
            this.code2o5ItfPage.Controls.Add(this.code2o5ItfCheckSumModeCtrl);
            this.code2o5ItfPage.Controls.Add(this.code2o5ItfCheckSumTransCtrl);
            this.code2o5ItfPage.Location = new System.Drawing.Point(4, 22);
            this.code2o5ItfPage.Name = "code2o5ItfPage";
            this.code2o5ItfPage.Padding = new System.Windows.Forms.Padding(3);
            this.code2o5ItfPage.Size = new System.Drawing.Size(680, 237);
            this.code2o5ItfPage.TabIndex = 0;
            this.code2o5ItfPage.Text = "Code 2/5 Interleaved";
            // 
            // code2o5ItfCheckSumVerifyCtrl
            // 
            this.code2o5ItfCheckSumVerifyCtrl.AutoSize = true;
            this.code2o5ItfCheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code2o5ItfCheckSumVerifyCtrl.BindHelpToControl = true;
            this.code2o5ItfCheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code2o5ItfCheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.code2o5ItfCheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code2o5ItfCheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5ItfCheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code2o5ItfCheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code2o5ItfCheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.code2o5ItfCheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.code2o5ItfCheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5ItfCheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code2o5ItfCheckSumVerifyCtrl.Name = "code2o5ItfCheckSumVerifyCtrl";
            this.code2o5ItfCheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.code2o5ItfCheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.code2o5ItfCheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.code2o5ItfCheckSumVerifyCtrl.TabIndex = 0;
            // 
            // code2o5ItfCheckSumModeCtrl
            // 
            this.code2o5ItfCheckSumModeCtrl.AutoScroll = true;
            this.code2o5ItfCheckSumModeCtrl.AutoSize = true;
            this.code2o5ItfCheckSumModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code2o5ItfCheckSumModeCtrl.BindHelpToControl = true;
            this.code2o5ItfCheckSumModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code2o5ItfCheckSumModeCtrl.EditCtrl.FormattingEnabled = true;
            this.code2o5ItfCheckSumModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code2o5ItfCheckSumModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5ItfCheckSumModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code2o5ItfCheckSumModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code2o5ItfCheckSumModeCtrl.EditCtrl.TabIndex = 4;
            this.code2o5ItfCheckSumModeCtrl.Location = new System.Drawing.Point(16, 83);
            this.code2o5ItfCheckSumModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5ItfCheckSumModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code2o5ItfCheckSumModeCtrl.Name = "code2o5ItfCheckSumModeCtrl";
            this.code2o5ItfCheckSumModeCtrl.ParamCtrlEnabled = true;
            this.code2o5ItfCheckSumModeCtrl.ParamStatusLeft = 242;
            this.code2o5ItfCheckSumModeCtrl.Size = new System.Drawing.Size(561, 24);
            this.code2o5ItfCheckSumModeCtrl.TabIndex = 2;
            // 
            // code2o5ItfCheckSumTransCtrl
            // 
            this.code2o5ItfCheckSumTransCtrl.AutoSize = true;
            this.code2o5ItfCheckSumTransCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code2o5ItfCheckSumTransCtrl.BindHelpToControl = true;
            this.code2o5ItfCheckSumTransCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code2o5ItfCheckSumTransCtrl.EditCtrl.FormattingEnabled = true;
            this.code2o5ItfCheckSumTransCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code2o5ItfCheckSumTransCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5ItfCheckSumTransCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code2o5ItfCheckSumTransCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code2o5ItfCheckSumTransCtrl.EditCtrl.TabIndex = 4;
            this.code2o5ItfCheckSumTransCtrl.Location = new System.Drawing.Point(16, 48);
            this.code2o5ItfCheckSumTransCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5ItfCheckSumTransCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code2o5ItfCheckSumTransCtrl.Name = "code2o5ItfCheckSumTransCtrl";
            this.code2o5ItfCheckSumTransCtrl.ParamCtrlEnabled = true;
            this.code2o5ItfCheckSumTransCtrl.ParamStatusLeft = 242;
            this.code2o5ItfCheckSumTransCtrl.Size = new System.Drawing.Size(561, 24);
            this.code2o5ItfCheckSumTransCtrl.TabIndex = 1;
            // 
            // code39Page
            // 
            this.code39Page.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.code39Page.Controls.Add(this.code39CheckSumVerifyCtrl);
            this.code39Page.Controls.Add(this.code39ConvModeCtrl);
            this.code39Page.Controls.Add(this.code39CheckSumTransCtrl);
            this.code39Page.Location = new System.Drawing.Point(4, 22);
            this.code39Page.Name = "code39Page";
            this.code39Page.Padding = new System.Windows.Forms.Padding(3);
            this.code39Page.Size = new System.Drawing.Size(680, 237);
            this.code39Page.TabIndex = 1;
            this.code39Page.Text = "Code 39";
            // 
            // code39CheckSumVerifyCtrl
            // 
            this.code39CheckSumVerifyCtrl.AutoSize = true;
            this.code39CheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39CheckSumVerifyCtrl.BindHelpToControl = true;
            this.code39CheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code39CheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.code39CheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39CheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39CheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code39CheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code39CheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.code39CheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.code39CheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39CheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39CheckSumVerifyCtrl.Name = "code39CheckSumVerifyCtrl";
            this.code39CheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.code39CheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.code39CheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.code39CheckSumVerifyCtrl.TabIndex = 0;
            // 
            // code39ConvModeCtrl
            // 
            this.code39ConvModeCtrl.AutoSize = true;
            this.code39ConvModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39ConvModeCtrl.BindHelpToControl = true;
            this.code39ConvModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code39ConvModeCtrl.EditCtrl.FormattingEnabled = true;
            this.code39ConvModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39ConvModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39ConvModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code39ConvModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code39ConvModeCtrl.EditCtrl.TabIndex = 4;
            this.code39ConvModeCtrl.Location = new System.Drawing.Point(16, 83);
            this.code39ConvModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39ConvModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39ConvModeCtrl.Name = "code39ConvModeCtrl";
            this.code39ConvModeCtrl.ParamCtrlEnabled = true;
            this.code39ConvModeCtrl.ParamStatusLeft = 242;
            this.code39ConvModeCtrl.Size = new System.Drawing.Size(561, 24);
            this.code39ConvModeCtrl.TabIndex = 1;
            // 
            // code39CheckSumTransCtrl
            // 
            this.code39CheckSumTransCtrl.AutoSize = true;
            this.code39CheckSumTransCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39CheckSumTransCtrl.BindHelpToControl = true;
            this.code39CheckSumTransCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code39CheckSumTransCtrl.EditCtrl.FormattingEnabled = true;
            this.code39CheckSumTransCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39CheckSumTransCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39CheckSumTransCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code39CheckSumTransCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code39CheckSumTransCtrl.EditCtrl.TabIndex = 4;
            this.code39CheckSumTransCtrl.Location = new System.Drawing.Point(16, 48);
            this.code39CheckSumTransCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39CheckSumTransCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39CheckSumTransCtrl.Name = "code39CheckSumTransCtrl";
            this.code39CheckSumTransCtrl.ParamCtrlEnabled = true;
            this.code39CheckSumTransCtrl.ParamStatusLeft = 242;
            this.code39CheckSumTransCtrl.Size = new System.Drawing.Size(561, 24);
            this.code39CheckSumTransCtrl.TabIndex = 1;
            // 
            // code32Page
            // 
            this.code32Page.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.code32Page.Controls.Add(this.code32CheckSumVerifyCtrl);
            this.code32Page.Controls.Add(this.code32CheckSumTransCtrl);
            this.code32Page.Location = new System.Drawing.Point(4, 22);
            this.code32Page.Name = "code32Page";
            this.code32Page.Padding = new System.Windows.Forms.Padding(3);
            this.code32Page.Size = new System.Drawing.Size(680, 237);
            this.code32Page.TabIndex = 2;
            this.code32Page.Text = "Code 32";
            // 
            // code32CheckSumVerifyCtrl
            // 
            this.code32CheckSumVerifyCtrl.AutoSize = true;
            this.code32CheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code32CheckSumVerifyCtrl.BindHelpToControl = true;
            this.code32CheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code32CheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.code32CheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code32CheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code32CheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code32CheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code32CheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.code32CheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.code32CheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code32CheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code32CheckSumVerifyCtrl.Name = "code32CheckSumVerifyCtrl";
            this.code32CheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.code32CheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.code32CheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.code32CheckSumVerifyCtrl.TabIndex = 0;
            // 
            // code32CheckSumTransCtrl
            // 
            this.code32CheckSumTransCtrl.AutoSize = true;
            this.code32CheckSumTransCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code32CheckSumTransCtrl.BindHelpToControl = true;
            this.code32CheckSumTransCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code32CheckSumTransCtrl.EditCtrl.FormattingEnabled = true;
            this.code32CheckSumTransCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code32CheckSumTransCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code32CheckSumTransCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code32CheckSumTransCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code32CheckSumTransCtrl.EditCtrl.TabIndex = 4;
            this.code32CheckSumTransCtrl.Location = new System.Drawing.Point(16, 48);
            this.code32CheckSumTransCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code32CheckSumTransCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code32CheckSumTransCtrl.Name = "code32CheckSumTransCtrl";
            this.code32CheckSumTransCtrl.ParamCtrlEnabled = true;
            this.code32CheckSumTransCtrl.ParamStatusLeft = 242;
            this.code32CheckSumTransCtrl.Size = new System.Drawing.Size(561, 24);
            this.code32CheckSumTransCtrl.TabIndex = 1;
            // 
            // codeUpcE_UpcAPage
            // 
            this.codeUpcE_UpcAPage.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.codeUpcE_UpcAPage.Controls.Add(this.upcTransE2ALabel);
            this.codeUpcE_UpcAPage.Controls.Add(this.upcTransE2ACtrl);
            this.codeUpcE_UpcAPage.Controls.Add(this.codeUpcEACheckSumVerifyCtrl);
            this.codeUpcE_UpcAPage.Controls.Add(this.codeUpcEACheckSumTransmitCtrl);
            this.codeUpcE_UpcAPage.Location = new System.Drawing.Point(4, 22);
            this.codeUpcE_UpcAPage.Name = "codeUpcE_UpcAPage";
            this.codeUpcE_UpcAPage.Padding = new System.Windows.Forms.Padding(3);
            this.codeUpcE_UpcAPage.Size = new System.Drawing.Size(680, 237);
            this.codeUpcE_UpcAPage.TabIndex = 3;
            this.codeUpcE_UpcAPage.Text = "Code UPC-E / UPC-A";
            // 
            // upcTransE2ALabel
            // 
            this.upcTransE2ALabel.AutoSize = true;
            this.upcTransE2ALabel.Location = new System.Drawing.Point(75, 89);
            this.upcTransE2ALabel.Name = "upcTransE2ALabel";
            this.upcTransE2ALabel.Size = new System.Drawing.Size(98, 13);
            this.upcTransE2ALabel.TabIndex = 3;
            this.upcTransE2ALabel.Text = "upcTransE2ALabel";
            // 
            // upcTransE2ACtrl
            // 
            this.upcTransE2ACtrl.AutoSize = true;
            this.upcTransE2ACtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcTransE2ACtrl.Location = new System.Drawing.Point(18, 83);
            this.upcTransE2ACtrl.Name = "upcTransE2ACtrl";
            this.upcTransE2ACtrl.Size = new System.Drawing.Size(51, 24);
            this.upcTransE2ACtrl.TabIndex = 2;
            // 
            // codeUpcEACheckSumVerifyCtrl
            // 
            this.codeUpcEACheckSumVerifyCtrl.AutoSize = true;
            this.codeUpcEACheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeUpcEACheckSumVerifyCtrl.BindHelpToControl = true;
            this.codeUpcEACheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeUpcEACheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.codeUpcEACheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codeUpcEACheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeUpcEACheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeUpcEACheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codeUpcEACheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.codeUpcEACheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.codeUpcEACheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeUpcEACheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeUpcEACheckSumVerifyCtrl.Name = "codeUpcEACheckSumVerifyCtrl";
            this.codeUpcEACheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.codeUpcEACheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.codeUpcEACheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.codeUpcEACheckSumVerifyCtrl.TabIndex = 0;
            // 
            // codeUpcEACheckSumTransmitCtrl
            // 
            this.codeUpcEACheckSumTransmitCtrl.AutoSize = true;
            this.codeUpcEACheckSumTransmitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeUpcEACheckSumTransmitCtrl.BindHelpToControl = true;
            this.codeUpcEACheckSumTransmitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeUpcEACheckSumTransmitCtrl.EditCtrl.FormattingEnabled = true;
            this.codeUpcEACheckSumTransmitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codeUpcEACheckSumTransmitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeUpcEACheckSumTransmitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeUpcEACheckSumTransmitCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codeUpcEACheckSumTransmitCtrl.EditCtrl.TabIndex = 4;
            this.codeUpcEACheckSumTransmitCtrl.Location = new System.Drawing.Point(16, 48);
            this.codeUpcEACheckSumTransmitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeUpcEACheckSumTransmitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeUpcEACheckSumTransmitCtrl.Name = "codeUpcEACheckSumTransmitCtrl";
            this.codeUpcEACheckSumTransmitCtrl.ParamCtrlEnabled = true;
            this.codeUpcEACheckSumTransmitCtrl.ParamStatusLeft = 242;
            this.codeUpcEACheckSumTransmitCtrl.Size = new System.Drawing.Size(561, 24);
            this.codeUpcEACheckSumTransmitCtrl.TabIndex = 1;
            // 
            // codeEan8_13Page
            // 
            this.codeEan8_13Page.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.codeEan8_13Page.Controls.Add(this.codeEan813CheckSumVerifyCtrl);
            this.codeEan8_13Page.Controls.Add(this.codeEan813CheckSumTransmitCtrl);
            this.codeEan8_13Page.Location = new System.Drawing.Point(4, 22);
            this.codeEan8_13Page.Name = "codeEan8_13Page";
            this.codeEan8_13Page.Size = new System.Drawing.Size(680, 237);
            this.codeEan8_13Page.TabIndex = 4;
            this.codeEan8_13Page.Text = "Code EAN-8 / EAN-13";
            // 
            // codeEan813CheckSumVerifyCtrl
            // 
            this.codeEan813CheckSumVerifyCtrl.AutoSize = true;
            this.codeEan813CheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeEan813CheckSumVerifyCtrl.BindHelpToControl = true;
            this.codeEan813CheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeEan813CheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.codeEan813CheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codeEan813CheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEan813CheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeEan813CheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codeEan813CheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.codeEan813CheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.codeEan813CheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEan813CheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeEan813CheckSumVerifyCtrl.Name = "codeEan813CheckSumVerifyCtrl";
            this.codeEan813CheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.codeEan813CheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.codeEan813CheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.codeEan813CheckSumVerifyCtrl.TabIndex = 0;
            // 
            // codeEan813CheckSumTransmitCtrl
            // 
            this.codeEan813CheckSumTransmitCtrl.AutoSize = true;
            this.codeEan813CheckSumTransmitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeEan813CheckSumTransmitCtrl.BindHelpToControl = true;
            this.codeEan813CheckSumTransmitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeEan813CheckSumTransmitCtrl.EditCtrl.FormattingEnabled = true;
            this.codeEan813CheckSumTransmitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codeEan813CheckSumTransmitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEan813CheckSumTransmitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeEan813CheckSumTransmitCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codeEan813CheckSumTransmitCtrl.EditCtrl.TabIndex = 4;
            this.codeEan813CheckSumTransmitCtrl.Location = new System.Drawing.Point(16, 48);
            this.codeEan813CheckSumTransmitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEan813CheckSumTransmitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeEan813CheckSumTransmitCtrl.Name = "codeEan813CheckSumTransmitCtrl";
            this.codeEan813CheckSumTransmitCtrl.ParamCtrlEnabled = true;
            this.codeEan813CheckSumTransmitCtrl.ParamStatusLeft = 242;
            this.codeEan813CheckSumTransmitCtrl.Size = new System.Drawing.Size(561, 24);
            this.codeEan813CheckSumTransmitCtrl.TabIndex = 1;
            // 
            // code128Ean128Page
            // 
            this.code128Ean128Page.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.code128Ean128Page.Controls.Add(this.outputEAN128SymbologyIdLabel);
            this.code128Ean128Page.Controls.Add(this.outputEAN128SymbologyIdCtrl);
            this.code128Ean128Page.Controls.Add(this.code128Ean128CheckSumVerifyCtrl);
            this.code128Ean128Page.Controls.Add(this.code128Ean128CheckSumTransmitCtrl);
            this.code128Ean128Page.Location = new System.Drawing.Point(4, 22);
            this.code128Ean128Page.Name = "code128Ean128Page";
            this.code128Ean128Page.Size = new System.Drawing.Size(680, 237);
            this.code128Ean128Page.TabIndex = 5;
            this.code128Ean128Page.Text = "Code 128 / EAN 128";
            // 
            // outputEAN128SymbologyIdLabel
            // 
            this.outputEAN128SymbologyIdLabel.AutoSize = true;
            this.outputEAN128SymbologyIdLabel.Location = new System.Drawing.Point(75, 89);
            this.outputEAN128SymbologyIdLabel.Name = "outputEAN128SymbologyIdLabel";
            this.outputEAN128SymbologyIdLabel.Size = new System.Drawing.Size(163, 13);
            this.outputEAN128SymbologyIdLabel.TabIndex = 3;
            this.outputEAN128SymbologyIdLabel.Text = "outputEAN128SymbologyIdLabel";
            // 
            // outputEAN128SymbologyIdCtrl
            // 
            this.outputEAN128SymbologyIdCtrl.AutoSize = true;
            this.outputEAN128SymbologyIdCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputEAN128SymbologyIdCtrl.Location = new System.Drawing.Point(18, 83);
            this.outputEAN128SymbologyIdCtrl.Name = "outputEAN128SymbologyIdCtrl";
            this.outputEAN128SymbologyIdCtrl.Size = new System.Drawing.Size(51, 24);
            this.outputEAN128SymbologyIdCtrl.TabIndex = 2;
            // 
            // code128Ean128CheckSumVerifyCtrl
            // 
            this.code128Ean128CheckSumVerifyCtrl.AutoSize = true;
            this.code128Ean128CheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128Ean128CheckSumVerifyCtrl.BindHelpToControl = true;
            this.code128Ean128CheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code128Ean128CheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.code128Ean128CheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code128Ean128CheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128Ean128CheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code128Ean128CheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code128Ean128CheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.code128Ean128CheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.code128Ean128CheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128Ean128CheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code128Ean128CheckSumVerifyCtrl.Name = "code128Ean128CheckSumVerifyCtrl";
            this.code128Ean128CheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.code128Ean128CheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.code128Ean128CheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.code128Ean128CheckSumVerifyCtrl.TabIndex = 0;
            // 
            // code128Ean128CheckSumTransmitCtrl
            // 
            this.code128Ean128CheckSumTransmitCtrl.AutoSize = true;
            this.code128Ean128CheckSumTransmitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128Ean128CheckSumTransmitCtrl.BindHelpToControl = true;
            this.code128Ean128CheckSumTransmitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code128Ean128CheckSumTransmitCtrl.EditCtrl.FormattingEnabled = true;
            this.code128Ean128CheckSumTransmitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code128Ean128CheckSumTransmitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128Ean128CheckSumTransmitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code128Ean128CheckSumTransmitCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code128Ean128CheckSumTransmitCtrl.EditCtrl.TabIndex = 4;
            this.code128Ean128CheckSumTransmitCtrl.Location = new System.Drawing.Point(16, 48);
            this.code128Ean128CheckSumTransmitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128Ean128CheckSumTransmitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code128Ean128CheckSumTransmitCtrl.Name = "code128Ean128CheckSumTransmitCtrl";
            this.code128Ean128CheckSumTransmitCtrl.ParamCtrlEnabled = true;
            this.code128Ean128CheckSumTransmitCtrl.ParamStatusLeft = 242;
            this.code128Ean128CheckSumTransmitCtrl.Size = new System.Drawing.Size(561, 24);
            this.code128Ean128CheckSumTransmitCtrl.TabIndex = 1;
            // 
            // pharmacodePage
            // 
            this.pharmacodePage.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.pharmacodePage.Controls.Add(this.pharmaMaxElementWidthCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaMinElementWidthCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaGapRelationCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaBarWidthDeltaCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaBarWidthLimitCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaBarRelationCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaPlausiFilterLabel);
            this.pharmacodePage.Controls.Add(this.pharmaPlausiFilterCtrl);
            this.pharmacodePage.Controls.Add(this.pharmacodeLabelDirectionLabel);
            this.pharmacodePage.Controls.Add(this.pharmacodeLabelDirectionCtrl);
            this.pharmacodePage.Location = new System.Drawing.Point(4, 22);
            this.pharmacodePage.Name = "pharmacodePage";
            this.pharmacodePage.Size = new System.Drawing.Size(680, 237);
            this.pharmacodePage.TabIndex = 6;
            this.pharmacodePage.Text = "Pharmacode";
            // 
            // pharmaMaxElementWidthCtrl
            // 
            this.pharmaMaxElementWidthCtrl.AutoSize = true;
            this.pharmaMaxElementWidthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmaMaxElementWidthCtrl.BindHelpToControl = true;
            this.pharmaMaxElementWidthCtrl.EditCtrl.AutoSelect = true;
            this.pharmaMaxElementWidthCtrl.EditCtrl.AutoSize = true;
            this.pharmaMaxElementWidthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.pharmaMaxElementWidthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaMaxElementWidthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pharmaMaxElementWidthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.pharmaMaxElementWidthCtrl.EditCtrl.TabIndex = 4;
            this.pharmaMaxElementWidthCtrl.Location = new System.Drawing.Point(75, 158);
            this.pharmaMaxElementWidthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaMaxElementWidthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pharmaMaxElementWidthCtrl.Name = "pharmaMaxElementWidthCtrl";
            this.pharmaMaxElementWidthCtrl.ParamCtrlEnabled = true;
            this.pharmaMaxElementWidthCtrl.ParamStatusLeft = 242;
            this.pharmaMaxElementWidthCtrl.Size = new System.Drawing.Size(559, 24);
            this.pharmaMaxElementWidthCtrl.TabIndex = 6;
            // 
            // pharmaMinElementWidthCtrl
            // 
            this.pharmaMinElementWidthCtrl.AutoSize = true;
            this.pharmaMinElementWidthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmaMinElementWidthCtrl.BindHelpToControl = true;
            this.pharmaMinElementWidthCtrl.EditCtrl.AutoSelect = true;
            this.pharmaMinElementWidthCtrl.EditCtrl.AutoSize = true;
            this.pharmaMinElementWidthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.pharmaMinElementWidthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaMinElementWidthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pharmaMinElementWidthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.pharmaMinElementWidthCtrl.EditCtrl.TabIndex = 4;
            this.pharmaMinElementWidthCtrl.Location = new System.Drawing.Point(75, 134);
            this.pharmaMinElementWidthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaMinElementWidthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pharmaMinElementWidthCtrl.Name = "pharmaMinElementWidthCtrl";
            this.pharmaMinElementWidthCtrl.ParamCtrlEnabled = true;
            this.pharmaMinElementWidthCtrl.ParamStatusLeft = 242;
            this.pharmaMinElementWidthCtrl.Size = new System.Drawing.Size(559, 24);
            this.pharmaMinElementWidthCtrl.TabIndex = 5;
            // 
            // pharmaGapRelationCtrl
            // 
            this.pharmaGapRelationCtrl.AutoSize = true;
            this.pharmaGapRelationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmaGapRelationCtrl.BindHelpToControl = true;
            this.pharmaGapRelationCtrl.EditCtrl.AutoSelect = true;
            this.pharmaGapRelationCtrl.EditCtrl.AutoSize = true;
            this.pharmaGapRelationCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.pharmaGapRelationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaGapRelationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pharmaGapRelationCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.pharmaGapRelationCtrl.EditCtrl.TabIndex = 4;
            this.pharmaGapRelationCtrl.Location = new System.Drawing.Point(75, 110);
            this.pharmaGapRelationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaGapRelationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pharmaGapRelationCtrl.Name = "pharmaGapRelationCtrl";
            this.pharmaGapRelationCtrl.ParamCtrlEnabled = true;
            this.pharmaGapRelationCtrl.ParamStatusLeft = 242;
            this.pharmaGapRelationCtrl.Size = new System.Drawing.Size(559, 24);
            this.pharmaGapRelationCtrl.TabIndex = 4;
            // 
            // pharmaBarWidthDeltaCtrl
            // 
            this.pharmaBarWidthDeltaCtrl.AutoSize = true;
            this.pharmaBarWidthDeltaCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmaBarWidthDeltaCtrl.BindHelpToControl = true;
            this.pharmaBarWidthDeltaCtrl.EditCtrl.AutoSelect = true;
            this.pharmaBarWidthDeltaCtrl.EditCtrl.AutoSize = true;
            this.pharmaBarWidthDeltaCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.pharmaBarWidthDeltaCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaBarWidthDeltaCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pharmaBarWidthDeltaCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.pharmaBarWidthDeltaCtrl.EditCtrl.TabIndex = 4;
            this.pharmaBarWidthDeltaCtrl.Location = new System.Drawing.Point(75, 86);
            this.pharmaBarWidthDeltaCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaBarWidthDeltaCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pharmaBarWidthDeltaCtrl.Name = "pharmaBarWidthDeltaCtrl";
            this.pharmaBarWidthDeltaCtrl.ParamCtrlEnabled = true;
            this.pharmaBarWidthDeltaCtrl.ParamStatusLeft = 242;
            this.pharmaBarWidthDeltaCtrl.Size = new System.Drawing.Size(559, 24);
            this.pharmaBarWidthDeltaCtrl.TabIndex = 3;
            // 
            // pharmaBarWidthLimitCtrl
            // 
            this.pharmaBarWidthLimitCtrl.AutoSize = true;
            this.pharmaBarWidthLimitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmaBarWidthLimitCtrl.BindHelpToControl = true;
            this.pharmaBarWidthLimitCtrl.EditCtrl.AutoSelect = true;
            this.pharmaBarWidthLimitCtrl.EditCtrl.AutoSize = true;
            this.pharmaBarWidthLimitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.pharmaBarWidthLimitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaBarWidthLimitCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pharmaBarWidthLimitCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.pharmaBarWidthLimitCtrl.EditCtrl.TabIndex = 4;
            this.pharmaBarWidthLimitCtrl.Location = new System.Drawing.Point(75, 62);
            this.pharmaBarWidthLimitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaBarWidthLimitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pharmaBarWidthLimitCtrl.Name = "pharmaBarWidthLimitCtrl";
            this.pharmaBarWidthLimitCtrl.ParamCtrlEnabled = true;
            this.pharmaBarWidthLimitCtrl.ParamStatusLeft = 242;
            this.pharmaBarWidthLimitCtrl.Size = new System.Drawing.Size(559, 24);
            this.pharmaBarWidthLimitCtrl.TabIndex = 2;
            // 
            // pharmaBarRelationCtrl
            // 
            this.pharmaBarRelationCtrl.AutoSize = true;
            this.pharmaBarRelationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmaBarRelationCtrl.BindHelpToControl = true;
            this.pharmaBarRelationCtrl.EditCtrl.AutoSelect = true;
            this.pharmaBarRelationCtrl.EditCtrl.AutoSize = true;
            this.pharmaBarRelationCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.pharmaBarRelationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaBarRelationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pharmaBarRelationCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.pharmaBarRelationCtrl.EditCtrl.TabIndex = 4;
            this.pharmaBarRelationCtrl.Location = new System.Drawing.Point(75, 38);
            this.pharmaBarRelationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pharmaBarRelationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pharmaBarRelationCtrl.Name = "pharmaBarRelationCtrl";
            this.pharmaBarRelationCtrl.ParamCtrlEnabled = true;
            this.pharmaBarRelationCtrl.ParamStatusLeft = 242;
            this.pharmaBarRelationCtrl.Size = new System.Drawing.Size(559, 24);
            this.pharmaBarRelationCtrl.TabIndex = 1;
            // 
            // pharmaPlausiFilterLabel
            // 
            this.pharmaPlausiFilterLabel.AutoSize = true;
            this.pharmaPlausiFilterLabel.Location = new System.Drawing.Point(75, 187);
            this.pharmaPlausiFilterLabel.Name = "pharmaPlausiFilterLabel";
            this.pharmaPlausiFilterLabel.Size = new System.Drawing.Size(118, 13);
            this.pharmaPlausiFilterLabel.TabIndex = 9;
            this.pharmaPlausiFilterLabel.Text = "pharmaPlausiFilterLabel";
            // 
            // pharmaPlausiFilterCtrl
            // 
            this.pharmaPlausiFilterCtrl.AutoSize = true;
            this.pharmaPlausiFilterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmaPlausiFilterCtrl.Location = new System.Drawing.Point(18, 181);
            this.pharmaPlausiFilterCtrl.Name = "pharmaPlausiFilterCtrl";
            this.pharmaPlausiFilterCtrl.Size = new System.Drawing.Size(51, 24);
            this.pharmaPlausiFilterCtrl.TabIndex = 7;
            // 
            // pharmacodeLabelDirectionLabel
            // 
            this.pharmacodeLabelDirectionLabel.AutoSize = true;
            this.pharmacodeLabelDirectionLabel.Location = new System.Drawing.Point(75, 19);
            this.pharmacodeLabelDirectionLabel.Name = "pharmacodeLabelDirectionLabel";
            this.pharmacodeLabelDirectionLabel.Size = new System.Drawing.Size(160, 13);
            this.pharmacodeLabelDirectionLabel.TabIndex = 8;
            this.pharmacodeLabelDirectionLabel.Text = "pharmacodeLabelDirectionLabel";
            // 
            // pharmacodeLabelDirectionCtrl
            // 
            this.pharmacodeLabelDirectionCtrl.AutoSize = true;
            this.pharmacodeLabelDirectionCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pharmacodeLabelDirectionCtrl.Location = new System.Drawing.Point(18, 13);
            this.pharmacodeLabelDirectionCtrl.Name = "pharmacodeLabelDirectionCtrl";
            this.pharmacodeLabelDirectionCtrl.Size = new System.Drawing.Size(51, 24);
            this.pharmacodeLabelDirectionCtrl.TabIndex = 0;
            // 
            // codeEanAddendumPage
            // 
            this.codeEanAddendumPage.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.codeEanAddendumPage.Controls.Add(this.codeEanAddendumCheckSumVerifyCtrl);
            this.codeEanAddendumPage.Controls.Add(this.codeEanAddendumCheckSumTransmitCtrl);
            this.codeEanAddendumPage.Location = new System.Drawing.Point(4, 22);
            this.codeEanAddendumPage.Name = "codeEanAddendumPage";
            this.codeEanAddendumPage.Size = new System.Drawing.Size(680, 237);
            this.codeEanAddendumPage.TabIndex = 7;
            this.codeEanAddendumPage.Text = "EAN Addendum";
            // 
            // codeEanAddendumCheckSumVerifyCtrl
            // 
            this.codeEanAddendumCheckSumVerifyCtrl.AutoSize = true;
            this.codeEanAddendumCheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeEanAddendumCheckSumVerifyCtrl.BindHelpToControl = true;
            this.codeEanAddendumCheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeEanAddendumCheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.codeEanAddendumCheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codeEanAddendumCheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEanAddendumCheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeEanAddendumCheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codeEanAddendumCheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.codeEanAddendumCheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.codeEanAddendumCheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEanAddendumCheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeEanAddendumCheckSumVerifyCtrl.Name = "codeEanAddendumCheckSumVerifyCtrl";
            this.codeEanAddendumCheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.codeEanAddendumCheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.codeEanAddendumCheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.codeEanAddendumCheckSumVerifyCtrl.TabIndex = 0;
            // 
            // codeEanAddendumCheckSumTransmitCtrl
            // 
            this.codeEanAddendumCheckSumTransmitCtrl.AutoSize = true;
            this.codeEanAddendumCheckSumTransmitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeEanAddendumCheckSumTransmitCtrl.BindHelpToControl = true;
            this.codeEanAddendumCheckSumTransmitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeEanAddendumCheckSumTransmitCtrl.EditCtrl.FormattingEnabled = true;
            this.codeEanAddendumCheckSumTransmitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codeEanAddendumCheckSumTransmitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEanAddendumCheckSumTransmitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeEanAddendumCheckSumTransmitCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codeEanAddendumCheckSumTransmitCtrl.EditCtrl.TabIndex = 4;
            this.codeEanAddendumCheckSumTransmitCtrl.Location = new System.Drawing.Point(16, 48);
            this.codeEanAddendumCheckSumTransmitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeEanAddendumCheckSumTransmitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeEanAddendumCheckSumTransmitCtrl.Name = "codeEanAddendumCheckSumTransmitCtrl";
            this.codeEanAddendumCheckSumTransmitCtrl.ParamCtrlEnabled = true;
            this.codeEanAddendumCheckSumTransmitCtrl.ParamStatusLeft = 242;
            this.codeEanAddendumCheckSumTransmitCtrl.Size = new System.Drawing.Size(561, 24);
            this.codeEanAddendumCheckSumTransmitCtrl.TabIndex = 1;
            // 
            // codabarPage
            // 
            this.codabarPage.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.codabarPage.Controls.Add(this.codabarStatStopTransmissionLabel);
            this.codabarPage.Controls.Add(this.codabarStatStopTransmissionCtrl);
            this.codabarPage.Controls.Add(this.codabarCheckSumVerifyCtrl);
            this.codabarPage.Controls.Add(this.codabarCheckSumTransmitCtrl);
            this.codabarPage.Location = new System.Drawing.Point(4, 22);
            this.codabarPage.Name = "codabarPage";
            this.codabarPage.Size = new System.Drawing.Size(680, 237);
            this.codabarPage.TabIndex = 8;
            this.codabarPage.Text = "Codabar";
            // 
            // codabarStatStopTransmissionLabel
            // 
            this.codabarStatStopTransmissionLabel.AutoSize = true;
            this.codabarStatStopTransmissionLabel.Location = new System.Drawing.Point(75, 89);
            this.codabarStatStopTransmissionLabel.Name = "codabarStatStopTransmissionLabel";
            this.codabarStatStopTransmissionLabel.Size = new System.Drawing.Size(174, 13);
            this.codabarStatStopTransmissionLabel.TabIndex = 3;
            this.codabarStatStopTransmissionLabel.Text = "codabarStatStopTransmissionLabel";
            // 
            // codabarStatStopTransmissionCtrl
            // 
            this.codabarStatStopTransmissionCtrl.AutoSize = true;
            this.codabarStatStopTransmissionCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarStatStopTransmissionCtrl.Location = new System.Drawing.Point(18, 83);
            this.codabarStatStopTransmissionCtrl.Name = "codabarStatStopTransmissionCtrl";
            this.codabarStatStopTransmissionCtrl.Size = new System.Drawing.Size(51, 24);
            this.codabarStatStopTransmissionCtrl.TabIndex = 2;
            // 
            // codabarCheckSumVerifyCtrl
            // 
            this.codabarCheckSumVerifyCtrl.AutoSize = true;
            this.codabarCheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarCheckSumVerifyCtrl.BindHelpToControl = true;
            this.codabarCheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codabarCheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.codabarCheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarCheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codabarCheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codabarCheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codabarCheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.codabarCheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.codabarCheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codabarCheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarCheckSumVerifyCtrl.Name = "codabarCheckSumVerifyCtrl";
            this.codabarCheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.codabarCheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.codabarCheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.codabarCheckSumVerifyCtrl.TabIndex = 0;
            // 
            // codabarCheckSumTransmitCtrl
            // 
            this.codabarCheckSumTransmitCtrl.AutoSize = true;
            this.codabarCheckSumTransmitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarCheckSumTransmitCtrl.BindHelpToControl = true;
            this.codabarCheckSumTransmitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codabarCheckSumTransmitCtrl.EditCtrl.FormattingEnabled = true;
            this.codabarCheckSumTransmitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarCheckSumTransmitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codabarCheckSumTransmitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codabarCheckSumTransmitCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.codabarCheckSumTransmitCtrl.EditCtrl.TabIndex = 4;
            this.codabarCheckSumTransmitCtrl.Location = new System.Drawing.Point(16, 48);
            this.codabarCheckSumTransmitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codabarCheckSumTransmitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarCheckSumTransmitCtrl.Name = "codabarCheckSumTransmitCtrl";
            this.codabarCheckSumTransmitCtrl.ParamCtrlEnabled = true;
            this.codabarCheckSumTransmitCtrl.ParamStatusLeft = 242;
            this.codabarCheckSumTransmitCtrl.Size = new System.Drawing.Size(561, 24);
            this.codabarCheckSumTransmitCtrl.TabIndex = 1;
            // 
            // code93Page
            // 
            this.code93Page.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.code93Page.Controls.Add(this.code93CheckSumVerifyCtrl);
            this.code93Page.Controls.Add(this.code93CheckSumTransmitCtrl);
            this.code93Page.Location = new System.Drawing.Point(4, 22);
            this.code93Page.Name = "code93Page";
            this.code93Page.Size = new System.Drawing.Size(680, 237);
            this.code93Page.TabIndex = 9;
            this.code93Page.Text = "Code 93";
            // 
            // code93CheckSumVerifyCtrl
            // 
            this.code93CheckSumVerifyCtrl.AutoSize = true;
            this.code93CheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code93CheckSumVerifyCtrl.BindHelpToControl = true;
            this.code93CheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code93CheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.code93CheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code93CheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code93CheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code93CheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code93CheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.code93CheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.code93CheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code93CheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code93CheckSumVerifyCtrl.Name = "code93CheckSumVerifyCtrl";
            this.code93CheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.code93CheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.code93CheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.code93CheckSumVerifyCtrl.TabIndex = 0;
            // 
            // code93CheckSumTransmitCtrl
            // 
            this.code93CheckSumTransmitCtrl.AutoSize = true;
            this.code93CheckSumTransmitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code93CheckSumTransmitCtrl.BindHelpToControl = true;
            this.code93CheckSumTransmitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code93CheckSumTransmitCtrl.EditCtrl.FormattingEnabled = true;
            this.code93CheckSumTransmitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code93CheckSumTransmitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code93CheckSumTransmitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code93CheckSumTransmitCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code93CheckSumTransmitCtrl.EditCtrl.TabIndex = 4;
            this.code93CheckSumTransmitCtrl.Location = new System.Drawing.Point(16, 48);
            this.code93CheckSumTransmitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code93CheckSumTransmitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code93CheckSumTransmitCtrl.Name = "code93CheckSumTransmitCtrl";
            this.code93CheckSumTransmitCtrl.ParamCtrlEnabled = true;
            this.code93CheckSumTransmitCtrl.ParamStatusLeft = 242;
            this.code93CheckSumTransmitCtrl.Size = new System.Drawing.Size(561, 24);
            this.code93CheckSumTransmitCtrl.TabIndex = 1;
            // 
            // code2o5IataPage
            // 
            this.code2o5IataPage.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            this.code2o5IataPage.Controls.Add(this.code2o5IataCheckSumVerifyCtrl);
            this.code2o5IataPage.Controls.Add(this.code2o5IataCheckSumModeCtrl);
            this.code2o5IataPage.Controls.Add(this.code2o5IataCheckSumTransCtrl);
            this.code2o5IataPage.Location = new System.Drawing.Point(4, 22);
            this.code2o5IataPage.Name = "code2o5IataPage";
            this.code2o5IataPage.Padding = new System.Windows.Forms.Padding(3);
            this.code2o5IataPage.Size = new System.Drawing.Size(680, 237);
            this.code2o5IataPage.TabIndex = 10;
            this.code2o5IataPage.Text = "Code 2/5 IATA";
            // 
            // code2o5IataCheckSumVerifyCtrl
            // 
            this.code2o5IataCheckSumVerifyCtrl.AutoSize = true;
            this.code2o5IataCheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code2o5IataCheckSumVerifyCtrl.BindHelpToControl = true;
            this.code2o5IataCheckSumVerifyCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code2o5IataCheckSumVerifyCtrl.EditCtrl.FormattingEnabled = true;
            this.code2o5IataCheckSumVerifyCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code2o5IataCheckSumVerifyCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5IataCheckSumVerifyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code2o5IataCheckSumVerifyCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code2o5IataCheckSumVerifyCtrl.EditCtrl.TabIndex = 4;
            this.code2o5IataCheckSumVerifyCtrl.Location = new System.Drawing.Point(16, 13);
            this.code2o5IataCheckSumVerifyCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5IataCheckSumVerifyCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code2o5IataCheckSumVerifyCtrl.Name = "code2o5IataCheckSumVerifyCtrl";
            this.code2o5IataCheckSumVerifyCtrl.ParamCtrlEnabled = true;
            this.code2o5IataCheckSumVerifyCtrl.ParamStatusLeft = 242;
            this.code2o5IataCheckSumVerifyCtrl.Size = new System.Drawing.Size(561, 24);
            this.code2o5IataCheckSumVerifyCtrl.TabIndex = 3;
            // 
            // code2o5IataCheckSumModeCtrl
            // 
            this.code2o5IataCheckSumModeCtrl.AutoScroll = true;
            this.code2o5IataCheckSumModeCtrl.AutoSize = true;
            this.code2o5IataCheckSumModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code2o5IataCheckSumModeCtrl.BindHelpToControl = true;
            this.code2o5IataCheckSumModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code2o5IataCheckSumModeCtrl.EditCtrl.FormattingEnabled = true;
            this.code2o5IataCheckSumModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code2o5IataCheckSumModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5IataCheckSumModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code2o5IataCheckSumModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code2o5IataCheckSumModeCtrl.EditCtrl.TabIndex = 4;
            this.code2o5IataCheckSumModeCtrl.Location = new System.Drawing.Point(16, 83);
            this.code2o5IataCheckSumModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5IataCheckSumModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code2o5IataCheckSumModeCtrl.Name = "code2o5IataCheckSumModeCtrl";
            this.code2o5IataCheckSumModeCtrl.ParamCtrlEnabled = true;
            this.code2o5IataCheckSumModeCtrl.ParamStatusLeft = 242;
            this.code2o5IataCheckSumModeCtrl.Size = new System.Drawing.Size(561, 24);
            this.code2o5IataCheckSumModeCtrl.TabIndex = 5;
            // 
            // code2o5IataCheckSumTransCtrl
            // 
            this.code2o5IataCheckSumTransCtrl.AutoSize = true;
            this.code2o5IataCheckSumTransCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code2o5IataCheckSumTransCtrl.BindHelpToControl = true;
            this.code2o5IataCheckSumTransCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code2o5IataCheckSumTransCtrl.EditCtrl.FormattingEnabled = true;
            this.code2o5IataCheckSumTransCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code2o5IataCheckSumTransCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5IataCheckSumTransCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code2o5IataCheckSumTransCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.code2o5IataCheckSumTransCtrl.EditCtrl.TabIndex = 4;
            this.code2o5IataCheckSumTransCtrl.Location = new System.Drawing.Point(16, 48);
            this.code2o5IataCheckSumTransCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code2o5IataCheckSumTransCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code2o5IataCheckSumTransCtrl.Name = "code2o5IataCheckSumTransCtrl";
            this.code2o5IataCheckSumTransCtrl.ParamCtrlEnabled = true;
            this.code2o5IataCheckSumTransCtrl.ParamStatusLeft = 242;
            this.code2o5IataCheckSumTransCtrl.Size = new System.Drawing.Size(561, 24);
            this.code2o5IataCheckSumTransCtrl.TabIndex = 4;
            // 
            // SymbologiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(600, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.symbologyPropertiesTabCtrl);
            this.Name = "SymbologiesCtrl";
            this.Size = new System.Drawing.Size(700, 320);
            this.symbologyPropertiesTabCtrl.ResumeLayout(false);
            this.code2o5ItfPage.ResumeLayout(false);
            this.code2o5ItfPage.PerformLayout();
            this.code39Page.ResumeLayout(false);
            this.code39Page.PerformLayout();
            this.code32Page.ResumeLayout(false);
            this.code32Page.PerformLayout();
            this.codeUpcE_UpcAPage.ResumeLayout(false);
            this.codeUpcE_UpcAPage.PerformLayout();
            this.codeEan8_13Page.ResumeLayout(false);
            this.codeEan8_13Page.PerformLayout();
            this.code128Ean128Page.ResumeLayout(false);
            this.code128Ean128Page.PerformLayout();
            this.pharmacodePage.ResumeLayout(false);
            this.pharmacodePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMaxElementWidthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMinElementWidthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaGapRelationCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthDeltaCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthLimitCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarRelationCtrl.EditCtrl)).EndInit();
            this.codeEanAddendumPage.ResumeLayout(false);
            this.codeEanAddendumPage.PerformLayout();
            this.codabarPage.ResumeLayout(false);
            this.codabarPage.PerformLayout();
            this.code93Page.ResumeLayout(false);
            this.code93Page.PerformLayout();
            this.code2o5IataPage.ResumeLayout(false);
            this.code2o5IataPage.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl symbologyPropertiesTabCtrl;
        private System.Windows.Forms.TabPage code2o5ItfPage;
        private System.Windows.Forms.TabPage code2o5IataPage;
        private System.Windows.Forms.TabPage code39Page;
        private System.Windows.Forms.TabPage code32Page;
        private System.Windows.Forms.TabPage codeUpcE_UpcAPage;
        private System.Windows.Forms.TabPage codeEan8_13Page;
        private System.Windows.Forms.TabPage code128Ean128Page;
        private System.Windows.Forms.TabPage pharmacodePage;
        private System.Windows.Forms.TabPage codeEanAddendumPage;
        private System.Windows.Forms.TabPage codabarPage;
        private System.Windows.Forms.TabPage code93Page;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5ItfCheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5ItfCheckSumTransCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39CheckSumTransCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code32CheckSumTransCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code32CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeUpcEACheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeUpcEACheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeEan813CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeEan813CheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code128Ean128CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code128Ean128CheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeEanAddendumCheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeEanAddendumCheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codabarCheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codabarCheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code93CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code93CheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl outputEAN128SymbologyIdCtrl;
        private System.Windows.Forms.Label outputEAN128SymbologyIdLabel;
        private System.Windows.Forms.Label upcTransE2ALabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl upcTransE2ACtrl;
        private System.Windows.Forms.Label codabarStatStopTransmissionLabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codabarStatStopTransmissionCtrl;
        private System.Windows.Forms.Label pharmacodeLabelDirectionLabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl pharmacodeLabelDirectionCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5ItfCheckSumModeCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl pharmaMaxElementWidthCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl pharmaMinElementWidthCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl pharmaGapRelationCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl pharmaBarWidthDeltaCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl pharmaBarWidthLimitCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl pharmaBarRelationCtrl;
        private System.Windows.Forms.Label pharmaPlausiFilterLabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl pharmaPlausiFilterCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39ConvModeCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5IataCheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5IataCheckSumModeCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5IataCheckSumTransCtrl;   
    }
}
