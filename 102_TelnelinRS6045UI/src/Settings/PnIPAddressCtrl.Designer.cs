namespace Telnelin.RS6045UI.Settings
{
    partial class PnIPAddressCtrl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnIPAddressCtrl));
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbDCP = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_DCPLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_checkBoxDynamicIP = new System.Windows.Forms.CheckBox();
            this.m_gbLanSettings = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_LANSettingsLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblDns = new System.Windows.Forms.Label();
            this.m_lblGateway = new System.Windows.Forms.Label();
            this.m_lblSubnet = new System.Windows.Forms.Label();
            this.m_ipCtrlIpAddress = new Ixmerix.UIControlLibrary.IpControl.IpAddressControl();
            this.m_lblIpAddress = new System.Windows.Forms.Label();
            this.m_ipCtrlSubnet = new Ixmerix.UIControlLibrary.IpControl.IpAddressControl();
            this.m_ipCtrlGateway = new Ixmerix.UIControlLibrary.IpControl.IpAddressControl();
            this.m_ipCtrlDns = new Ixmerix.UIControlLibrary.IpControl.IpAddressControl();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_layout.SuspendLayout();
            this.m_gbDCP.SuspendLayout();
            this.m_DCPLayout.SuspendLayout();
            this.m_gbLanSettings.SuspendLayout();
            this.m_LANSettingsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbDCP, 0, 0);
            this.m_layout.Controls.Add(this.m_gbLanSettings, 0, 1);
            this.m_layout.Controls.Add(this.m_lblMessage, 0, 2);
            this.m_layout.Name = "m_layout";
            // 
            // m_gbDCP
            // 
            resources.ApplyResources(this.m_gbDCP, "m_gbDCP");
            this.m_gbDCP.Controls.Add(this.m_DCPLayout);
            this.m_gbDCP.Name = "m_gbDCP";
            // 
            // m_DCPLayout
            // 
            resources.ApplyResources(this.m_DCPLayout, "m_DCPLayout");
            this.m_DCPLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_DCPLayout.Controls.Add(this.m_checkBoxDynamicIP, 0, 0);
            this.m_DCPLayout.Name = "m_DCPLayout";
            // 
            // m_checkBoxDynamicIP
            // 
            resources.ApplyResources(this.m_checkBoxDynamicIP, "m_checkBoxDynamicIP");
            this.m_checkBoxDynamicIP.Name = "m_checkBoxDynamicIP";
            this.m_checkBoxDynamicIP.UseVisualStyleBackColor = true;
            // 
            // m_gbLanSettings
            // 
            resources.ApplyResources(this.m_gbLanSettings, "m_gbLanSettings");
            this.m_gbLanSettings.Controls.Add(this.m_LANSettingsLayout);
            this.m_gbLanSettings.Name = "m_gbLanSettings";
            // 
            // m_LANSettingsLayout
            // 
            resources.ApplyResources(this.m_LANSettingsLayout, "m_LANSettingsLayout");
            this.m_LANSettingsLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_LANSettingsLayout.Controls.Add(this.m_lblDns, 0, 3);
            this.m_LANSettingsLayout.Controls.Add(this.m_lblGateway, 0, 2);
            this.m_LANSettingsLayout.Controls.Add(this.m_lblSubnet, 0, 1);
            this.m_LANSettingsLayout.Controls.Add(this.m_ipCtrlIpAddress, 1, 0);
            this.m_LANSettingsLayout.Controls.Add(this.m_lblIpAddress, 0, 0);
            this.m_LANSettingsLayout.Controls.Add(this.m_ipCtrlSubnet, 1, 1);
            this.m_LANSettingsLayout.Controls.Add(this.m_ipCtrlGateway, 1, 2);
            this.m_LANSettingsLayout.Controls.Add(this.m_ipCtrlDns, 1, 3);
            this.m_LANSettingsLayout.Name = "m_LANSettingsLayout";
            // 
            // m_lblDns
            // 
            resources.ApplyResources(this.m_lblDns, "m_lblDns");
            this.m_lblDns.Name = "m_lblDns";
            // 
            // m_lblGateway
            // 
            resources.ApplyResources(this.m_lblGateway, "m_lblGateway");
            this.m_lblGateway.Name = "m_lblGateway";
            // 
            // m_lblSubnet
            // 
            resources.ApplyResources(this.m_lblSubnet, "m_lblSubnet");
            this.m_lblSubnet.Name = "m_lblSubnet";
            // 
            // m_ipCtrlIpAddress
            // 
            this.m_ipCtrlIpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipCtrlIpAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_ipCtrlIpAddress, "m_ipCtrlIpAddress");
            this.m_ipCtrlIpAddress.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipCtrlIpAddress.IpAddress")));
            this.m_ipCtrlIpAddress.Name = "m_ipCtrlIpAddress";
            this.m_ipCtrlIpAddress.ReadOnly = false;
            // 
            // m_lblIpAddress
            // 
            resources.ApplyResources(this.m_lblIpAddress, "m_lblIpAddress");
            this.m_lblIpAddress.Name = "m_lblIpAddress";
            // 
            // m_ipCtrlSubnet
            // 
            this.m_ipCtrlSubnet.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipCtrlSubnet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_ipCtrlSubnet, "m_ipCtrlSubnet");
            this.m_ipCtrlSubnet.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipCtrlSubnet.IpAddress")));
            this.m_ipCtrlSubnet.Name = "m_ipCtrlSubnet";
            this.m_ipCtrlSubnet.ReadOnly = false;
            // 
            // m_ipCtrlGateway
            // 
            this.m_ipCtrlGateway.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipCtrlGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_ipCtrlGateway, "m_ipCtrlGateway");
            this.m_ipCtrlGateway.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipCtrlGateway.IpAddress")));
            this.m_ipCtrlGateway.Name = "m_ipCtrlGateway";
            this.m_ipCtrlGateway.ReadOnly = false;
            // 
            // m_ipCtrlDns
            // 
            this.m_ipCtrlDns.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipCtrlDns.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_ipCtrlDns, "m_ipCtrlDns");
            this.m_ipCtrlDns.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipCtrlDns.IpAddress")));
            this.m_ipCtrlDns.Name = "m_ipCtrlDns";
            this.m_ipCtrlDns.ReadOnly = false;
            // 
            // m_lblMessage
            // 
            resources.ApplyResources(this.m_lblMessage, "m_lblMessage");
            this.m_lblMessage.Name = "m_lblMessage";
            // 
            // PnIPAddressCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "PnIPAddressCtrl";
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.m_gbDCP.ResumeLayout(false);
            this.m_gbDCP.PerformLayout();
            this.m_DCPLayout.ResumeLayout(false);
            this.m_DCPLayout.PerformLayout();
            this.m_gbLanSettings.ResumeLayout(false);
            this.m_gbLanSettings.PerformLayout();
            this.m_LANSettingsLayout.ResumeLayout(false);
            this.m_LANSettingsLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbDCP;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_DCPLayout;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbLanSettings;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_LANSettingsLayout;
        private Ixmerix.UIControlLibrary.IpControl.IpAddressControl m_ipCtrlIpAddress;
        private System.Windows.Forms.Label m_lblSubnet;
        private System.Windows.Forms.Label m_lblIpAddress;
        private Ixmerix.UIControlLibrary.IpControl.IpAddressControl m_ipCtrlSubnet;
        private Ixmerix.UIControlLibrary.IpControl.IpAddressControl m_ipCtrlGateway;
        private System.Windows.Forms.Label m_lblDns;
        private System.Windows.Forms.Label m_lblGateway;
        private Ixmerix.UIControlLibrary.IpControl.IpAddressControl m_ipCtrlDns;
        private System.Windows.Forms.CheckBox m_checkBoxDynamicIP;
        private System.Windows.Forms.Label m_lblMessage;
    }
}
