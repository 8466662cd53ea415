/*
 * A settings page for UPC and EAN decoding, laid out as two group boxes of checkbox controls:
 * three symbology options above ten digit-removal and conversion options. The constructor first
 * builds the designer layout. Each Initialize...GroupBox step then swaps the group title for a
 * resource string and registers every checkbox with the shared ParameterControlService under its
 * own key below decode.group1DCodes.upc_ean. While the page has a parent, EventClient save and
 * value-change events go to the base handlers, and ResetAllModifiedStates runs each time Parent
 * becomes non-null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.DCR80UI.Properties;

namespace Alrotra.DCR80UI.Configuration
{
    public class CodeUpcEanCtrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components = null;

        // UPC EAN Symbology Settings Group Box
        private LeGroupBox codeUpcEanGroupBox;
        private CheckParamCtrl codeUpcEanEnabedCtrl;
        private CheckParamCtrl upcSupplementalCtrl;
        private CheckParamCtrl upcEupcAExpansionCtrl;

        // UPC EAN Decoding Extras Group Box
        private LeGroupBox upcEanExtraSettingsBox;
        private CheckParamCtrl upcARemoveCheckDigitCtrl;
        private CheckParamCtrl upcARemoveNumberSystemDigitCtrl;
        private CheckParamCtrl upcERemoveCheckDigitCtrl;
        private CheckParamCtrl upcERemoveNumberSystemDigitCtrl;
        private CheckParamCtrl ean13RemoveCheckDigitCtrl;
        private CheckParamCtrl ean8RemoveCheckDigitCtrl;
        private CheckParamCtrl convertEan8ToEan13Ctrl;
        private CheckParamCtrl convertUpcAToEan13Ctrl;
        private CheckParamCtrl convertBooklandEan13ToIsbnCtrl;
        private CheckParamCtrl convertBooklandEan13ToIssnCtrl;

        public CodeUpcEanCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            // Both group setups depend on InitializeComponent having created the boxes and
            // checkboxes; calling them earlier would hit null fields.
            InitializeCodeUpcEanGroupBox();
            InitializeCodeUpcEanExtrasGroupBox();
        }

        /// <summary>
        /// Subscription when attached pairs with removal when Parent becomes null, so a detached
        /// page no longer receives EventClient events.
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

        private void InitializeCodeUpcEanGroupBox()
        {
            codeUpcEanGroupBox.Text = Alrotra.DCR80UI.Properties.Resources.codeUpcEanSettings;
            ParameterControlService.InitParameterControl(codeUpcEanEnabedCtrl, "decode.group1DCodes.upc_ean.upc_ean_symbology_enable");
            ParameterControlService.InitParameterControl(upcSupplementalCtrl, "decode.group1DCodes.upc_ean.upc_supplemental");
            ParameterControlService.InitParameterControl(upcEupcAExpansionCtrl, "decode.group1DCodes.upc_ean.upc_expansion");
        }

        /// <summary>
        /// The control and key on each line decide which parameter that checkbox shows, so the two
        /// must stay paired when lines are edited or reordered.
        /// </summary>
        private void InitializeCodeUpcEanExtrasGroupBox()
        {
            upcEanExtraSettingsBox.Text = Alrotra.DCR80UI.Properties.Resources.codeUpcEanExtraSettings;
            ParameterControlService.InitParameterControl(upcARemoveCheckDigitCtrl, "decode.group1DCodes.upc_ean.upc_a_remove_check_digit");
            ParameterControlService.InitParameterControl(upcARemoveNumberSystemDigitCtrl, "decode.group1DCodes.upc_ean.upc_a_remove_number_system_digit");
            ParameterControlService.InitParameterControl(upcERemoveCheckDigitCtrl, "decode.group1DCodes.upc_ean.upc_e_remove_check_digit");
            ParameterControlService.InitParameterControl(upcERemoveNumberSystemDigitCtrl, "decode.group1DCodes.upc_ean.upc_e_remove_number_system_digit");
            ParameterControlService.InitParameterControl(ean13RemoveCheckDigitCtrl, "decode.group1DCodes.upc_ean.ean_13_remove_check_digit");
            ParameterControlService.InitParameterControl(ean8RemoveCheckDigitCtrl, "decode.group1DCodes.upc_ean.ean_8_remove_check_digit");
            ParameterControlService.InitParameterControl(convertEan8ToEan13Ctrl, "decode.group1DCodes.upc_ean.convert_ean_8_to_ean_13");
            ParameterControlService.InitParameterControl(convertUpcAToEan13Ctrl, "decode.group1DCodes.upc_ean.convert_upc_a_to_ean_13");
            ParameterControlService.InitParameterControl(convertBooklandEan13ToIsbnCtrl, "decode.group1DCodes.upc_ean.convert_bookland_ean_13_to_isbn");
            ParameterControlService.InitParameterControl(convertBooklandEan13ToIssnCtrl, "decode.group1DCodes.upc_ean.convert_bookland_ean_13_to_issn");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Checkboxes sit on a two-column grid at x 5 and x 300, with rows 32 px apart starting at
        /// y 28 (28, 60, 92, 124, 156). The extras box is 187 high (156+26 plus 5 of margin) and
        /// starts at y 108, six pixels under the first box (10+92). The AutoScrollMinSize height of
        /// 295 equals 108+187, so scrolling reaches the bottom of the lower box. Title text set
        /// here is replaced at runtime from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeUpcEanGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.upcSupplementalCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeUpcEanEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcEupcAExpansionCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcEanExtraSettingsBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.upcARemoveCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcARemoveNumberSystemDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcERemoveCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.convertEan8ToEan13Ctrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.convertUpcAToEan13Ctrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.convertBooklandEan13ToIsbnCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.convertBooklandEan13ToIssnCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcERemoveNumberSystemDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.ean13RemoveCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.ean8RemoveCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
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
            this.upcEanExtraSettingsBox.Controls.Add(this.upcARemoveCheckDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.upcARemoveNumberSystemDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.upcERemoveCheckDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.convertEan8ToEan13Ctrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.convertUpcAToEan13Ctrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.convertBooklandEan13ToIsbnCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.convertBooklandEan13ToIssnCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.upcERemoveNumberSystemDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.ean13RemoveCheckDigitCtrl);
            this.upcEanExtraSettingsBox.Controls.Add(this.ean8RemoveCheckDigitCtrl);
            this.upcEanExtraSettingsBox.Location = new System.Drawing.Point(10, 108);
            this.upcEanExtraSettingsBox.Name = "upcEanExtraSettingsBox";
            this.upcEanExtraSettingsBox.Padding = new System.Windows.Forms.Padding(2);
            this.upcEanExtraSettingsBox.Size = new System.Drawing.Size(680, 187);
            this.upcEanExtraSettingsBox.TabIndex = 2;
            this.upcEanExtraSettingsBox.Text = "UPC and EAN Decoding Extras";
            // 
            // upcARemoveCheckDigitCtrl
            // 
            this.upcARemoveCheckDigitCtrl.AutoSize = true;
            this.upcARemoveCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcARemoveCheckDigitCtrl.Location = new System.Drawing.Point(300, 28);
            this.upcARemoveCheckDigitCtrl.Name = "upcARemoveCheckDigitCtrl";
            this.upcARemoveCheckDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcARemoveCheckDigitCtrl.TabIndex = 1;
            // 
            // upcARemoveNumberSystemDigitCtrl
            // 
            this.upcARemoveNumberSystemDigitCtrl.AutoSize = true;
            this.upcARemoveNumberSystemDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcARemoveNumberSystemDigitCtrl.Location = new System.Drawing.Point(5, 28);
            this.upcARemoveNumberSystemDigitCtrl.Name = "upcARemoveNumberSystemDigitCtrl";
            this.upcARemoveNumberSystemDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcARemoveNumberSystemDigitCtrl.TabIndex = 1;
            // 
            // upcERemoveCheckDigitCtrl
            // 
            this.upcERemoveCheckDigitCtrl.AutoSize = true;
            this.upcERemoveCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcERemoveCheckDigitCtrl.Location = new System.Drawing.Point(300, 60);
            this.upcERemoveCheckDigitCtrl.Name = "upcERemoveCheckDigitCtrl";
            this.upcERemoveCheckDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcERemoveCheckDigitCtrl.TabIndex = 1;
            // 
            // convertEan8ToEan13Ctrl
            // 
            this.convertEan8ToEan13Ctrl.AutoSize = true;
            this.convertEan8ToEan13Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.convertEan8ToEan13Ctrl.Location = new System.Drawing.Point(5, 124);
            this.convertEan8ToEan13Ctrl.Name = "convertEan8ToEan13Ctrl";
            this.convertEan8ToEan13Ctrl.Size = new System.Drawing.Size(241, 26);
            this.convertEan8ToEan13Ctrl.TabIndex = 1;
            // 
            // convertUpcAToEan13Ctrl
            // 
            this.convertUpcAToEan13Ctrl.AutoSize = true;
            this.convertUpcAToEan13Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.convertUpcAToEan13Ctrl.Location = new System.Drawing.Point(300, 124);
            this.convertUpcAToEan13Ctrl.Name = "convertUpcAToEan13Ctrl";
            this.convertUpcAToEan13Ctrl.Size = new System.Drawing.Size(241, 26);
            this.convertUpcAToEan13Ctrl.TabIndex = 1;
            // 
            // convertBooklandEan13ToIsbnCtrl
            // 
            this.convertBooklandEan13ToIsbnCtrl.AutoSize = true;
            this.convertBooklandEan13ToIsbnCtrl.BackColor = System.Drawing.Color.Transparent;
            this.convertBooklandEan13ToIsbnCtrl.Location = new System.Drawing.Point(5, 156);
            this.convertBooklandEan13ToIsbnCtrl.Name = "convertBooklandEan13ToIsbnCtrl";
            this.convertBooklandEan13ToIsbnCtrl.Size = new System.Drawing.Size(241, 26);
            this.convertBooklandEan13ToIsbnCtrl.TabIndex = 1;
            // 
            // convertBooklandEan13ToIssnCtrl
            // 
            this.convertBooklandEan13ToIssnCtrl.AutoSize = true;
            this.convertBooklandEan13ToIssnCtrl.BackColor = System.Drawing.Color.Transparent;
            this.convertBooklandEan13ToIssnCtrl.Location = new System.Drawing.Point(300, 156);
            this.convertBooklandEan13ToIssnCtrl.Name = "convertBooklandEan13ToIssnCtrl";
            this.convertBooklandEan13ToIssnCtrl.Size = new System.Drawing.Size(241, 26);
            this.convertBooklandEan13ToIssnCtrl.TabIndex = 1;
            // 
            // upcERemoveNumberSystemDigitCtrl
            // 
            this.upcERemoveNumberSystemDigitCtrl.AutoSize = true;
            this.upcERemoveNumberSystemDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcERemoveNumberSystemDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.upcERemoveNumberSystemDigitCtrl.Name = "upcERemoveNumberSystemDigitCtrl";
            this.upcERemoveNumberSystemDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.upcERemoveNumberSystemDigitCtrl.TabIndex = 1;
            // 
            // ean13RemoveCheckDigitCtrl
            // 
            this.ean13RemoveCheckDigitCtrl.AutoSize = true;
            this.ean13RemoveCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean13RemoveCheckDigitCtrl.Location = new System.Drawing.Point(300, 92);
            this.ean13RemoveCheckDigitCtrl.Name = "ean13RemoveCheckDigitCtrl";
            this.ean13RemoveCheckDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.ean13RemoveCheckDigitCtrl.TabIndex = 1;
            // 
            // ean8RemoveCheckDigitCtrl
            // 
            this.ean8RemoveCheckDigitCtrl.AutoSize = true;
            this.ean8RemoveCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean8RemoveCheckDigitCtrl.Location = new System.Drawing.Point(5, 92);
            this.ean8RemoveCheckDigitCtrl.Name = "ean8RemoveCheckDigitCtrl";
            this.ean8RemoveCheckDigitCtrl.Size = new System.Drawing.Size(241, 26);
            this.ean8RemoveCheckDigitCtrl.TabIndex = 1;
            // 
            // CodeUpcEanCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(570, 295);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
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
    }
}
