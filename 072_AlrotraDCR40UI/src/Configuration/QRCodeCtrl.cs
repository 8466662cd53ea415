/*
 * Configuration page for QR Code decoding. It binds an enable checkbox, a polarity drop-down, and
 * checkboxes for mirror, Micro QR and Model 1 decoding to their parameter keys. Like the 2D
 * overview page, it subscribes to the event client's save and value-change events only while it
 * has a parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.DCR40.TransactionService;
using Telnelin.TransactionService;
using Alrotra.DCR40UI.Properties;

namespace Alrotra.DCR40UI.Configuration
{
    public class QRCodeCtrl : ConfigBaseCtrl
    {
        private IContainer components;
        private LeGroupBox codeQRCodeGroupBox;
        private CheckParamCtrl codeQRCodeEnabedCtrl;
        private CheckParamCtrl mirrorQRCodeDecodingEnabledCtrl;
        private CheckParamCtrl microQRCodeDecodingEnabledCtrl;
        private CheckParamCtrl model1QRCodeDecodingEnabledCtrl;
        private SelectParamCtrl qrCodePolarityCtrl;

        /// <summary>
        /// The controls must exist before InitializeQrCodeGroupBox binds them and replaces the
        /// placeholder heading with the resource text.
        /// </summary>
        public QRCodeCtrl(Lookup lookup) : base(lookup)
        {
            InitializeComponent();
            InitializeQrCodeGroupBox();
        }

        /// <summary>
        /// Unsubscribing on detach keeps handlers from piling up when the page is attached again.
        /// Each attach also resets all modified states.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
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

        /// <summary>
        /// The enable key here is the same key that the 2D overview page's QR Code checkbox binds,
        /// so both pages edit one parameter.
        /// </summary>
        private void InitializeQrCodeGroupBox()
        {
            // set heading
            codeQRCodeGroupBox.Text = Resources.qrCodeSettings;

            // Enable QR-Code
            ParameterControlService.InitParameterControl(codeQRCodeEnabedCtrl,
                "symbology.qr_code.qr_code_symbology_enable");

            //qr code polarity
            ParameterControlService.InitParameterControl(qrCodePolarityCtrl,
                "symbology.qr_code.qr_code_polarity");

            //qr code mirror
            ParameterControlService.InitParameterControl(mirrorQRCodeDecodingEnabledCtrl,
                "symbology.qr_code.qr_code_mirror_decoding");

            //qr code micro
            ParameterControlService.InitParameterControl(microQRCodeDecodingEnabledCtrl,
                "symbology.qr_code.micro_qr_code_symbology_enable");
            
            //qr code model1
            ParameterControlService.InitParameterControl(model1QRCodeDecodingEnabledCtrl,
                "symbology.qr_code.model1_qr_code_symbology_enable");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkboxes sit at y 22, 86, 118 and 150, with the polarity drop-down at y 54. The
        /// visual order is therefore enable, polarity, micro, mirror, Model 1, whatever order the
        /// controls are added in.
        /// </summary>
        private void InitializeComponent()
        {
            codeQRCodeGroupBox = new LeGroupBox();
            codeQRCodeEnabedCtrl = new CheckParamCtrl();
            mirrorQRCodeDecodingEnabledCtrl = new CheckParamCtrl();
            microQRCodeDecodingEnabledCtrl = new CheckParamCtrl();
            model1QRCodeDecodingEnabledCtrl = new CheckParamCtrl();
            qrCodePolarityCtrl = new SelectParamCtrl();
            codeQRCodeGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // codeQRCodeGroupBox
            // 
            codeQRCodeGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            codeQRCodeGroupBox.Controls.Add(qrCodePolarityCtrl);
            codeQRCodeGroupBox.Controls.Add(codeQRCodeEnabedCtrl);
            codeQRCodeGroupBox.Controls.Add(mirrorQRCodeDecodingEnabledCtrl);
            codeQRCodeGroupBox.Controls.Add(microQRCodeDecodingEnabledCtrl);
            codeQRCodeGroupBox.Controls.Add(model1QRCodeDecodingEnabledCtrl);
            codeQRCodeGroupBox.Location = new Point(10, 10);
            codeQRCodeGroupBox.Name = "codeQRCodeGroupBox";
            codeQRCodeGroupBox.Padding = new Padding(2);
            codeQRCodeGroupBox.Size = new Size(680, 187);
            codeQRCodeGroupBox.TabIndex = 5;
            codeQRCodeGroupBox.Text = "QR Code Settings";
            // 
            // codeQRCodeEnabedCtrl
            // 
            codeQRCodeEnabedCtrl.AutoSize = true;
            codeQRCodeEnabedCtrl.BackColor = Color.Transparent;
            codeQRCodeEnabedCtrl.Location = new Point(198, 22);
            codeQRCodeEnabedCtrl.Name = "codeQRCodeEnabedCtrl";
            codeQRCodeEnabedCtrl.Size = new Size(241, 26);
            codeQRCodeEnabedCtrl.TabIndex = 1;
            // 
            // mirrorQRCodeDecodingEnabledCtrl
            // 
            mirrorQRCodeDecodingEnabledCtrl.AutoSize = true;
            mirrorQRCodeDecodingEnabledCtrl.BackColor = Color.Transparent;
            mirrorQRCodeDecodingEnabledCtrl.Location = new Point(198, 118);
            mirrorQRCodeDecodingEnabledCtrl.Name = "mirrorQRCodeDecodingEnabledCtrl";
            mirrorQRCodeDecodingEnabledCtrl.Size = new Size(241, 26);
            mirrorQRCodeDecodingEnabledCtrl.TabIndex = 1;
            // 
            // microQRCodeDecodingEnabledCtrl
            // 
            microQRCodeDecodingEnabledCtrl.AutoSize = true;
            microQRCodeDecodingEnabledCtrl.BackColor = Color.Transparent;
            microQRCodeDecodingEnabledCtrl.Location = new Point(198, 86);
            microQRCodeDecodingEnabledCtrl.Name = "microQRCodeDecodingEnabledCtrl";
            microQRCodeDecodingEnabledCtrl.Size = new Size(241, 26);
            microQRCodeDecodingEnabledCtrl.TabIndex = 1;
            // 
            // model1QRCodeDecodingEnabledCtrl
            // 
            model1QRCodeDecodingEnabledCtrl.AutoSize = true;
            model1QRCodeDecodingEnabledCtrl.BackColor = Color.Transparent;
            model1QRCodeDecodingEnabledCtrl.Location = new Point(198, 150);
            model1QRCodeDecodingEnabledCtrl.Name = "model1QRCodeDecodingEnabledCtrl";
            model1QRCodeDecodingEnabledCtrl.Size = new Size(241, 26);
            model1QRCodeDecodingEnabledCtrl.TabIndex = 1;
            // 
            // qrCodePolarityCtrl
            // 
            qrCodePolarityCtrl.AutoSize = true;
            qrCodePolarityCtrl.BackColor = Color.Transparent;
            qrCodePolarityCtrl.BindHelpToControl = true;
            qrCodePolarityCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            qrCodePolarityCtrl.EditCtrl.FormattingEnabled = true;
            qrCodePolarityCtrl.EditCtrl.Location = new Point(221, 2);
            qrCodePolarityCtrl.EditCtrl.Margin = new Padding(0);
            qrCodePolarityCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            qrCodePolarityCtrl.EditCtrl.Size = new Size(150, 21);
            qrCodePolarityCtrl.EditCtrl.TabIndex = 4;
            qrCodePolarityCtrl.Location = new Point(8, 54);
            qrCodePolarityCtrl.Margin = new Padding(0);
            qrCodePolarityCtrl.MinimumSize = new Size(0, 24);
            qrCodePolarityCtrl.Name = "qrCodePolarityCtrl";
            qrCodePolarityCtrl.ParamCtrlEnabled = true;
            qrCodePolarityCtrl.ParamStatusLeft = 190;
            qrCodePolarityCtrl.Size = new Size(379, 24);
            qrCodePolarityCtrl.TabIndex = 5;
            // 
            // QRCodeCtrl
            // 
            AutoScroll = true;
            AutoScrollMinSize = new Size(400, 200);
            Controls.Add(codeQRCodeGroupBox);
            Name = "QRCodeCtrl";
            Size = new Size(700, 472);
            codeQRCodeGroupBox.ResumeLayout(false);
            codeQRCodeGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
