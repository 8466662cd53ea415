using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telnelin.DeviceDiscovery
{
  partial class TopologyScanOptionsDlg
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopologyScanOptionsDlg));
      this.btnOK = new System.Windows.Forms.Button();
      this.m_btnCancel = new System.Windows.Forms.Button();
      this.m_discoveryOptions = new DiscoveryOptionsCtrl();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.OK_Click);
      // 
      // m_btnCancel
      // 
      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // m_discoveryOptions
      // 
      resources.ApplyResources(this.m_discoveryOptions, "m_discoveryOptions");
      this.m_discoveryOptions.LeStdBusInfo = null;
      this.m_discoveryOptions.Name = "m_discoveryOptions";
      this.m_discoveryOptions.SubDeviceTypes = null;
      // 
      // TopologyScanOptionsDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.m_btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.m_discoveryOptions);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TopologyScanOptionsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Button btnOK;
    private DiscoveryOptionsCtrl m_discoveryOptions;
    private Button m_btnCancel;
  }
}
