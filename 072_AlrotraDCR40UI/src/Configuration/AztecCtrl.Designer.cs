namespace Alrotra.DCR40UI.Configuration
{
    partial class AztecCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.codeAztecGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeAztecEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.mirrorAztecDecodingEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.aztecPolarityCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeAztecGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codeAztecGroupBox
            // 
            this.codeAztecGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeAztecGroupBox.AutoScroll = true;
            this.codeAztecGroupBox.Controls.Add(this.aztecPolarityCtrl);
            this.codeAztecGroupBox.Controls.Add(this.codeAztecEnabedCtrl);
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
            // mirrorAztecDecodingEnabledCtrl
            // 
            this.mirrorAztecDecodingEnabledCtrl.AutoSize = true;
            this.mirrorAztecDecodingEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.mirrorAztecDecodingEnabledCtrl.Location = new System.Drawing.Point(198, 86);
            this.mirrorAztecDecodingEnabledCtrl.Name = "mirrorAztecDecodingEnabledCtrl";
            this.mirrorAztecDecodingEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.mirrorAztecDecodingEnabledCtrl.TabIndex = 1;
            // 
            // aztecPolarityCtrl
            // 
            this.aztecPolarityCtrl.AutoSize = true;
            this.aztecPolarityCtrl.BackColor = System.Drawing.Color.Transparent;
            this.aztecPolarityCtrl.BindHelpToControl = true;
            this.aztecPolarityCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aztecPolarityCtrl.EditCtrl.FormattingEnabled = true;
            this.aztecPolarityCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.aztecPolarityCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.aztecPolarityCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.aztecPolarityCtrl.EditCtrl.Size = new System.Drawing.Size(150, 21);
            this.aztecPolarityCtrl.EditCtrl.TabIndex = 4;
            this.aztecPolarityCtrl.Location = new System.Drawing.Point(8, 54);
            this.aztecPolarityCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.aztecPolarityCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.aztecPolarityCtrl.Name = "aztecPolarityCtrl";
            this.aztecPolarityCtrl.ParamCtrlEnabled = true;
            this.aztecPolarityCtrl.ParamStatusLeft = 190;
            this.aztecPolarityCtrl.Size = new System.Drawing.Size(379, 24);
            this.aztecPolarityCtrl.TabIndex = 6;
            // 
            // AztecCtrl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.codeAztecGroupBox);
            this.Name = "AztecCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeAztecGroupBox.ResumeLayout(false);
            this.codeAztecGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox codeAztecGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeAztecEnabedCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl mirrorAztecDecodingEnabledCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl aztecPolarityCtrl;
    }
}
