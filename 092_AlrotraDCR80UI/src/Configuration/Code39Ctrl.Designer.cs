namespace Alrotra.DCR80UI.Configuration
{
    partial class Code39Ctrl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.code39GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.code39SendStartStopCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39FullAsciiEnableCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39StripChecksumCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39ChecksumEnableCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code32GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.code32EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39GroupBox.SuspendLayout();
            this.code32GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // code39GroupBox
            // 
            this.code39GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code39GroupBox.Controls.Add(this.code39SendStartStopCtrl);
            this.code39GroupBox.Controls.Add(this.code39FullAsciiEnableCtrl);
            this.code39GroupBox.Controls.Add(this.code39StripChecksumCtrl);
            this.code39GroupBox.Controls.Add(this.code39ChecksumEnableCtrl);
            this.code39GroupBox.Controls.Add(this.code39EnabedCtrl);
            this.code39GroupBox.Location = new System.Drawing.Point(10, 10);
            this.code39GroupBox.Name = "code39GroupBox";
            this.code39GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.code39GroupBox.Size = new System.Drawing.Size(680, 187);
            this.code39GroupBox.TabIndex = 2;
            this.code39GroupBox.Text = "Code 39 Settings";
            // 
            // code39SendStartStopCtrl
            // 
            this.code39SendStartStopCtrl.AutoSize = true;
            this.code39SendStartStopCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39SendStartStopCtrl.Location = new System.Drawing.Point(198, 118);
            this.code39SendStartStopCtrl.Name = "code39SendStartStopCtrl";
            this.code39SendStartStopCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39SendStartStopCtrl.TabIndex = 2;
            // 
            // code39FullAsciiEnableCtrl
            // 
            this.code39FullAsciiEnableCtrl.AutoSize = true;
            this.code39FullAsciiEnableCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39FullAsciiEnableCtrl.Location = new System.Drawing.Point(198, 150);
            this.code39FullAsciiEnableCtrl.Name = "code39FullAsciiEnableCtrl";
            this.code39FullAsciiEnableCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39FullAsciiEnableCtrl.TabIndex = 2;
            // 
            // code39StripChecksumCtrl
            // 
            this.code39StripChecksumCtrl.AutoSize = true;
            this.code39StripChecksumCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39StripChecksumCtrl.Location = new System.Drawing.Point(198, 86);
            this.code39StripChecksumCtrl.Name = "code39StripChecksumCtrl";
            this.code39StripChecksumCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39StripChecksumCtrl.TabIndex = 2;
            // 
            // code39ChecksumEnableCtrl
            // 
            this.code39ChecksumEnableCtrl.AutoSize = true;
            this.code39ChecksumEnableCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39ChecksumEnableCtrl.Location = new System.Drawing.Point(198, 54);
            this.code39ChecksumEnableCtrl.Name = "code39ChecksumEnableCtrl";
            this.code39ChecksumEnableCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39ChecksumEnableCtrl.TabIndex = 2;
            // 
            // code39EnabedCtrl
            // 
            this.code39EnabedCtrl.AutoSize = true;
            this.code39EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39EnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.code39EnabedCtrl.Name = "code39EnabedCtrl";
            this.code39EnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39EnabedCtrl.TabIndex = 1;
            // 
            // code32GroupBox
            // 
            this.code32GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code32GroupBox.Controls.Add(this.code32EnabedCtrl);
            this.code32GroupBox.Location = new System.Drawing.Point(10, 203);
            this.code32GroupBox.Name = "code32GroupBox";
            this.code32GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.code32GroupBox.Size = new System.Drawing.Size(680, 59);
            this.code32GroupBox.TabIndex = 4;
            this.code32GroupBox.Text = "Code 32 Settings";
            // 
            // code32EnabedCtrl
            // 
            this.code32EnabedCtrl.AutoSize = true;
            this.code32EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code32EnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.code32EnabedCtrl.Name = "code32EnabedCtrl";
            this.code32EnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.code32EnabedCtrl.TabIndex = 1;
            // 
            // Code39Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(520, 263);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.code32GroupBox);
            this.Controls.Add(this.code39GroupBox);
            this.Name = "Code39Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code39GroupBox.ResumeLayout(false);
            this.code39GroupBox.PerformLayout();
            this.code32GroupBox.ResumeLayout(false);
            this.code32GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private Ixmerix.UIControlLibrary.LeGroupBox code39GroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39EnabedCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39ChecksumEnableCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39SendStartStopCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39StripChecksumCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39FullAsciiEnableCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox code32GroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code32EnabedCtrl;
    }
}
