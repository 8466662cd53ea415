using Ixmerix.UIControlLibrary;
using System.Windows.Forms;

namespace Alrotra.DCR80UI.Configuration
{
    partial class AztecCtrl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.codeAztecGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeAztecEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.inverseAztecDecodingEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.mirrorAztecDecodingEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeAztecGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codeAztecGroupBox
            // 
            this.codeAztecGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.codeAztecGroupBox.AutoScroll = true;
            this.codeAztecGroupBox.Controls.Add(this.codeAztecEnabedCtrl);
            this.codeAztecGroupBox.Controls.Add(this.inverseAztecDecodingEnabledCtrl);
            this.codeAztecGroupBox.Controls.Add(this.mirrorAztecDecodingEnabledCtrl);
            this.codeAztecGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeAztecGroupBox.Name = "codeAztecGroupBox";
            this.codeAztecGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeAztecGroupBox.Size = new System.Drawing.Size(680, 123);
            this.codeAztecGroupBox.TabIndex = 5;
            this.codeAztecGroupBox.Text = "Code Aztec Settings";
            // 
            // codeAztecEnabedCtrl
            // 
            this.codeAztecEnabedCtrl.AutoSize = true;
            this.codeAztecEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeAztecEnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeAztecEnabedCtrl.Name = "codeAztecEnabedCtrl";
            this.codeAztecEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeAztecEnabedCtrl.TabIndex = 1;
            // 
            // inverseAztecDecodingEnabledCtrl
            // 
            this.inverseAztecDecodingEnabledCtrl.AutoSize = true;
            this.inverseAztecDecodingEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.inverseAztecDecodingEnabledCtrl.Location = new System.Drawing.Point(198, 54);
            this.inverseAztecDecodingEnabledCtrl.Name = "inverseAztecDecodingEnabledCtrl";
            this.inverseAztecDecodingEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.inverseAztecDecodingEnabledCtrl.TabIndex = 1;
            // 
            // mirrorAztecDecodingEnabledCtrl
            // 
            this.mirrorAztecDecodingEnabledCtrl.AutoSize = true;
            this.mirrorAztecDecodingEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.mirrorAztecDecodingEnabledCtrl.Location = new System.Drawing.Point(198, 86);
            this.mirrorAztecDecodingEnabledCtrl.Name = "mirrorAztecDecodingEnabledCtrl";
            this.mirrorAztecDecodingEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.mirrorAztecDecodingEnabledCtrl.TabIndex = 1;
            // 
            // AztecCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 130);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.codeAztecGroupBox);
            this.Name = "AztecCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeAztecGroupBox.ResumeLayout(false);
            this.codeAztecGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private LeGroupBox codeAztecGroupBox;
        private CheckParamCtrl codeAztecEnabedCtrl;
        private CheckParamCtrl inverseAztecDecodingEnabledCtrl;
        private CheckParamCtrl mirrorAztecDecodingEnabledCtrl;
        #endregion
    }
}
