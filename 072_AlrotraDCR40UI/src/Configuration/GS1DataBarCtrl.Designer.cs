using System;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.DCR40UI.Properties;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR40UI.Configuration
{
    /// <summary>
    /// GS1 DataBarConfiguration UI class
    /// </summary>
    public class GS1DataBarCtrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        private LeGroupBox codeGs1DataBarGroupBox;
        private CheckParamCtrl codeGS1OmniEnabledCtrl;
        private CheckParamCtrl codeGS1LimitedEnabledCtrl;
        private CheckParamCtrl codeGS1ExpandedEnabledCtrl;
        private CheckParamCtrl gs1DataBarOmniTruncatedCtrl;
        private CheckParamCtrl codeGS1OmniStackedEnabledCtrl;
        private CheckParamCtrl codeGS1ExpandedStackedEnabledCtrl;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GS1DataBarCtrl"/> class.
        /// </summary>
        /// <param name="lookup">The Lookup object related to this UI instance</param>
        public GS1DataBarCtrl(Lookup lookup) : base(lookup)
        {
            InitializeComponent();
            InitializeGs1DataBarGroupBox();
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
        /// Initializes the codeGs1DataBarGroupBox.
        /// </summary>
        private void InitializeGs1DataBarGroupBox()
        {
            //init all labels
            codeGs1DataBarGroupBox.Text = Resources.codeGs1DataBarSettings;

            //init all parameter controls
            ParameterControlService.InitParameterControl(codeGS1OmniEnabledCtrl, "symbology.gs1_databar.gs1_databar_omni_symbology_enable");
            ParameterControlService.InitParameterControl(gs1DataBarOmniTruncatedCtrl, "symbology.gs1_databar.gs1_databar_omni_truncated");
            ParameterControlService.InitParameterControl(codeGS1LimitedEnabledCtrl, "symbology.gs1_databar.gs1_databar_limited_symbology_enable");
            ParameterControlService.InitParameterControl(codeGS1ExpandedEnabledCtrl, "symbology.gs1_databar.gs1_databar_expanded_symbology_enable");
            ParameterControlService.InitParameterControl(codeGS1OmniStackedEnabledCtrl, "symbology.gs1_databar.gs1_databar_omni_stacked_symbology_enable");
            ParameterControlService.InitParameterControl(codeGS1ExpandedStackedEnabledCtrl, "symbology.gs1_databar.gs1_databar_expanded_stacked_symbology_enable");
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
            this.codeGs1DataBarGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.gs1DataBarOmniTruncatedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1ExpandedStackedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1OmniStackedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1OmniEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1LimitedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1ExpandedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGs1DataBarGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codeGs1DataBarGroupBox
            // 
            this.codeGs1DataBarGroupBox.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.codeGs1DataBarGroupBox.Controls.Add(this.gs1DataBarOmniTruncatedCtrl);
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1ExpandedStackedEnabledCtrl);
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1OmniStackedEnabledCtrl);
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1OmniEnabledCtrl);
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1LimitedEnabledCtrl);
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1ExpandedEnabledCtrl);
            this.codeGs1DataBarGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.codeGs1DataBarGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeGs1DataBarGroupBox.Name = "codeGs1DataBarGroupBox";
            this.codeGs1DataBarGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeGs1DataBarGroupBox.Size = new System.Drawing.Size(680, 215);
            this.codeGs1DataBarGroupBox.TabIndex = 5;
            this.codeGs1DataBarGroupBox.Text = "GS1 DataBar Symbology Settings";
            // 
            // gs1DataBarOmniTruncatedCtrl
            // 
            this.gs1DataBarOmniTruncatedCtrl.AutoSize = true;
            this.gs1DataBarOmniTruncatedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.gs1DataBarOmniTruncatedCtrl.Location = new System.Drawing.Point(198, 182);
            this.gs1DataBarOmniTruncatedCtrl.Name = "gs1DataBarOmniTruncatedCtrl";
            this.gs1DataBarOmniTruncatedCtrl.Size = new System.Drawing.Size(241, 26);
            this.gs1DataBarOmniTruncatedCtrl.TabIndex = 1;
            this.gs1DataBarOmniTruncatedCtrl.Visible = false;
            // 
            // codeGS1ExpandedStackedEnabledCtrl
            // 
            this.codeGS1ExpandedStackedEnabledCtrl.AutoSize = true;
            this.codeGS1ExpandedStackedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1ExpandedStackedEnabledCtrl.Location = new System.Drawing.Point(198, 118);
            this.codeGS1ExpandedStackedEnabledCtrl.Name = "codeGS1ExpandedStackedEnabledCtrl";
            this.codeGS1ExpandedStackedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1ExpandedStackedEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1OmniStackedEnabledCtrl
            // 
            this.codeGS1OmniStackedEnabledCtrl.AutoSize = true;
            this.codeGS1OmniStackedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1OmniStackedEnabledCtrl.Location = new System.Drawing.Point(198, 86);
            this.codeGS1OmniStackedEnabledCtrl.Name = "codeGS1OmniStackedEnabledCtrl";
            this.codeGS1OmniStackedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1OmniStackedEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1OmniEnabledCtrl
            // 
            this.codeGS1OmniEnabledCtrl.AutoSize = true;
            this.codeGS1OmniEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1OmniEnabledCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeGS1OmniEnabledCtrl.Name = "codeGS1OmniEnabledCtrl";
            this.codeGS1OmniEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1OmniEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1LimitedEnabledCtrl
            // 
            this.codeGS1LimitedEnabledCtrl.AutoSize = true;
            this.codeGS1LimitedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1LimitedEnabledCtrl.Location = new System.Drawing.Point(198, 150);
            this.codeGS1LimitedEnabledCtrl.Name = "codeGS1LimitedEnabledCtrl";
            this.codeGS1LimitedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1LimitedEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1ExpandedEnabledCtrl
            // 
            this.codeGS1ExpandedEnabledCtrl.AutoSize = true;
            this.codeGS1ExpandedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1ExpandedEnabledCtrl.Location = new System.Drawing.Point(198, 54);
            this.codeGS1ExpandedEnabledCtrl.Name = "codeGS1ExpandedEnabledCtrl";
            this.codeGS1ExpandedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1ExpandedEnabledCtrl.TabIndex = 1;
            // 
            // GS1DataBarCtrl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(550, 295);
            this.Controls.Add(this.codeGs1DataBarGroupBox);
            this.Name = "GS1DataBarCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeGs1DataBarGroupBox.ResumeLayout(false);
            this.codeGs1DataBarGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
