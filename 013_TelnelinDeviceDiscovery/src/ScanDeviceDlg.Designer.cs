using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telnelin.DeviceDiscovery
{
  partial class ScanDeviceDlg
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanDeviceDlg));
      this.btnClose = new System.Windows.Forms.Button();
      this.btnAccept = new System.Windows.Forms.Button();
      this.m_scanDeviceCtrl = new Telnelin.DeviceDiscovery.ScanDeviceCtrl();
      this.SuspendLayout();
      // 
      // btnClose
      // 
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Name = "btnClose";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      // 
      // btnAccept
      // 
      resources.ApplyResources(this.btnAccept, "btnAccept");
      this.btnAccept.Name = "btnAccept";
      this.btnAccept.UseVisualStyleBackColor = true;
      this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
      // 
      // m_scanDeviceCtrl
      // 
      resources.ApplyResources(this.m_scanDeviceCtrl, "m_scanDeviceCtrl");
      this.m_scanDeviceCtrl.LeStdBusInfo = null;
      this.m_scanDeviceCtrl.Name = "m_scanDeviceCtrl";
      // 
      // ScanDeviceDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_scanDeviceCtrl);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnAccept);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ScanDeviceDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanDeviceDlg_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Button btnClose;
    private Button btnAccept;
    private ScanDeviceCtrl m_scanDeviceCtrl;
  }
}
