using System;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.DCR40UI.Properties;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR40UI.Configuration
{
    /// <summary>
    /// MSI PlesseyConfiguration UI class
    /// </summary>
    public class MsiPlesseyCtrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        private LeGroupBox msiPlesseyGroupBox;
        private CheckParamCtrl codeMSIPlesseyEnabledCtrl;
        private CheckParamCtrl codeMSIPlesseyStripChecksumCtrl;
        private CheckParamCtrl codeMSIPlesseyUKPlesseyCtrl;
        private SelectParamCtrl codeMSIPlesseyStripChecksumMethodCtrl;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MsiPlesseyCtrl"/> class.
        /// </summary>
        /// <param name="lookup">The Lookup object related to this UI instance</param>
        public MsiPlesseyCtrl(Lookup lookup) : base(lookup)
        {
            InitializeComponent();
            InitializeMsiPlesseyGroupBox();
        }
        #endregion

        #region Init

        /// <summary>
        /// Method to handle notifications, by setting event handlers
        /// </summary>
        /// <param name="e">The event arguments for this event.</param>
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
        /// Initializes the msiPlesseyGroupBox.
        /// </summary>
        private void InitializeMsiPlesseyGroupBox()
        {
            //init all labels
            msiPlesseyGroupBox.Text = Resources.codeMsiPlesseySettings;

            //init all parameter controls
            ParameterControlService.InitParameterControl(codeMSIPlesseyEnabledCtrl, "symbology.msi_plessey.msi_plessey_symbology_enable");
            ParameterControlService.InitParameterControl(codeMSIPlesseyStripChecksumMethodCtrl, "symbology.msi_plessey.msi_plessey_checksum");
            ParameterControlService.InitParameterControl(codeMSIPlesseyStripChecksumCtrl, "symbology.msi_plessey.msi_plessey_checksum_strip_from_output");
            ParameterControlService.InitParameterControl(codeMSIPlesseyUKPlesseyCtrl, "symbology.msi_plessey.msi_plessey_original_enable");
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Whether this function is called from Dispose or Finalize</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows.Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.msiPlesseyGroupBox = new LeGroupBox();
            this.codeMSIPlesseyEnabledCtrl = new CheckParamCtrl();
            this.codeMSIPlesseyStripChecksumMethodCtrl = new SelectParamCtrl();
            this.codeMSIPlesseyStripChecksumCtrl = new CheckParamCtrl();
            this.codeMSIPlesseyUKPlesseyCtrl = new CheckParamCtrl();
            this.msiPlesseyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // msiPlesseyGroupBox
            // 
            this.msiPlesseyGroupBox.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyEnabledCtrl);
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyStripChecksumMethodCtrl);
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyStripChecksumCtrl);
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyUKPlesseyCtrl);
            this.msiPlesseyGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.msiPlesseyGroupBox.Location = new System.Drawing.Point(10, 10);
            this.msiPlesseyGroupBox.Name = "codeGs1DataBarGroupBox";
            this.msiPlesseyGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.msiPlesseyGroupBox.Size = new System.Drawing.Size(680, 155);
            this.msiPlesseyGroupBox.TabIndex = 6;
            this.msiPlesseyGroupBox.Text = "GS1 DataBar Symbology Settings";
            // 
            // codeMSIPlesseyEnabledCtrl
            // 
            this.codeMSIPlesseyEnabledCtrl.AutoSize = true;
            this.codeMSIPlesseyEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyEnabledCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeMSIPlesseyEnabledCtrl.Name = "codeMSIPlesseyEnabledCtrl";
            this.codeMSIPlesseyEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeMSIPlesseyEnabledCtrl.TabIndex = 1;
            // 
            // codeMSIPlesseyStripChecksumMethodCtrl
            // 
            this.codeMSIPlesseyStripChecksumMethodCtrl.AutoSize = true;
            this.codeMSIPlesseyStripChecksumMethodCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyStripChecksumMethodCtrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.FormattingEnabled = true;
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.TabIndex = 4;
            this.codeMSIPlesseyStripChecksumMethodCtrl.Location = new System.Drawing.Point(8, 54);
            this.codeMSIPlesseyStripChecksumMethodCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeMSIPlesseyStripChecksumMethodCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeMSIPlesseyStripChecksumMethodCtrl.Name = "codeMSIPlesseyStripChecksumMethodCtrl";
            this.codeMSIPlesseyStripChecksumMethodCtrl.ParamCtrlEnabled = true;
            this.codeMSIPlesseyStripChecksumMethodCtrl.ParamStatusLeft = 190;
            this.codeMSIPlesseyStripChecksumMethodCtrl.Size = new System.Drawing.Size(441, 24);
            this.codeMSIPlesseyStripChecksumMethodCtrl.TabIndex = 2;
            // 
            // codeMSIPlesseyStripChecksumCtrl
            // 
            this.codeMSIPlesseyStripChecksumCtrl.AutoSize = true;
            this.codeMSIPlesseyStripChecksumCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyStripChecksumCtrl.Location = new System.Drawing.Point(198, 86);
            this.codeMSIPlesseyStripChecksumCtrl.Name = "codeMSIPlesseyStripChecksumCtrl";
            this.codeMSIPlesseyStripChecksumCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeMSIPlesseyStripChecksumCtrl.TabIndex = 1;
            // 
            // codeMSIPlesseyUKPlesseyCtrl
            // 
            this.codeMSIPlesseyUKPlesseyCtrl.AutoSize = true;
            this.codeMSIPlesseyUKPlesseyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyUKPlesseyCtrl.Location = new System.Drawing.Point(198, 118);
            this.codeMSIPlesseyUKPlesseyCtrl.Name = "codeMSIPlesseyUKPlesseyCtrl";
            this.codeMSIPlesseyUKPlesseyCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeMSIPlesseyUKPlesseyCtrl.TabIndex = 1;
            // 
            // MsiPlesseyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(530, 170);
            this.Controls.Add(this.msiPlesseyGroupBox);
            this.Name = "MsiPlesseyCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.msiPlesseyGroupBox.ResumeLayout(false);
            this.msiPlesseyGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
