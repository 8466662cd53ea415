/*
 * A configuration panel with an empty layout apart from scrolling and DPI scaling; it subscribes
 * to the shared event client's save and parameter-change events whenever it gains a parent, and
 * unsubscribes when the parent is cleared.
 */
using System;
using System.Windows.Forms;

using Telnelin.Services;

namespace Alrotra.DCR80UI.Configuration
{
    public partial class DecodeCtrl : ConfigBaseCtrl
    {
        public DecodeCtrl(Lookup lookup):base(lookup)
        {
            InitializeComponent();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                this.EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // Modified states are reset on every attach, after both subscriptions are in
                // place.
                this.ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                // Removing both handlers on detach means the event client no longer holds a
                // reference to this control or calls into it after removal.
                this.EventClient.OnAfterSave -= OnAfterSave;
                this.EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        #region Windows Forms Designer Generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // DecodeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "DecodeCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
