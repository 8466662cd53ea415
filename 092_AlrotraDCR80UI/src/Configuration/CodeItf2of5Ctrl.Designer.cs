namespace Alrotra.DCR80UI.Configuration
{
    partial class CodeItf2of5Ctrl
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
            this.codeInt2of5GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeItf2o5EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeItf2o5StripChecksumCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeItf2o5ChecksumEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeItf2o5LengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.enableSmallQuietZoneCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeInt2of5GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeItf2o5LengthCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // codeInt2of5GroupBox
            // 
            this.codeInt2of5GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeInt2of5GroupBox.Controls.Add(this.codeItf2o5EnabedCtrl);
            this.codeInt2of5GroupBox.Controls.Add(this.codeItf2o5StripChecksumCtrl);
            this.codeInt2of5GroupBox.Controls.Add(this.codeItf2o5ChecksumEnabedCtrl);
            this.codeInt2of5GroupBox.Controls.Add(this.enableSmallQuietZoneCtrl);
            this.codeInt2of5GroupBox.Controls.Add(this.codeItf2o5LengthCtrl);
            this.codeInt2of5GroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeInt2of5GroupBox.Name = "codeInt2of5GroupBox";
            this.codeInt2of5GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeInt2of5GroupBox.Size = new System.Drawing.Size(680, 187);
            this.codeInt2of5GroupBox.TabIndex = 1;
            this.codeInt2of5GroupBox.Text = "Code 2 of 5 Interleaved Settings";
            // 
            // codeItf2o5EnabedCtrl
            // 
            this.codeItf2o5EnabedCtrl.AutoSize = true;
            this.codeItf2o5EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeItf2o5EnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeItf2o5EnabedCtrl.Name = "codeItf2o5EnabedCtrl";
            this.codeItf2o5EnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeItf2o5EnabedCtrl.TabIndex = 1;
            // 
            // codeItf2o5StripChecksumCtrl
            // 
            this.codeItf2o5StripChecksumCtrl.AutoSize = true;
            this.codeItf2o5StripChecksumCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeItf2o5StripChecksumCtrl.Location = new System.Drawing.Point(198, 150);
            this.codeItf2o5StripChecksumCtrl.Name = "codeItf2o5StripChecksumCtrl";
            this.codeItf2o5StripChecksumCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeItf2o5StripChecksumCtrl.TabIndex = 1;
            // 
            // codeItf2o5ChecksumEnabedCtrl
            // 
            this.codeItf2o5ChecksumEnabedCtrl.AutoSize = true;
            this.codeItf2o5ChecksumEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeItf2o5ChecksumEnabedCtrl.Location = new System.Drawing.Point(198, 118);
            this.codeItf2o5ChecksumEnabedCtrl.Name = "codeItf2o5ChecksumEnabedCtrl";
            this.codeItf2o5ChecksumEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeItf2o5ChecksumEnabedCtrl.TabIndex = 1;
            // 
            // codeItf2o5LengthCtrl
            // 
            this.codeItf2o5LengthCtrl.AutoSize = true;
            this.codeItf2o5LengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeItf2o5LengthCtrl.BindHelpToControl = true;
            // 
            // 
            // 
            this.codeItf2o5LengthCtrl.EditCtrl.AutoSize = true;
            ((System.Windows.Forms.NumericUpDown)this.codeItf2o5LengthCtrl.EditCtrl).Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.codeItf2o5LengthCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.codeItf2o5LengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeItf2o5LengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.codeItf2o5LengthCtrl.EditCtrl.Size = new System.Drawing.Size(75, 20);
            this.codeItf2o5LengthCtrl.EditCtrl.TabIndex = 4;
            this.codeItf2o5LengthCtrl.Location = new System.Drawing.Point(8, 54);
            this.codeItf2o5LengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeItf2o5LengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeItf2o5LengthCtrl.Name = "codeItf2o5LengthCtrl";
            this.codeItf2o5LengthCtrl.ParamCtrlEnabled = true;
            this.codeItf2o5LengthCtrl.ParamStatusLeft = 190;
            this.codeItf2o5LengthCtrl.Size = new System.Drawing.Size(304, 24);
            this.codeItf2o5LengthCtrl.TabIndex = 2;
            // 
            // enableSmallQuietZoneCtrl
            // 
            this.enableSmallQuietZoneCtrl.AutoSize = true;
            this.enableSmallQuietZoneCtrl.BackColor = System.Drawing.Color.Transparent;
            this.enableSmallQuietZoneCtrl.Location = new System.Drawing.Point(198, 86);
            this.enableSmallQuietZoneCtrl.Name = "enableSmallQuietZoneCtrl";
            this.enableSmallQuietZoneCtrl.Size = new System.Drawing.Size(241, 26);
            this.enableSmallQuietZoneCtrl.TabIndex = 1;
            // 
            // CodeItf2of5Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(545, 165);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.codeInt2of5GroupBox);
            this.Name = "CodeItf2of5Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeInt2of5GroupBox.ResumeLayout(false);
            this.codeInt2of5GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeItf2o5LengthCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }

        private Ixmerix.UIControlLibrary.LeGroupBox codeInt2of5GroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl codeItf2o5LengthCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeItf2o5EnabedCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeItf2o5StripChecksumCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeItf2o5ChecksumEnabedCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl enableSmallQuietZoneCtrl;
    }
}
