/*
 * A settings panel that shows checksum and transmission options for six barcode symbologies, one
 * tab each. The constructor builds the layout, then binds each parameter control to a dotted
 * parameter id through ParameterControlService and sets the tab titles and labels from DataService
 * strings. When the panel gets a parent, it subscribes to the save and value-change events, opens
 * the tab stored in the selected tree node's Tag, and refreshes its controls. When the parent is
 * cleared, it unsubscribes again.
 */
using System;
using System.Windows.Forms;

namespace Alrotra.BCL148UI.Configuration
{
    public class SymbologiesCtrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Pages are added in a fixed order, and OnParentChanged uses that position as
        /// SelectedIndex: 0 Code 2/5, 1 Code 39, 2 UPC, 3 EAN, 4 Code 128, 5 Codabar.
        /// </summary>
        private System.Windows.Forms.TabControl symbologyPropertiesTabCtrl;
        private System.Windows.Forms.TabPage code2o5ItfPage;
        private System.Windows.Forms.TabPage codeUpcE_UpcAPage;
        private System.Windows.Forms.TabPage codeEan8_13Page;
        private System.Windows.Forms.TabPage code128Ean128Page;
        private System.Windows.Forms.TabPage codabarPage;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5ItfCheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5ItfCheckSumTransCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeUpcEACheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeUpcEACheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeEan813CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codeEan813CheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code128Ean128CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code128Ean128CheckSumTransmitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codabarCheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl codabarCheckSumTransmitCtrl;
        /// <summary>
        /// The label carries the caption for the check control below it, whose own check box text
        /// is blanked at init.
        /// </summary>
        private System.Windows.Forms.Label upcTransE2ALabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl upcTransE2ACtrl;
        private System.Windows.Forms.Label codabarStatStopTransmissionLabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codabarStatStopTransmissionCtrl;
        /// <summary>
        /// Only the 2/5 Interleaved page has this third selector, placed below the other two at y
        /// 83.
        /// </summary>
        private Ixmerix.UIControlLibrary.SelectParamCtrl code2o5ItfCheckSumModeCtrl;
        private System.Windows.Forms.TabPage code39Page;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39CheckSumVerifyCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39CheckSumTransCtrl;

        /// <summary>
        /// InitializeComponent must run first, because each tab initializer writes into controls
        /// that it creates. The order of the tab initializers among themselves does not matter.
        /// </summary>
        public SymbologiesCtrl(Telnelin.Services.Lookup lookup) : base(lookup)
        {
            InitializeComponent();
            InitializeTabCode2of5IntSettings();
            InitializeTabCode39Settings();
            InitializeTabCodeUPC_E_A_Settings();
            InitializeTabCodeEAN_8_13_Settings();
            InitializeTabCodeEAN128Settings();
            InitializeTabCodabarSettings();
            Logger.Debug("Control started");
        }

