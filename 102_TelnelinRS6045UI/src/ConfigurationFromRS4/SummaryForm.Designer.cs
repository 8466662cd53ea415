using System.Drawing;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.ConfigurationFromRS4 {
    partial class SummaryForm {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button pb_close;
        private System.Windows.Forms.Label label1;
        private Ixmerix.UIControlLibrary.RichTextBoxSTE rtb_summary;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryForm));
            this.pb_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rtb_summary = new Ixmerix.UIControlLibrary.RichTextBoxSTE();
            this.SuspendLayout();
            // 
            // pb_close
            // 
            resources.ApplyResources(this.pb_close, "pb_close");
            this.pb_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pb_close.Name = "pb_close";
            this.pb_close.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rtb_summary
            // 
            resources.ApplyResources(this.rtb_summary, "rtb_summary");
            this.rtb_summary.BackColor = System.Drawing.SystemColors.Window;
            this.rtb_summary.Name = "rtb_summary";
            this.rtb_summary.ReadOnly = true;
            // 
            // SummaryForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.pb_close;
            this.Controls.Add(this.rtb_summary);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pb_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SummaryForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SummaryForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
