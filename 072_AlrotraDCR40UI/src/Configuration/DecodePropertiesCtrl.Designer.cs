namespace Alrotra.DCR40UI.Configuration
{
    partial class DecodePropertiesCtrl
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
            this.decodePropertiesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.ignoreDuplicateCodeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxCandidateDecodesPerReadCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.decodePropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreDuplicateCodeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // decodePropertiesGroupBox
            // 
            this.decodePropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decodePropertiesGroupBox.Controls.Add(this.ignoreDuplicateCodeCtrl);
            this.decodePropertiesGroupBox.Controls.Add(this.maxCandidateDecodesPerReadCtrl);
            this.decodePropertiesGroupBox.Location = new System.Drawing.Point(10, 10);
            this.decodePropertiesGroupBox.Name = "decodePropertiesGroupBox";
            this.decodePropertiesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.decodePropertiesGroupBox.Size = new System.Drawing.Size(680, 102);
            this.decodePropertiesGroupBox.TabIndex = 0;
            this.decodePropertiesGroupBox.Text = "decodeProperties";
            // 
            // ignoreDuplicateCodeCtrl
            // 
            this.ignoreDuplicateCodeCtrl.AutoSize = true;
            this.ignoreDuplicateCodeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ignoreDuplicateCodeCtrl.BindHelpToControl = true;
            this.ignoreDuplicateCodeCtrl.EditCtrl.AutoSize = true;
            this.ignoreDuplicateCodeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.ignoreDuplicateCodeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ignoreDuplicateCodeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.ignoreDuplicateCodeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.ignoreDuplicateCodeCtrl.EditCtrl.TabIndex = 4;
            this.ignoreDuplicateCodeCtrl.Location = new System.Drawing.Point(62, 64);
            this.ignoreDuplicateCodeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ignoreDuplicateCodeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ignoreDuplicateCodeCtrl.Name = "ignoreDuplicateCodeCtrl";
            this.ignoreDuplicateCodeCtrl.ParamCtrlEnabled = true;
            this.ignoreDuplicateCodeCtrl.ParamStatusLeft = 242;
            this.ignoreDuplicateCodeCtrl.Size = new System.Drawing.Size(579, 24);
            this.ignoreDuplicateCodeCtrl.TabIndex = 1;
            // 
            // maxCandidateDecodesPerReadCtrl
            // 
            this.maxCandidateDecodesPerReadCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxCandidateDecodesPerReadCtrl.BindHelpToControl = true;
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.TabIndex = 4;
            this.maxCandidateDecodesPerReadCtrl.Location = new System.Drawing.Point(62, 32);
            this.maxCandidateDecodesPerReadCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxCandidateDecodesPerReadCtrl.Name = "maxCandidateDecodesPerReadCtrl";
            this.maxCandidateDecodesPerReadCtrl.ParamCtrlEnabled = true;
            this.maxCandidateDecodesPerReadCtrl.ParamStatusLeft = 242;
            this.maxCandidateDecodesPerReadCtrl.Size = new System.Drawing.Size(559, 24);
            this.maxCandidateDecodesPerReadCtrl.TabIndex = 0;
            // 
            // DecodePropertiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.decodePropertiesGroupBox);
            this.Name = "DecodePropertiesCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.decodePropertiesGroupBox.ResumeLayout(false);
            this.decodePropertiesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreDuplicateCodeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox decodePropertiesGroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl maxCandidateDecodesPerReadCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl ignoreDuplicateCodeCtrl;
    }
}
