/*
 * A settings panel with five checkboxes, each bound by a parameter id to one QR code decoding
 * parameter through ParameterControlService. The constructor builds the layout first and only then
 * binds the ids and replaces the group title with the resource text. Event wiring follows the
 * control's place in the UI. When it gets a parent, it subscribes to the save and value-changed
 * events of EventClient and clears all modified markers. When it loses its parent, it unsubscribes
 * again.
 */
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alrotra.DCR80UI.Configuration
{
#pragma warning disable SA1649 // File name should match first type name

    public class QRCodeCtrl : ConfigBaseCtrl
#pragma warning restore SA1649 // File name should match first type name
    {
        private IContainer components;
        private LeGroupBox codeQRCodeGroupBox;
        private CheckParamCtrl codeQRCodeEnabedCtrl;
        private CheckParamCtrl inverseQRCodeDecodingEnabledCtrl;
        private CheckParamCtrl mirrorQRCodeDecodingEnabledCtrl;
        private CheckParamCtrl microQRCodeDecodingEnabledCtrl;
        private CheckParamCtrl model1QRCodeDecodingEnabledCtrl;

        public QRCodeCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the checkbox fields it binds are created
            // there and are null before.
            InitializeQRCodeGroupBox();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // Subscribing only while attached keeps a removed panel from reacting to saves and
                // parameter changes.
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;

                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void InitializeQRCodeGroupBox()
        {
            // Overwrites the literal "QR Code Settings" set by the designer code with the
            // localized resource text.
            this.codeQRCodeGroupBox.Text = Alrotra.DCR80UI.Properties.Resources.qrCodeSettings;
            this.ParameterControlService.InitParameterControl(this.codeQRCodeEnabedCtrl, "decode.group2DCodes.qr_code.qr_code_symbology_enable");
            this.ParameterControlService.InitParameterControl(this.inverseQRCodeDecodingEnabledCtrl, "decode.group2DCodes.qr_code.qr_code_inverse_decoding");
            this.ParameterControlService.InitParameterControl(this.mirrorQRCodeDecodingEnabledCtrl, "decode.group2DCodes.qr_code.qr_code_mirror_decoding");
            this.ParameterControlService.InitParameterControl(this.microQRCodeDecodingEnabledCtrl, "decode.group2DCodes.qr_code.micro_qr_code_symbology_enable");
            this.ParameterControlService.InitParameterControl(this.model1QRCodeDecodingEnabledCtrl, "decode.group2DCodes.qr_code.model1_qr_code_symbology_enable");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows sit 32 px apart at y = 22, 54, 86, 118, 150. On screen that reads enable, inverse,
        /// micro, mirror, model 1, which is not the order in which the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeQRCodeGroupBox = new LeGroupBox();
            this.codeQRCodeEnabedCtrl = new CheckParamCtrl();
            this.inverseQRCodeDecodingEnabledCtrl = new CheckParamCtrl();
            this.mirrorQRCodeDecodingEnabledCtrl = new CheckParamCtrl();
            this.microQRCodeDecodingEnabledCtrl = new CheckParamCtrl();
            this.model1QRCodeDecodingEnabledCtrl = new CheckParamCtrl();
            this.codeQRCodeGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // codeQRCodeGroupBox
            //
            this.codeQRCodeGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.codeQRCodeGroupBox.Controls.Add(this.codeQRCodeEnabedCtrl);
            this.codeQRCodeGroupBox.Controls.Add(this.inverseQRCodeDecodingEnabledCtrl);
            this.codeQRCodeGroupBox.Controls.Add(this.mirrorQRCodeDecodingEnabledCtrl);
            this.codeQRCodeGroupBox.Controls.Add(this.microQRCodeDecodingEnabledCtrl);
            this.codeQRCodeGroupBox.Controls.Add(this.model1QRCodeDecodingEnabledCtrl);
            this.codeQRCodeGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeQRCodeGroupBox.Name = "codeQRCodeGroupBox";
            this.codeQRCodeGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeQRCodeGroupBox.Size = new System.Drawing.Size(680, 187);
            this.codeQRCodeGroupBox.TabIndex = 5;
            this.codeQRCodeGroupBox.Text = "QR Code Settings";
            //
            // codeQRCodeEnabedCtrl
            //
            this.codeQRCodeEnabedCtrl.AutoSize = true;
            this.codeQRCodeEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeQRCodeEnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeQRCodeEnabedCtrl.Name = "codeQRCodeEnabedCtrl";
            this.codeQRCodeEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeQRCodeEnabedCtrl.TabIndex = 1;
            //
            // inverseQRCodeDecodingEnabledCtrl
            //
            this.inverseQRCodeDecodingEnabledCtrl.AutoSize = true;
            this.inverseQRCodeDecodingEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.inverseQRCodeDecodingEnabledCtrl.Location = new System.Drawing.Point(198, 54);
            this.inverseQRCodeDecodingEnabledCtrl.Name = "inverseQRCodeDecodingEnabledCtrl";
            this.inverseQRCodeDecodingEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.inverseQRCodeDecodingEnabledCtrl.TabIndex = 1;
            //
            // mirrorQRCodeDecodingEnabledCtrl
            //
            this.mirrorQRCodeDecodingEnabledCtrl.AutoSize = true;
            this.mirrorQRCodeDecodingEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.mirrorQRCodeDecodingEnabledCtrl.Location = new System.Drawing.Point(198, 118);
            this.mirrorQRCodeDecodingEnabledCtrl.Name = "mirrorQRCodeDecodingEnabledCtrl";
            this.mirrorQRCodeDecodingEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.mirrorQRCodeDecodingEnabledCtrl.TabIndex = 1;
            //
            // microQRCodeDecodingEnabledCtrl
            //
            this.microQRCodeDecodingEnabledCtrl.AutoSize = true;
            this.microQRCodeDecodingEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.microQRCodeDecodingEnabledCtrl.Location = new System.Drawing.Point(198, 86);
            this.microQRCodeDecodingEnabledCtrl.Name = "microQRCodeDecodingEnabledCtrl";
            this.microQRCodeDecodingEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.microQRCodeDecodingEnabledCtrl.TabIndex = 1;
            //
            // model1QRCodeDecodingEnabledCtrl
            //
            this.model1QRCodeDecodingEnabledCtrl.AutoSize = true;
            this.model1QRCodeDecodingEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.model1QRCodeDecodingEnabledCtrl.Location = new System.Drawing.Point(198, 150);
            this.model1QRCodeDecodingEnabledCtrl.Name = "model1QRCodeDecodingEnabledCtrl";
            this.model1QRCodeDecodingEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.model1QRCodeDecodingEnabledCtrl.TabIndex = 1;
            //
            // QRCodeCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 200);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.codeQRCodeGroupBox);
            this.Name = "QRCodeCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeQRCodeGroupBox.ResumeLayout(false);
            this.codeQRCodeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
