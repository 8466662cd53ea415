/*
 * Shows two groups of UPC and EAN decoding settings: three in the main group and eight in the
 * extras group, each a checkbox bound by ParameterControlService to its dotted parameter path. The
 * constructor lays out the controls, then binds the main group and then the extras. Both bindings
 * need the fields InitializeComponent creates. While the page has a parent it listens to the
 * EventClient save and value-changed events and clears modified states on attach, and removal
 * drops the subscriptions.
 */
using System;
using System.Windows.Forms;

using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using Alrotra.DCR40UI.Properties;

namespace Alrotra.DCR40UI.Configuration
{
    public class CodeUpcEanCtrl : ConfigBaseCtrl
    {
        #region ctor
        public CodeUpcEanCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            InitializeCodeUpcEanGroupBox();

            InitializeCodeUpcEanExtrasGroupBox();
        }
        #endregion ctor

        #region Protected Methods

        /// <summary>
        /// Handlers are added only on attach and removed on detach, so the page reacts to saves and
        /// value changes only while it is placed. Resetting on attach starts the page with no
        /// modified marks.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                this.EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                this.ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                this.EventClient.OnAfterSave -= OnAfterSave;
                this.EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }

        #endregion Protected Methods

        private void InitializeCodeUpcEanGroupBox()
        {
            // Resource captions replace the designer text for both group boxes.
            this.codeUpcEanGroupBox.Text = Resources.codeUpcEanSettings;
            ParameterControlService.InitParameterControl(this.codeUpcEanEnabedCtrl, @"symbology.upc_ean.upc_ean_symbology_enable");
            ParameterControlService.InitParameterControl(this.upcSupplementalCtrl, @"symbology.upc_ean.upc_supplemental");
            ParameterControlService.InitParameterControl(this.upcEupcAExpansionCtrl, @"symbology.upc_ean.upc_expansion");
        }

        /// <summary>
        /// Binds the eight extras controls. Each call pairs a control field with one parameter
        /// path, so adding a setting needs a field, a layout entry and a line here.
        /// </summary>
        private void InitializeCodeUpcEanExtrasGroupBox()
        {
            this.upcEanExtraSettingsBox.Text = Resources.codeUpcEanExtraSettings;
            ParameterControlService.InitParameterControl(this.upcATransmitCheckDigitCtrl, @"symbology.upc_ean.transmit_upc_a_check_digit");
            ParameterControlService.InitParameterControl(this.upcATransmitNumberSystemDigitCtrl, @"symbology.upc_ean.transmit_upc_a_number_system");
            ParameterControlService.InitParameterControl(this.upcETransmitCheckDigitCtrl, @"symbology.upc_ean.transmit_upc_e_check_digit");
            ParameterControlService.InitParameterControl(this.upcETransmitNumberSystemDigitCtrl, @"symbology.upc_ean.transmit_upc_e_number_system");
            ParameterControlService.InitParameterControl(this.ean13TransmitCheckDigitCtrl, @"symbology.upc_ean.transmit_ean_13_check_digit");
            ParameterControlService.InitParameterControl(this.convertUpcAToEan13Ctrl, @"symbology.upc_ean.convert_upc_a_to_ean_13");
            ParameterControlService.InitParameterControl(this.convertBooklandEan13ToIsbnCtrl, @"symbology.upc_ean.convert_bookland_ean_13_to_isbn");
            ParameterControlService.InitParameterControl(this.convertBooklandEan13ToIssnCtrl, @"symbology.upc_ean.convert_bookland_ean_13_to_issn");

        }

        #region Component Designer generated code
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

        /// <summary>
        /// Controls sit in two columns at x 5 and x 300, with rows 30 to 32 pixels apart, for
        /// example y 28, 60, 92 and 122 in the extras box. The extras box starts at y 108, six
        /// pixels below the main box, which ends at 10 + 92 = 102. It ends at 108 + 187 = 295,
        /// which matches the AutoScrollMinSize height.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeUpcEanGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.upcSupplementalCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeUpcEanEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcEupcAExpansionCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcEanExtraSettingsBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.upcATransmitCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcATransmitNumberSystemDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcETransmitCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.convertUpcAToEan13Ctrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.convertBooklandEan13ToIsbnCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.convertBooklandEan13ToIssnCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcETransmitNumberSystemDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.ean13TransmitCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeUpcEanGroupBox.SuspendLayout();
            this.upcEanExtraSettingsBox.SuspendLayout();
            this.SuspendLayout();

            // 
            // codeUpcEanGroupBox
            // 
            this.codeUpcEanGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codeUpcEanGroupBox.Controls.Add(this.upcSupplementalCtrl);
            this.codeUpcEanGroupBox.Controls.Add(this.codeUpcEanEnabedCtrl);
            this.codeUpcEanGroupBox.Controls.Add(this.upcEupcAExpansionCtrl);
            this.codeUpcEanGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeUpcEanGroupBox.Name = "codeUpcEanGroupBox";
            this.codeUpcEanGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeUpcEanGroupBox.Size = new System.Drawing.Size(680, 92);
            this.codeUpcEanGroupBox.TabIndex = 2;
            this.codeUpcEanGroupBox.Text = "UPC and EAN Symbology Settings";
            // 
            // upcSupplementalCtrl
            // 
            this.upcSupplementalCtrl.AutoSize = true;
            this.upcSupplementalCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcSupplementalCtrl.Location = new System.Drawing.Point(5, 60);
            this.upcSupplementalCtrl.Name = "upcSupplementalCtrl";
            this.upcSupplementalCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcSupplementalCtrl.TabIndex = 1;
            // 
            // codeUpcEanEnabedCtrl
            // 
            this.codeUpcEanEnabedCtrl.AutoSize = true;
            this.codeUpcEanEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeUpcEanEnabedCtrl.Location = new System.Drawing.Point(5, 28);
            this.codeUpcEanEnabedCtrl.Name = "codeUpcEanEnabedCtrl";
            this.codeUpcEanEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeUpcEanEnabedCtrl.TabIndex = 1;
            // 
            // upcEupcAExpansionCtrl
            // 
            this.upcEupcAExpansionCtrl.AutoSize = true;
            this.upcEupcAExpansionCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcEupcAExpansionCtrl.Location = new System.Drawing.Point(300, 60);
            this.upcEupcAExpansionCtrl.Name = "upcEupcAExpansionCtrl";
            this.upcEupcAExpansionCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcEupcAExpansionCtrl.TabIndex = 1;
            // 
            // upcEanExtraSettingsBox
            // 
            this.upcEanExtraSettingsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upcEanExtraSettingsBox.Controls.Add(this.upcATransmitCheckDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.upcATransmitNumberSystemDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.upcETransmitCheckDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.convertUpcAToEan13Ctrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.convertBooklandEan13ToIsbnCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.convertBooklandEan13ToIssnCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.upcETransmitNumberSystemDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.ean13TransmitCheckDigitCtrl);
            this.upcEanExtraSettingsBox.Location = new System.Drawing.Point(10, 108);
            this.upcEanExtraSettingsBox.Name = "upcEanExtraSettingsBox";
            this.upcEanExtraSettingsBox.Padding = new System.Windows.Forms.Padding(2);
            this.upcEanExtraSettingsBox.Size = new System.Drawing.Size(680, 187);
            this.upcEanExtraSettingsBox.TabIndex = 2;
            this.upcEanExtraSettingsBox.Text = "UPC and EAN Decoding Extras";
            // 
            // upcATransmitCheckDigitCtrl
            // 
            this.upcATransmitCheckDigitCtrl.AutoSize = true;
            this.upcATransmitCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcATransmitCheckDigitCtrl.Location = new System.Drawing.Point(300, 28);
            this.upcATransmitCheckDigitCtrl.Name = "upcATransmitCheckDigitCtrl";
            this.upcATransmitCheckDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcATransmitCheckDigitCtrl.TabIndex = 1;
            // 
            // upcATransmitNumberSystemDigitCtrl
            // 
            this.upcATransmitNumberSystemDigitCtrl.AutoSize = true;
            this.upcATransmitNumberSystemDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcATransmitNumberSystemDigitCtrl.Location = new System.Drawing.Point(5, 28);
            this.upcATransmitNumberSystemDigitCtrl.Name = "upcATransmitNumberSystemDigitCtrl";
            this.upcATransmitNumberSystemDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcATransmitNumberSystemDigitCtrl.TabIndex = 1;
            // 
            // upcETransmitCheckDigitCtrl
            // 
            this.upcETransmitCheckDigitCtrl.AutoSize = true;
            this.upcETransmitCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcETransmitCheckDigitCtrl.Location = new System.Drawing.Point(300, 60);
            this.upcETransmitCheckDigitCtrl.Name = "upcETransmitCheckDigitCtrl";
            this.upcETransmitCheckDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcETransmitCheckDigitCtrl.TabIndex = 1;
            // 
            // convertUpcAToEan13Ctrl
            // 
            this.convertUpcAToEan13Ctrl.AutoSize = true;
            this.convertUpcAToEan13Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.convertUpcAToEan13Ctrl.Location = new System.Drawing.Point(5, 92);
            this.convertUpcAToEan13Ctrl.Name = "convertUpcAToEan13Ctrl";
            this.convertUpcAToEan13Ctrl.Size = new System.Drawing.Size(241, 26);
            this.convertUpcAToEan13Ctrl.TabIndex = 1;
            // 
            // convertBooklandEan13ToIsbnCtrl
            // 
            this.convertBooklandEan13ToIsbnCtrl.AutoSize = true;
            this.convertBooklandEan13ToIsbnCtrl.BackColor = System.Drawing.Color.Transparent;
            this.convertBooklandEan13ToIsbnCtrl.Location = new System.Drawing.Point(5, 122);
            this.convertBooklandEan13ToIsbnCtrl.Name = "convertBooklandEan13ToIsbnCtrl";
            this.convertBooklandEan13ToIsbnCtrl.Size = new System.Drawing.Size(241, 26);
            this.convertBooklandEan13ToIsbnCtrl.TabIndex = 1;
            // 
            // convertBooklandEan13ToIssnCtrl
            // 
            this.convertBooklandEan13ToIssnCtrl.AutoSize = true;
            this.convertBooklandEan13ToIssnCtrl.BackColor = System.Drawing.Color.Transparent;
            this.convertBooklandEan13ToIssnCtrl.Location = new System.Drawing.Point(300, 122);
            this.convertBooklandEan13ToIssnCtrl.Name = "convertBooklandEan13ToIssnCtrl";
            this.convertBooklandEan13ToIssnCtrl.Size = new System.Drawing.Size(241, 26);
            this.convertBooklandEan13ToIssnCtrl.TabIndex = 1;
            // 
            // upcETransmitNumberSystemDigitCtrl
            // 
            this.upcETransmitNumberSystemDigitCtrl.AutoSize = true;
            this.upcETransmitNumberSystemDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcETransmitNumberSystemDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.upcETransmitNumberSystemDigitCtrl.Name = "upcETransmitNumberSystemDigitCtrl";
            this.upcETransmitNumberSystemDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcETransmitNumberSystemDigitCtrl.TabIndex = 1;
            // 
            // ean13TransmitCheckDigitCtrl
            // 
            this.ean13TransmitCheckDigitCtrl.AutoSize = true;
            this.ean13TransmitCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean13TransmitCheckDigitCtrl.Location = new System.Drawing.Point(300, 92);
            this.ean13TransmitCheckDigitCtrl.Name = "ean13TransmitCheckDigitCtrl";
            this.ean13TransmitCheckDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.ean13TransmitCheckDigitCtrl.TabIndex = 1;
            // 
            // CodeUpcEanCtrl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(570, 295);
            this.Controls.Add(this.upcEanExtraSettingsBox);
            this.Controls.Add(this.codeUpcEanGroupBox);
            this.Name = "CodeUpcEanCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeUpcEanGroupBox.ResumeLayout(false);
            this.codeUpcEanGroupBox.PerformLayout();
            this.upcEanExtraSettingsBox.ResumeLayout(false);
            this.upcEanExtraSettingsBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Data Members
        private System.ComponentModel.IContainer components;
        private LeGroupBox codeUpcEanGroupBox;
        private CheckParamCtrl codeUpcEanEnabedCtrl;
        private CheckParamCtrl upcSupplementalCtrl;
        private CheckParamCtrl upcEupcAExpansionCtrl;
        private LeGroupBox upcEanExtraSettingsBox;
        private CheckParamCtrl upcATransmitCheckDigitCtrl;
        private CheckParamCtrl upcATransmitNumberSystemDigitCtrl;
        private CheckParamCtrl upcETransmitCheckDigitCtrl;
        private CheckParamCtrl upcETransmitNumberSystemDigitCtrl;
        private CheckParamCtrl ean13TransmitCheckDigitCtrl;
        private CheckParamCtrl convertUpcAToEan13Ctrl;
        private CheckParamCtrl convertBooklandEan13ToIsbnCtrl;
        private CheckParamCtrl convertBooklandEan13ToIssnCtrl;
        #endregion

    }

}