        /// <summary>
        /// Subscribing on attach and unsubscribing when Parent becomes null means a panel removed
        /// from its host stops receiving save and value-change events.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if(this.Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParameterValueChanged;
                m_parentAppPanel.CaptionPanel.Text = "Decode - Symbology Properties";
                // Tag must hold a boxed int, or the cast throws. For example, a Tag of 2 selects
                // the UPC-E / UPC-A page, the third one added, even though that page's own
                // TabIndex is 3.
                if (TreeView.SelectedNode.Tag != null)
                    symbologyPropertiesTabCtrl.SelectedIndex = (int)TreeView.SelectedNode.Tag;
                // Modified marks are cleared before the controls are refreshed, so each display of
                // the panel starts with no pending edits shown.
                ParameterControlService.ResetAllModifiedStates();
                ParameterControlService.UpdateControls();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }
            base.OnParentChanged(e);
        }

        /// <summary>
        /// Overwrites the designer's tab caption with the DataService string and binds the three
        /// selectors to their parameter ids. The ids must match the stored keys exactly as written.
        /// </summary>
        private void InitializeTabCode2of5IntSettings()
        {
            code2o5ItfPage.Text = DataService.GetString("code2_5");
            ParameterControlService.InitParameterControl(code2o5ItfCheckSumVerifyCtrl, "decode.property.check_summ_verification.2_5_interleaved");
            ParameterControlService.InitParameterControl(code2o5ItfCheckSumTransCtrl, "decode.property.check_summ_transmition.2_5_interleaved");
            ParameterControlService.InitParameterControl(code2o5ItfCheckSumModeCtrl, "decode.property.check_sum_mode_2_5");
        }

        private void InitializeTabCode39Settings()
        {
            code39Page.Text = DataService.GetString("code39");
            ParameterControlService.InitParameterControl(code39CheckSumVerifyCtrl, "decode.property.check_summ_verification.code_39");
            ParameterControlService.InitParameterControl(code39CheckSumTransCtrl, "decode.property.check_summ_transmition.code_39");
        }

        private void InitializeTabCodeUPC_E_A_Settings()
        {
            codeUpcE_UpcAPage.Text = DataService.GetString("code_upca_upce");
            ParameterControlService.InitParameterControl(codeUpcEACheckSumVerifyCtrl, "decode.property.check_summ_verification.upc_e_a");
            ParameterControlService.InitParameterControl(codeUpcEACheckSumTransmitCtrl, "decode.property.check_summ_transmition.upc_e_a");
            ParameterControlService.InitParameterControl(upcTransE2ACtrl, "decode.property.upc_trans_e2a");
            // The check box caption is emptied because the separate label shows the text. That
            // text is looked up by the control's Id, which is read after the control has been
            // bound.
            upcTransE2ACtrl.CheckBox.Text = string.Empty;
            upcTransE2ALabel.Text = DataService.GetString(upcTransE2ACtrl.Id);
        }

        private void InitializeTabCodeEAN_8_13_Settings()
        {
            codeEan8_13Page.Text = DataService.GetString("code_ean_8_13");
            ParameterControlService.InitParameterControl(codeEan813CheckSumVerifyCtrl, "decode.property.check_summ_verification.ean_8_13");
            ParameterControlService.InitParameterControl(codeEan813CheckSumTransmitCtrl, "decode.property.check_summ_transmition.ean_8_13");
        }

        private void InitializeTabCodeEAN128Settings()
        {
            code128Ean128Page.Text = DataService.GetString("code_128_ean_128");
            ParameterControlService.InitParameterControl(code128Ean128CheckSumVerifyCtrl, "decode.property.check_summ_verification.code128_ean128");
            ParameterControlService.InitParameterControl(code128Ean128CheckSumTransmitCtrl, "decode.property.check_summ_transmition.code128_ean128");
        }

        private void InitializeTabCodabarSettings()
        {
            codabarPage.Text = DataService.GetString("code_codabar");
            ParameterControlService.InitParameterControl(codabarCheckSumVerifyCtrl, "decode.property.check_summ_verification.codabar");
            ParameterControlService.InitParameterControl(codabarCheckSumTransmitCtrl, "decode.property.check_summ_transmition.codabar");
            // Same pattern as the UPC page: bind first, blank the check box caption, then fill the
            // adjacent label from the control's Id.
            ParameterControlService.InitParameterControl(codabarStatStopTransmissionCtrl, "decode.property.ss_codabar_transmission");
            codabarStatStopTransmissionCtrl.CheckBox.Text = string.Empty;
            codabarStatStopTransmissionLabel.Text = DataService.GetString(codabarStatStopTransmissionCtrl.Id);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal and only when it exists, then
        /// defers to the base class.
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
        /// Layout is suspended for every page and the panel while controls are created and
        /// positioned, then resumed once at the end. The designer Text values are placeholders that
        /// the tab initializers replace at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.symbologyPropertiesTabCtrl = new System.Windows.Forms.TabControl();
            this.code2o5ItfPage = new System.Windows.Forms.TabPage();
            this.code2o5ItfCheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code2o5ItfCheckSumModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code2o5ItfCheckSumTransCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39Page = new System.Windows.Forms.TabPage();
            this.code39CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39CheckSumTransCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeUpcE_UpcAPage = new System.Windows.Forms.TabPage();
            this.upcTransE2ALabel = new System.Windows.Forms.Label();
            this.upcTransE2ACtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeUpcEACheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeUpcEACheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeEan8_13Page = new System.Windows.Forms.TabPage();
            this.codeEan813CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeEan813CheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code128Ean128Page = new System.Windows.Forms.TabPage();
            this.code128Ean128CheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code128Ean128CheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codabarPage = new System.Windows.Forms.TabPage();
            this.codabarStatStopTransmissionLabel = new System.Windows.Forms.Label();
            this.codabarStatStopTransmissionCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarCheckSumVerifyCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codabarCheckSumTransmitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.symbologyPropertiesTabCtrl.SuspendLayout();
            this.code2o5ItfPage.SuspendLayout();
            this.code39Page.SuspendLayout();
            this.codeUpcE_UpcAPage.SuspendLayout();
            this.codeEan8_13Page.SuspendLayout();
            this.code128Ean128Page.SuspendLayout();
            this.codabarPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // symbologyPropertiesTabCtrl
            // 
            this.symbologyPropertiesTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code2o5ItfPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code39Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeUpcE_UpcAPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeEan8_13Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code128Ean128Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codabarPage);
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
            this.code2o5ItfPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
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
            // 
            // code2o5ItfCheckSumVerifyCtrl.EditCtrl
            // 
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
            // 
            // code2o5ItfCheckSumModeCtrl.EditCtrl
            // 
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
            // 
            // code2o5ItfCheckSumTransCtrl.EditCtrl
            // 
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
            this.code39Page.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
            this.code39Page.Controls.Add(this.code39CheckSumVerifyCtrl);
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
            // 
            // code39CheckSumVerifyCtrl.EditCtrl
            // 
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
            // code39CheckSumTransCtrl
            // 
            this.code39CheckSumTransCtrl.AutoSize = true;
            this.code39CheckSumTransCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39CheckSumTransCtrl.BindHelpToControl = true;
            // 
            // code39CheckSumTransCtrl.EditCtrl
            // 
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
            // codeUpcE_UpcAPage
            // 
            this.codeUpcE_UpcAPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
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
            // 
            // codeUpcEACheckSumVerifyCtrl.EditCtrl
            // 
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
            // 
            // codeUpcEACheckSumTransmitCtrl.EditCtrl
            // 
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
            this.codeEan8_13Page.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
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
            // 
            // codeEan813CheckSumVerifyCtrl.EditCtrl
            // 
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
            // 
            // codeEan813CheckSumTransmitCtrl.EditCtrl
            // 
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
            this.code128Ean128Page.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
            this.code128Ean128Page.Controls.Add(this.code128Ean128CheckSumVerifyCtrl);
            this.code128Ean128Page.Controls.Add(this.code128Ean128CheckSumTransmitCtrl);
            this.code128Ean128Page.Location = new System.Drawing.Point(4, 22);
            this.code128Ean128Page.Name = "code128Ean128Page";
            this.code128Ean128Page.Size = new System.Drawing.Size(680, 237);
            this.code128Ean128Page.TabIndex = 5;
            this.code128Ean128Page.Text = "Code 128 / EAN 128";
            // 
            // code128Ean128CheckSumVerifyCtrl
            // 
            this.code128Ean128CheckSumVerifyCtrl.AutoSize = true;
            this.code128Ean128CheckSumVerifyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128Ean128CheckSumVerifyCtrl.BindHelpToControl = true;
            // 
            // code128Ean128CheckSumVerifyCtrl.EditCtrl
            // 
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
            // 
            // code128Ean128CheckSumTransmitCtrl.EditCtrl
            // 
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
            // codabarPage
            // 
            this.codabarPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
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
            // 
            // codabarCheckSumVerifyCtrl.EditCtrl
            // 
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
            // 
            // codabarCheckSumTransmitCtrl.EditCtrl
            // 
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
            this.codeUpcE_UpcAPage.ResumeLayout(false);
            this.codeUpcE_UpcAPage.PerformLayout();
            this.codeEan8_13Page.ResumeLayout(false);
            this.codeEan8_13Page.PerformLayout();
            this.code128Ean128Page.ResumeLayout(false);
            this.code128Ean128Page.PerformLayout();
            this.codabarPage.ResumeLayout(false);
            this.codabarPage.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
