namespace Alrotra.DCR40UI.Configuration
{
    partial class RoiSettingsCtrl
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
            this.roiFieldGroupBox = new System.Windows.Forms.GroupBox();
            this.XOffsetCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.YOffsetCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.RoiWidthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.RoiHeightCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.roiFieldGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XOffsetCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOffsetCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiWidthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiHeightCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // roiFieldGroupBox
            // 
            this.roiFieldGroupBox.Controls.Add(this.XOffsetCtrl);
            this.roiFieldGroupBox.Controls.Add(this.YOffsetCtrl);
            this.roiFieldGroupBox.Controls.Add(this.RoiWidthCtrl);
            this.roiFieldGroupBox.Controls.Add(this.RoiHeightCtrl);
            this.roiFieldGroupBox.Location = new System.Drawing.Point(3, 3);
            this.roiFieldGroupBox.Name = "roiFieldGroupBox";
            this.roiFieldGroupBox.Size = new System.Drawing.Size(230, 119);
            this.roiFieldGroupBox.TabIndex = 6;
            this.roiFieldGroupBox.TabStop = false;
            this.roiFieldGroupBox.Text = "ROI Field";
            // 
            // XOffsetCtrl
            // 
            this.XOffsetCtrl.AutoSize = true;
            this.XOffsetCtrl.BackColor = System.Drawing.Color.Transparent;
            this.XOffsetCtrl.BindHelpToControl = true;
            this.XOffsetCtrl.EditCtrl.AutoSize = true;
            this.XOffsetCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.XOffsetCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.XOffsetCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.XOffsetCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.XOffsetCtrl.EditCtrl.TabIndex = 4;
            this.XOffsetCtrl.Location = new System.Drawing.Point(30, 16);
            this.XOffsetCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.XOffsetCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.XOffsetCtrl.Name = "XOffsetCtrl";
            this.XOffsetCtrl.ParamCtrlEnabled = true;
            this.XOffsetCtrl.ParamStatusLeft = 80;
            this.XOffsetCtrl.Size = new System.Drawing.Size(190, 24);
            this.XOffsetCtrl.TabIndex = 4;
            // 
            // YOffsetCtrl
            // 
            this.YOffsetCtrl.AutoSize = true;
            this.YOffsetCtrl.BackColor = System.Drawing.Color.Transparent;
            this.YOffsetCtrl.BindHelpToControl = true;
            this.YOffsetCtrl.EditCtrl.AutoSize = true;
            this.YOffsetCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.YOffsetCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.YOffsetCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.YOffsetCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.YOffsetCtrl.EditCtrl.TabIndex = 4;
            this.YOffsetCtrl.Location = new System.Drawing.Point(30, 40);
            this.YOffsetCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.YOffsetCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.YOffsetCtrl.Name = "YOffsetCtrl";
            this.YOffsetCtrl.ParamCtrlEnabled = true;
            this.YOffsetCtrl.ParamStatusLeft = 80;
            this.YOffsetCtrl.Size = new System.Drawing.Size(190, 24);
            this.YOffsetCtrl.TabIndex = 4;
            // 
            // RoiWidthCtrl
            // 
            this.RoiWidthCtrl.AutoSize = true;
            this.RoiWidthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.RoiWidthCtrl.BindHelpToControl = true;
            this.RoiWidthCtrl.EditCtrl.AutoSize = true;
            this.RoiWidthCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.RoiWidthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiWidthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.RoiWidthCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.RoiWidthCtrl.EditCtrl.TabIndex = 4;
            this.RoiWidthCtrl.Location = new System.Drawing.Point(30, 64);
            this.RoiWidthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiWidthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.RoiWidthCtrl.Name = "RoiWidthCtrl";
            this.RoiWidthCtrl.ParamCtrlEnabled = true;
            this.RoiWidthCtrl.ParamStatusLeft = 80;
            this.RoiWidthCtrl.Size = new System.Drawing.Size(190, 24);
            this.RoiWidthCtrl.TabIndex = 4;
            // 
            // RoiHeightCtrl
            // 
            this.RoiHeightCtrl.AutoSize = true;
            this.RoiHeightCtrl.BackColor = System.Drawing.Color.Transparent;
            this.RoiHeightCtrl.BindHelpToControl = true;
            this.RoiHeightCtrl.EditCtrl.AutoSize = true;
            this.RoiHeightCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.RoiHeightCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiHeightCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.RoiHeightCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.RoiHeightCtrl.EditCtrl.TabIndex = 4;
            this.RoiHeightCtrl.Location = new System.Drawing.Point(30, 88);
            this.RoiHeightCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiHeightCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.RoiHeightCtrl.Name = "RoiHeightCtrl";
            this.RoiHeightCtrl.ParamCtrlEnabled = true;
            this.RoiHeightCtrl.ParamStatusLeft = 80;
            this.RoiHeightCtrl.Size = new System.Drawing.Size(190, 24);
            this.RoiHeightCtrl.TabIndex = 4;
            // 
            // RoiSettingsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.roiFieldGroupBox);
            this.Name = "RoiSettingsCtrl";
            this.Size = new System.Drawing.Size(236, 127);
            this.roiFieldGroupBox.ResumeLayout(false);
            this.roiFieldGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XOffsetCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOffsetCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiWidthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiHeightCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox roiFieldGroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl XOffsetCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl YOffsetCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl RoiWidthCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl RoiHeightCtrl;
    }
}
