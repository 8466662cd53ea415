namespace Alrotra.PlutoUI.Fields
{
    partial class AddFRDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox m_cmbFRInst;
        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.Label m_lblNumber;
        private System.Windows.Forms.Button m_btnAdd;
        private System.Windows.Forms.GroupBox m_gbProtFunc;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFRDlg));
            this.m_cmbFRInst = new System.Windows.Forms.ComboBox();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_lblNumber = new System.Windows.Forms.Label();
            this.m_btnAdd = new System.Windows.Forms.Button();
            this.m_gbProtFunc = new System.Windows.Forms.GroupBox();
            this.m_gbProtFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmbFRInst
            // 
            this.m_cmbFRInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbFRInst.FormattingEnabled = true;
            resources.ApplyResources(this.m_cmbFRInst, "m_cmbFRInst");
            this.m_cmbFRInst.Name = "m_cmbFRInst";
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // m_lblNumber
            // 
            resources.ApplyResources(this.m_lblNumber, "m_lblNumber");
            this.m_lblNumber.Name = "m_lblNumber";
            // 
            // m_btnAdd
            // 
            resources.ApplyResources(this.m_btnAdd, "m_btnAdd");
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // m_gbProtFunc
            // 
            this.m_gbProtFunc.Controls.Add(this.m_cmbFRInst);
            this.m_gbProtFunc.Controls.Add(this.m_lblNumber);
            resources.ApplyResources(this.m_gbProtFunc, "m_gbProtFunc");
            this.m_gbProtFunc.Name = "m_gbProtFunc";
            this.m_gbProtFunc.TabStop = false;
            // 
            // AddFRDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_btnAdd);
            this.Controls.Add(this.m_gbProtFunc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFRDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.m_gbProtFunc.ResumeLayout(false);
            this.m_gbProtFunc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
