/*
 * Shows a page with one Code 128 setting, an enable checkbox bound to its parameter path by
 * ParameterControlService. The constructor lays out the designer controls before binding, because
 * binding uses the fields that layout creates. The EventClient subscriptions exist only while the
 * page has a parent, and attaching also clears modified states.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using Alrotra.DCR40UI.Properties;
using Telnelin.TransactionService;

namespace Alrotra.DCR40UI.Configuration
{
    public class Code128Ctrl : ConfigBaseCtrl
    {
        #region ctor
        public Code128Ctrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            InitializeCode128GroupBox();
        }
        #endregion ctor

        #region Protected Methods

        /// <summary>
        /// Subscribing on attach and unsubscribing on detach ties the handlers to the time the page
        /// is placed. The reset makes the page open with no modified marks.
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

        private void InitializeCode128GroupBox()
        {
            this.code128GroupBox.Text = Resources.code128Settings;
            ParameterControlService.InitParameterControl(this.code128EnabedCtrl, @"symbology.code_128.code_128_symbology_enable");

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
        /// AutoScaleDimensions of 96 by 96 gives the design-time DPI used for scaling. A 680-wide
        /// box at x 10 leaves 10 pixels on each side of the 700-wide page.
        /// </summary>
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
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(440, 70);
            this.Controls.Add(this.code128GroupBox);
            this.Name = "Code128Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code128GroupBox.ResumeLayout(false);
            this.code128GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Data Members
        private System.ComponentModel.IContainer components;
        private LeGroupBox code128GroupBox;
        private CheckParamCtrl code128EnabedCtrl;
        #endregion

    }

}
