/*
 * A settings page with one group box holding a single checkbox control tied to the Code 128 enable
 * parameter. The constructor builds the designer layout first. It then replaces the group title
 * with a resource string and registers the checkbox with the shared ParameterControlService. Save
 * and value-change events from EventClient are handled only while the page sits in a parent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.DCR80UI.Properties;

namespace Alrotra.DCR80UI.Configuration
{
    public class Code128Ctrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components = null;
        
        // Code 128 Settings Group Box
        private LeGroupBox code128GroupBox;
        private CheckParamCtrl code128EnabedCtrl;

        public Code128Ctrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the group box and checkbox this step
            // uses.
            InitializeCode128GroupBox();
        }

        /// <summary>
        /// Attaching subscribes the two base handlers and resets modified states; detaching (Parent
        /// null) removes the same handlers.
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

        private void InitializeCode128GroupBox()
        {
            code128GroupBox.Text = Alrotra.DCR80UI.Properties.Resources.code128Settings;
            ParameterControlService.InitParameterControl(code128EnabedCtrl, "decode.group1DCodes.code_128.code_128_symbology_enable");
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

        private void InitializeComponent()
        {
            this.code128GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.code128EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code128GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // code128GroupBox
            // 
            this.code128GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code128GroupBox.Controls.Add(this.code128EnabedCtrl);
            this.code128GroupBox.Location = new System.Drawing.Point(10, 10);
            this.code128GroupBox.Name = "code128GroupBox";
            this.code128GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.code128GroupBox.Size = new System.Drawing.Size(680, 59);
            this.code128GroupBox.TabIndex = 4;
            this.code128GroupBox.Text = "Code 128 Settings";
            // 
            // code128EnabedCtrl
            // 
            this.code128EnabedCtrl.AutoSize = true;
            this.code128EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128EnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.code128EnabedCtrl.Name = "code128EnabedCtrl";
            this.code128EnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.code128EnabedCtrl.TabIndex = 1;
            // 
            // Code128Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(440, 70);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.code128GroupBox);
            this.Name = "Code128Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code128GroupBox.ResumeLayout(false);
            this.code128GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
