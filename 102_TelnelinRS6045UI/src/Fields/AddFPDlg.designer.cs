using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.Interop;
using System.Drawing;
using Telnelin.FieldEditor;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.I18N;
using Telnelin.RS6045UI.Configuration;
using Telnelin.Parameter;
using Ixmerix.UIControlLibrary.Properties;

namespace Telnelin.RS6045UI.Fields
{
    partial class AddFPDlg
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFPDlg));
            m_cmbFPInst = new System.Windows.Forms.ComboBox();
            m_btnClose = new System.Windows.Forms.Button();
            m_lblNumber = new System.Windows.Forms.Label();
            m_btnAdd = new System.Windows.Forms.Button();
            m_lblKBank = new System.Windows.Forms.Label();
            m_gbProtFunc = new System.Windows.Forms.GroupBox();
            m_gbProtFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmbFPInst
            // 
            m_cmbFPInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_cmbFPInst.FormattingEnabled = true;
            resources.ApplyResources(m_cmbFPInst, "m_cmbFPInst");
            m_cmbFPInst.Name = "m_cmbFPInst";
            // 
            // m_btnClose
            // 
            resources.ApplyResources(m_btnClose, "m_btnClose");
            m_btnClose.Name = "m_btnClose";
            m_btnClose.UseVisualStyleBackColor = true;
            m_btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // m_lblNumber
            // 
            resources.ApplyResources(m_lblNumber, "m_lblNumber");
            m_lblNumber.Name = "m_lblNumber";
            // 
            // m_btnAdd
            // 
            resources.ApplyResources(m_btnAdd, "m_btnAdd");
            m_btnAdd.Name = "m_btnAdd";
            m_btnAdd.UseVisualStyleBackColor = true;
            m_btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // m_lblKBank
            // 
            resources.ApplyResources(m_lblKBank, "m_lblKBank");
            m_lblKBank.Name = "m_lblKBank";
            // 
            // m_gbProtFunc
            // 
            m_gbProtFunc.Controls.Add(m_cmbFPInst);
            m_gbProtFunc.Controls.Add(m_lblNumber);
            m_gbProtFunc.Controls.Add(m_lblKBank);
            resources.ApplyResources(m_gbProtFunc, "m_gbProtFunc");
            m_gbProtFunc.Name = "m_gbProtFunc";
            m_gbProtFunc.TabStop = false;
            // 
            // AddFPDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(m_btnClose);
            this.Controls.Add(m_btnAdd);
            this.Controls.Add(m_gbProtFunc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFPDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            m_gbProtFunc.ResumeLayout(false);
            m_gbProtFunc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBox m_cmbFPInst;
        private Button m_btnClose;
        private Label m_lblNumber;
        private Button m_btnAdd;
        private Label m_lblKBank;
        private GroupBox m_gbProtFunc;
    }
}
