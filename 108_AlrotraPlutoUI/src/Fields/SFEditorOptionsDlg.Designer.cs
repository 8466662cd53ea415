namespace Alrotra.PlutoUI.Fields
{
    partial class SFEditorOptionsDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFEditorOptionsDlg));
            this.m_gbPresentation = new System.Windows.Forms.GroupBox();
            this.m_chkInch = new System.Windows.Forms.CheckBox();
            this.m_chkPolar = new System.Windows.Forms.CheckBox();
            this.m_gbOrientation = new System.Windows.Forms.GroupBox();
            this.m_rbCornerLeftFront = new System.Windows.Forms.RadioButton();
            this.m_rbCornerRightFront = new System.Windows.Forms.RadioButton();
            this.m_rbCornerLeftBack = new System.Windows.Forms.RadioButton();
            this.m_rbCornerRightBack = new System.Windows.Forms.RadioButton();
            this.m_rbLeft = new System.Windows.Forms.RadioButton();
            this.m_rbRight = new System.Windows.Forms.RadioButton();
            this.m_rbBottom = new System.Windows.Forms.RadioButton();
            this.m_rbTop = new System.Windows.Forms.RadioButton();
            this.m_gbEditorBehavior = new System.Windows.Forms.GroupBox();
            this.m_chk180Degree = new System.Windows.Forms.CheckBox();
            this.m_chkPropZoom = new System.Windows.Forms.CheckBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_gbMountingOrientation = new System.Windows.Forms.GroupBox();
            this.m_rbUpsideDown = new System.Windows.Forms.RadioButton();
            this.m_rbStandard = new System.Windows.Forms.RadioButton();
            this.m_gbPresentation.SuspendLayout();
            this.m_gbOrientation.SuspendLayout();
            this.m_gbEditorBehavior.SuspendLayout();
            this.m_gbMountingOrientation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbPresentation
            // 
            this.m_gbPresentation.Controls.Add(this.m_chkInch);
            this.m_gbPresentation.Controls.Add(this.m_chkPolar);
            resources.ApplyResources(this.m_gbPresentation, "m_gbPresentation");
            this.m_gbPresentation.Name = "m_gbPresentation";
            this.m_gbPresentation.TabStop = false;
            // 
            // m_chkInch
            // 
            resources.ApplyResources(this.m_chkInch, "m_chkInch");
            this.m_chkInch.Name = "m_chkInch";
            this.m_chkInch.UseVisualStyleBackColor = true;
            // 
            // m_chkPolar
            // 
            resources.ApplyResources(this.m_chkPolar, "m_chkPolar");
            this.m_chkPolar.Name = "m_chkPolar";
            this.m_chkPolar.UseVisualStyleBackColor = true;
            // 
            // m_gbOrientation
            // 
            this.m_gbOrientation.Controls.Add(this.m_rbCornerLeftFront);
            this.m_gbOrientation.Controls.Add(this.m_rbCornerRightFront);
            this.m_gbOrientation.Controls.Add(this.m_rbCornerLeftBack);
            this.m_gbOrientation.Controls.Add(this.m_rbCornerRightBack);
            this.m_gbOrientation.Controls.Add(this.m_rbLeft);
            this.m_gbOrientation.Controls.Add(this.m_rbRight);
            this.m_gbOrientation.Controls.Add(this.m_rbBottom);
            this.m_gbOrientation.Controls.Add(this.m_rbTop);
            resources.ApplyResources(this.m_gbOrientation, "m_gbOrientation");
            this.m_gbOrientation.Name = "m_gbOrientation";
            this.m_gbOrientation.TabStop = false;
            // 
            // m_rbCornerLeftFront
            // 
            resources.ApplyResources(this.m_rbCornerLeftFront, "m_rbCornerLeftFront");
            this.m_rbCornerLeftFront.Name = "m_rbCornerLeftFront";
            this.m_rbCornerLeftFront.Tag = "";
            this.m_rbCornerLeftFront.UseVisualStyleBackColor = true;
            // 
            // m_rbCornerRightFront
            // 
            resources.ApplyResources(this.m_rbCornerRightFront, "m_rbCornerRightFront");
            this.m_rbCornerRightFront.Name = "m_rbCornerRightFront";
            this.m_rbCornerRightFront.Tag = "";
            this.m_rbCornerRightFront.UseVisualStyleBackColor = true;
            // 
            // m_rbCornerLeftBack
            // 
            resources.ApplyResources(this.m_rbCornerLeftBack, "m_rbCornerLeftBack");
            this.m_rbCornerLeftBack.Name = "m_rbCornerLeftBack";
            this.m_rbCornerLeftBack.Tag = "";
            this.m_rbCornerLeftBack.UseVisualStyleBackColor = true;
            // 
            // m_rbCornerRightBack
            // 
            resources.ApplyResources(this.m_rbCornerRightBack, "m_rbCornerRightBack");
            this.m_rbCornerRightBack.Name = "m_rbCornerRightBack";
            this.m_rbCornerRightBack.Tag = "";
            this.m_rbCornerRightBack.UseVisualStyleBackColor = true;
            // 
            // m_rbLeft
            // 
            resources.ApplyResources(this.m_rbLeft, "m_rbLeft");
            this.m_rbLeft.Name = "m_rbLeft";
            this.m_rbLeft.Tag = "";
            this.m_rbLeft.UseVisualStyleBackColor = true;
            // 
            // m_rbRight
            // 
            resources.ApplyResources(this.m_rbRight, "m_rbRight");
            this.m_rbRight.Name = "m_rbRight";
            this.m_rbRight.Tag = "";
            this.m_rbRight.UseVisualStyleBackColor = true;
            // 
            // m_rbBottom
            // 
            resources.ApplyResources(this.m_rbBottom, "m_rbBottom");
            this.m_rbBottom.Name = "m_rbBottom";
            this.m_rbBottom.Tag = "";
            this.m_rbBottom.UseVisualStyleBackColor = true;
            // 
            // m_rbTop
            // 
            resources.ApplyResources(this.m_rbTop, "m_rbTop");
            this.m_rbTop.Checked = true;
            this.m_rbTop.Name = "m_rbTop";
            this.m_rbTop.TabStop = true;
            this.m_rbTop.Tag = "";
            this.m_rbTop.UseVisualStyleBackColor = true;
            // 
            // m_gbEditorBehavior
            // 
            this.m_gbEditorBehavior.Controls.Add(this.m_chk180Degree);
            this.m_gbEditorBehavior.Controls.Add(this.m_chkPropZoom);
            resources.ApplyResources(this.m_gbEditorBehavior, "m_gbEditorBehavior");
            this.m_gbEditorBehavior.Name = "m_gbEditorBehavior";
            this.m_gbEditorBehavior.TabStop = false;
            // 
            // m_chk180Degree
            // 
            resources.ApplyResources(this.m_chk180Degree, "m_chk180Degree");
            this.m_chk180Degree.Name = "m_chk180Degree";
            this.m_chk180Degree.UseVisualStyleBackColor = true;
            // 
            // m_chkPropZoom
            // 
            resources.ApplyResources(this.m_chkPropZoom, "m_chkPropZoom");
            this.m_chkPropZoom.Checked = true;
            this.m_chkPropZoom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkPropZoom.Name = "m_chkPropZoom";
            this.m_chkPropZoom.UseVisualStyleBackColor = true;
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_gbMountingOrientation
            // 
            this.m_gbMountingOrientation.Controls.Add(this.m_rbUpsideDown);
            this.m_gbMountingOrientation.Controls.Add(this.m_rbStandard);
            resources.ApplyResources(this.m_gbMountingOrientation, "m_gbMountingOrientation");
            this.m_gbMountingOrientation.Name = "m_gbMountingOrientation";
            this.m_gbMountingOrientation.TabStop = false;
            // 
            // m_rbUpsideDown
            // 
            resources.ApplyResources(this.m_rbUpsideDown, "m_rbUpsideDown");
            this.m_rbUpsideDown.Name = "m_rbUpsideDown";
            this.m_rbUpsideDown.Tag = "";
            this.m_rbUpsideDown.UseVisualStyleBackColor = true;
            // 
            // m_rbStandard
            // 
            resources.ApplyResources(this.m_rbStandard, "m_rbStandard");
            this.m_rbStandard.Checked = true;
            this.m_rbStandard.Name = "m_rbStandard";
            this.m_rbStandard.TabStop = true;
            this.m_rbStandard.Tag = "";
            this.m_rbStandard.UseVisualStyleBackColor = true;
            // 
            // SFEditorOptionsDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbMountingOrientation);
            this.Controls.Add(this.m_gbEditorBehavior);
            this.Controls.Add(this.m_gbPresentation);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_gbOrientation);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SFEditorOptionsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.m_gbPresentation.ResumeLayout(false);
            this.m_gbPresentation.PerformLayout();
            this.m_gbOrientation.ResumeLayout(false);
            this.m_gbOrientation.PerformLayout();
            this.m_gbEditorBehavior.ResumeLayout(false);
            this.m_gbEditorBehavior.PerformLayout();
            this.m_gbMountingOrientation.ResumeLayout(false);
            this.m_gbMountingOrientation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.GroupBox m_gbOrientation;
        private System.Windows.Forms.RadioButton m_rbLeft;
        private System.Windows.Forms.RadioButton m_rbRight;
        private System.Windows.Forms.RadioButton m_rbBottom;
        private System.Windows.Forms.RadioButton m_rbTop;
        private System.Windows.Forms.GroupBox m_gbPresentation;
        private System.Windows.Forms.CheckBox m_chkInch;
        private System.Windows.Forms.CheckBox m_chkPolar;
        private System.Windows.Forms.GroupBox m_gbEditorBehavior;
        private System.Windows.Forms.CheckBox m_chkPropZoom;
        private System.Windows.Forms.CheckBox m_chk180Degree;
        private System.Windows.Forms.GroupBox m_gbMountingOrientation;
        private System.Windows.Forms.RadioButton m_rbUpsideDown;
        private System.Windows.Forms.RadioButton m_rbStandard;
        private System.Windows.Forms.RadioButton m_rbCornerLeftFront;
        private System.Windows.Forms.RadioButton m_rbCornerRightFront;
        private System.Windows.Forms.RadioButton m_rbCornerLeftBack;
        private System.Windows.Forms.RadioButton m_rbCornerRightBack;
    }
}
