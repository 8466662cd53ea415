using System;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.DCR40UI.Properties;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR40UI.Configuration
{
    /// <summary>
    /// Code93Configuration UI class
    /// </summary>
    public class Code93Ctrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        private LeGroupBox code93GroupBox;
        private CheckParamCtrl code93EnabedCtrl;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Code93Ctrl"/> class.
        /// </summary>
        /// <param name="lookup">The Lookup object related to this UI instance</param>
        public Code93Ctrl(Lookup lookup) : base(lookup)
        {
            InitializeComponent();
            InitializeCode93GroupBox();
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
        /// Initializes the code93GroupBox.
        /// </summary>
        private void InitializeCode93GroupBox()
        {
            //init all labels
            code93GroupBox.Text = Resources.code93Settings;

            //init all parameter controls
            ParameterControlService.InitParameterControl(code93EnabedCtrl, "symbology.code_93.code_93_symbology_enable");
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
            this.code93GroupBox = new LeGroupBox();
            this.code93EnabedCtrl = new CheckParamCtrl();
            this.code93GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // code93GroupBox
            // 
            this.code93GroupBox.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.code93GroupBox.Controls.Add(this.code93EnabedCtrl);
            this.code93GroupBox.Location = new System.Drawing.Point(10, 10);
            this.code93GroupBox.Name = "code93GroupBox";
            this.code93GroupBox.Padding = new Padding(2, 2, 2, 2);
            this.code93GroupBox.Size = new System.Drawing.Size(680, 59);
            this.code93GroupBox.TabIndex = 5;
            this.code93GroupBox.Text = "Code 93 Settings";
            // 
            // code93EnabedCtrl
            // 
            this.code93EnabedCtrl.AutoSize = true;
            this.code93EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code93EnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.code93EnabedCtrl.Name = "code93EnabedCtrl";
            this.code93EnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.code93EnabedCtrl.TabIndex = 1;
            // 
            // Code93Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(440, 70);
            this.Controls.Add(this.code93GroupBox);
            this.Name = "Code93Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code93GroupBox.ResumeLayout(false);
            this.code93GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
