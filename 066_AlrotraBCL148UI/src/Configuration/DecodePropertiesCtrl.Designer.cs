namespace Alrotra.BCL148UI.Configuration
{
    partial class DecodePropertiesCtrl
    {
       
        #region Components Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Ixmerix.UIControlLibrary.LeGroupBox decodeProperteisGroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl quietZoneSizeCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl maxElementRelationCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl maxInterCharGapCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl scansBetweenInfoCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl patternWidthTolreanceCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl equalScansCtrl;
        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        #endregion

        #region Control Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code
        #region Components Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.decodeProperteisGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.quietZoneSizeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxElementRelationCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxInterCharGapCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.scansBetweenInfoCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.patternWidthTolreanceCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.equalScansCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.decodeProperteisGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quietZoneSizeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxElementRelationCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxInterCharGapCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansBetweenInfoCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternWidthTolreanceCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equalScansCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // decodeProperteisGroupBox
            // 
            this.decodeProperteisGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decodeProperteisGroupBox.Controls.Add(this.quietZoneSizeCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.maxElementRelationCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.maxInterCharGapCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.scansBetweenInfoCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.patternWidthTolreanceCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.equalScansCtrl);
            this.decodeProperteisGroupBox.Location = new System.Drawing.Point(10, 10);
            this.decodeProperteisGroupBox.Name = "decodeProperteisGroupBox";
            this.decodeProperteisGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.decodeProperteisGroupBox.Size = new System.Drawing.Size(680, 214);
            this.decodeProperteisGroupBox.TabIndex = 0;
            this.decodeProperteisGroupBox.Text = "decodeProperties";
            // 
            // quietZoneSizeCtrl
            // 
            this.quietZoneSizeCtrl.AutoSize = true;
            this.quietZoneSizeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.quietZoneSizeCtrl.BindHelpToControl = true;
            this.quietZoneSizeCtrl.EditCtrl.AutoSize = true;
            this.quietZoneSizeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.quietZoneSizeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.quietZoneSizeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.quietZoneSizeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.quietZoneSizeCtrl.EditCtrl.TabIndex = 4;
            this.quietZoneSizeCtrl.Location = new System.Drawing.Point(62, 32);
            this.quietZoneSizeCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.quietZoneSizeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.quietZoneSizeCtrl.Name = "quietZoneSizeCtrl";
            this.quietZoneSizeCtrl.ParamCtrlEnabled = true;
            this.quietZoneSizeCtrl.ParamStatusLeft = 242;
            this.quietZoneSizeCtrl.Size = new System.Drawing.Size(559, 24);
            this.quietZoneSizeCtrl.TabIndex = 0;
            // 
            // maxElementRelationCtrl
            // 
            this.maxElementRelationCtrl.AutoSize = true;
            this.maxElementRelationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxElementRelationCtrl.BindHelpToControl = true;
            this.maxElementRelationCtrl.EditCtrl.AutoSize = true;
            this.maxElementRelationCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.maxElementRelationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.maxElementRelationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxElementRelationCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.maxElementRelationCtrl.EditCtrl.TabIndex = 4;
            this.maxElementRelationCtrl.Location = new System.Drawing.Point(62, 62);
            this.maxElementRelationCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.maxElementRelationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxElementRelationCtrl.Name = "maxElementRelationCtrl";
            this.maxElementRelationCtrl.ParamCtrlEnabled = true;
            this.maxElementRelationCtrl.ParamStatusLeft = 242;
            this.maxElementRelationCtrl.Size = new System.Drawing.Size(559, 24);
            this.maxElementRelationCtrl.TabIndex = 1;
            // 
            // maxInterCharGapCtrl
            // 
            this.maxInterCharGapCtrl.AutoSize = true;
            this.maxInterCharGapCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxInterCharGapCtrl.BindHelpToControl = true;
            this.maxInterCharGapCtrl.EditCtrl.AutoSize = true;
            this.maxInterCharGapCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.maxInterCharGapCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.maxInterCharGapCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxInterCharGapCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.maxInterCharGapCtrl.EditCtrl.TabIndex = 4;
            this.maxInterCharGapCtrl.Location = new System.Drawing.Point(62, 92);
            this.maxInterCharGapCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.maxInterCharGapCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxInterCharGapCtrl.Name = "maxInterCharGapCtrl";
            this.maxInterCharGapCtrl.ParamCtrlEnabled = true;
            this.maxInterCharGapCtrl.ParamStatusLeft = 242;
            this.maxInterCharGapCtrl.Size = new System.Drawing.Size(559, 24);
            this.maxInterCharGapCtrl.TabIndex = 3;
            // 
            // scansBetweenInfoCtrl
            // 
            this.scansBetweenInfoCtrl.AutoSize = true;
            this.scansBetweenInfoCtrl.BackColor = System.Drawing.Color.Transparent;
            this.scansBetweenInfoCtrl.BindHelpToControl = true;
            this.scansBetweenInfoCtrl.EditCtrl.AutoSize = true;
            this.scansBetweenInfoCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.scansBetweenInfoCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.scansBetweenInfoCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.scansBetweenInfoCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.scansBetweenInfoCtrl.EditCtrl.TabIndex = 4;
            this.scansBetweenInfoCtrl.Location = new System.Drawing.Point(62, 122);
            this.scansBetweenInfoCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.scansBetweenInfoCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.scansBetweenInfoCtrl.Name = "scansBetweenInfoCtrl";
            this.scansBetweenInfoCtrl.ParamCtrlEnabled = true;
            this.scansBetweenInfoCtrl.ParamStatusLeft = 242;
            this.scansBetweenInfoCtrl.Size = new System.Drawing.Size(559, 24);
            this.scansBetweenInfoCtrl.TabIndex = 4;
            // 
            // patternWidthTolreanceCtrl
            // 
            this.patternWidthTolreanceCtrl.AutoSize = true;
            this.patternWidthTolreanceCtrl.BackColor = System.Drawing.Color.Transparent;
            this.patternWidthTolreanceCtrl.BindHelpToControl = true;
            this.patternWidthTolreanceCtrl.EditCtrl.AutoSize = true;
            this.patternWidthTolreanceCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.patternWidthTolreanceCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.patternWidthTolreanceCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.patternWidthTolreanceCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.patternWidthTolreanceCtrl.EditCtrl.TabIndex = 4;
            this.patternWidthTolreanceCtrl.Location = new System.Drawing.Point(62, 152);
            this.patternWidthTolreanceCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.patternWidthTolreanceCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.patternWidthTolreanceCtrl.Name = "patternWidthTolreanceCtrl";
            this.patternWidthTolreanceCtrl.ParamCtrlEnabled = true;
            this.patternWidthTolreanceCtrl.ParamStatusLeft = 242;
            this.patternWidthTolreanceCtrl.Size = new System.Drawing.Size(559, 24);
            this.patternWidthTolreanceCtrl.TabIndex = 5;
            // 
            // equalScansCtrl
            // 
            this.equalScansCtrl.AutoSize = true;
            this.equalScansCtrl.BackColor = System.Drawing.Color.Transparent;
            this.equalScansCtrl.BindHelpToControl = true;
            this.equalScansCtrl.EditCtrl.AutoSize = true;
            this.equalScansCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.equalScansCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.equalScansCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.equalScansCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.equalScansCtrl.EditCtrl.TabIndex = 4;
            this.equalScansCtrl.Location = new System.Drawing.Point(62, 182);
            this.equalScansCtrl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.equalScansCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.equalScansCtrl.Name = "equalScansCtrl";
            this.equalScansCtrl.ParamCtrlEnabled = true;
            this.equalScansCtrl.ParamStatusLeft = 242;
            this.equalScansCtrl.Size = new System.Drawing.Size(559, 24);
            this.equalScansCtrl.TabIndex = 6;
            // 
            // DecodePropertiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(560, 330);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.decodeProperteisGroupBox);
            this.Name = "DecodePropertiesCtrl";
            this.Size = new System.Drawing.Size(700, 330);
            this.decodeProperteisGroupBox.ResumeLayout(false);
            this.decodeProperteisGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quietZoneSizeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxElementRelationCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxInterCharGapCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansBetweenInfoCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternWidthTolreanceCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equalScansCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion code
    }
}
