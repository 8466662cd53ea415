namespace Telnelin.UIControlLibrary.Dialog
{
    partial class ValidateParameterMessageDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateParameterMessageDlg));
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_rtbMessageList = new System.Windows.Forms.RichTextBox();
            this.m_picBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_lblMessage
            // 
            resources.ApplyResources(this.m_lblMessage, "m_lblMessage");
            this.m_lblMessage.Name = "m_lblMessage";
            // 
            // m_rtbMessageList
            // 
            resources.ApplyResources(this.m_rtbMessageList, "m_rtbMessageList");
            this.m_rtbMessageList.Name = "m_rtbMessageList";
            this.m_rtbMessageList.ReadOnly = true;
            // 
            // m_picBox
            // 
            this.m_picBox.Image = global::Telnelin.UIControlLibrary.Properties.Resources.Error32;
            resources.ApplyResources(this.m_picBox, "m_picBox");
            this.m_picBox.Name = "m_picBox";
            this.m_picBox.TabStop = false;
            // 
            // ValidateParameterMessageDlg
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_picBox);
            this.Controls.Add(this.m_rtbMessageList);
            this.Controls.Add(this.m_lblMessage);
            this.Controls.Add(this.m_btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValidateParameterMessageDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.m_picBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Label m_lblMessage;
        private System.Windows.Forms.RichTextBox m_rtbMessageList;
        private System.Windows.Forms.PictureBox m_picBox;
    }
}
