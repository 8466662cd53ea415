namespace Telnelin.UIControlLibrary.Dialog
{
    partial class AskForInputDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskForInputDlg));
            this.m_lblInput = new System.Windows.Forms.Label();
            this.m_tbInput = new System.Windows.Forms.TextBox();
            this.m_lblDivider = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_tbExplanation = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_lblInput
            // 
            resources.ApplyResources(this.m_lblInput, "m_lblInput");
            this.m_lblInput.Name = "m_lblInput";
            // 
            // m_tbInput
            // 
            resources.ApplyResources(this.m_tbInput, "m_tbInput");
            this.m_tbInput.Name = "m_tbInput";
            // 
            // m_lblDivider
            // 
            resources.ApplyResources(this.m_lblDivider, "m_lblDivider");
            this.m_lblDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblDivider.Name = "m_lblDivider";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_tbExplanation
            // 
            resources.ApplyResources(this.m_tbExplanation, "m_tbExplanation");
            this.m_tbExplanation.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_tbExplanation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbExplanation.Name = "m_tbExplanation";
            this.m_tbExplanation.ReadOnly = true;
            // 
            // AskForInputDlg
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_tbExplanation);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_lblDivider);
            this.Controls.Add(this.m_tbInput);
            this.Controls.Add(this.m_lblInput);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskForInputDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_lblInput;
        private System.Windows.Forms.TextBox m_tbInput;
        private System.Windows.Forms.Label m_lblDivider;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.TextBox m_tbExplanation;
    }
}
