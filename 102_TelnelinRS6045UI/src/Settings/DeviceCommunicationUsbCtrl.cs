/*
 * A WinForms settings panel that shows a device's IP settings (DHCP or fixed address, subnet mask,
 * gateway) and its USB MAC address. UpdateValues reads the IP source parameter, sets the DHCP
 * checkbox from it, and reloads the three IP fields. Those fields are enabled and validated only
 * when the source is "fixIPAddress". Parameter_ValueChanged routes each edited parameter by its ID
 * to the matching re-check, and toggling the checkbox writes "DHCP" or "fixIPAddress" back to the
 * parameter. Validation results live in each control's ParamStatus as invalid-modified messages,
 * which later checks read and extend.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telnelin.RS6045UI;
using Ixmerix.UIControlLibrary;
using System.Net;
using Telnelin.Common;
using Telnelin.Common.Utils;
using Alrotra.RS.Common.ModelDesc;
using Telnelin.Services;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.Telegrams.RS.Common;
using Telnelin.Parameter;
using Ixmerix.UIControlLibrary.IpControl;

namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// This class implements the child container of an ICommunicationCtrl control which shows all 
    /// parameters concerning the USB.
    /// </summary>
    public partial class DeviceCommunicationUsbCtrl : DeviceCommunicationTemplateCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private LeGroupBox m_gbLanSettings;
        private LeGroupBox m_gbDHCP;
        private LeGroupBox m_gbDeviceInformation;
        private System.Windows.Forms.Label m_lblMacAddress;
        private ReadOnlyTextBox m_txtMacAddress;
        private CheckParamCtrl m_chkDHCPActive;
        private IpParamCtrl m_ipAddress;
        private IpParamCtrl m_ipGateway;
        private IpParamCtrl m_ipSubnet;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_DHCPLayout;
        private GroupBoxLayout m_LANSettingsLayout;
        private GroupBoxLayout m_devInfoLayout;

        /// <summary>
        /// The bus info service is resolved only when a lookup was passed in. Controls are created
        /// before binding and language are applied, so both steps find the fields filled.
        /// </summary>
        public DeviceCommunicationUsbCtrl(Lookup lookup): base(lookup)
        {
            if (m_lookup != null)
                m_busInfoService = m_lookup.LookFor<ILeStdBusInfoService>();

            InitializeComponent();

            InitializeBinding();

            // apply language
            if (m_cultureSwitcher != null)
                m_cultureSwitcher.ApplyLanguage(this);
        }

        private void IPAddress_Leave(object sender, EventArgs e)
        {
            if (!m_ipAddress.EditCtrl.IpAddress.Equals(IPAddress.Any))
            {
                if (m_ipSubnet.EditCtrl.IpAddress.Equals(IPAddress.Any))
                {
                    m_ipSubnet.EditCtrl.IpAddress = SubnetMask.GetDefaultMaskByAddress(m_ipAddress.EditCtrl.IpAddress);
                }
            }
        }

        /// <summary>
        /// Updates the value of the chkDHCPActive checkbox.
        /// </summary>
        /// <param name="param">The IP source parameter of the device</param>
        private void UpdateChkDHCPActive(IParameter param)
        {
            // A missing or inactive parameter unchecks the box. The match against "DHCP" is exact
            // and case-sensitive, so any other source value counts as not DHCP.
            if (param != null && param.Active && param.Data.StringValue.Equals("DHCP"))
                m_chkDHCPActive.CheckBox.Checked = true;
            else
                m_chkDHCPActive.CheckBox.Checked = false;
        }

        /// <summary>
        /// Reloads all three fields through the comm service and clears their invalid markers
        /// first, so no error stays behind once the fields are disabled. Only the "fixIPAddress"
        /// source re-validates them and shows their status.
        /// </summary>
        private void UpdateStaticIPFields(IParameter ipSource)
        {
            m_commService.EditCtrlSetValue(m_ipAddress);
            m_ipAddress.ParamStatus.InvalidModified = false;

            m_commService.EditCtrlSetValue(m_ipSubnet);
            m_ipSubnet.ParamStatus.InvalidModified = false;

            m_commService.EditCtrlSetValue(m_ipGateway);
            m_ipGateway.ParamStatus.InvalidModified = false;

            bool enabled = false;
            if (ipSource != null && ipSource.Active && ipSource.Data.StringValue.Equals("fixIPAddress"))
            {
                enabled = true;
                CheckAddressAndSubnetMask();
                CheckDefaultGateway(m_ipGateway);
            }

            m_ipAddress.ParamCtrlEnabled = enabled;
            m_ipAddress.ParamStatus.Visible = enabled;
            m_ipSubnet.ParamCtrlEnabled = enabled;
            m_ipSubnet.ParamStatus.Visible = enabled;
            m_ipGateway.ParamCtrlEnabled = enabled;
            m_ipGateway.ParamStatus.Visible = enabled;
        }

        /// <summary>
        /// Updates the DHCP checkbox, the static IP fields and the MAC address.
        /// </summary>
        protected override void UpdateValues()
        {
            // The checkbox's Id identifies the IP source parameter, which drives both the checkbox
            // and the enabled state of the static fields.
            IParameter ipSource = m_commService.GetParameterById(m_chkDHCPActive.Id);

            // ChkDHCPActive parameter
            UpdateChkDHCPActive(ipSource);

            // ip parameter
            UpdateStaticIPFields(ipSource);

            // mac address
            Alrotra.Telegrams.RS.Common.CIdentParams identParams = OnlineIdentParams;
            // Shows an empty MAC when no online identification data is available.
            m_txtMacAddress.Text = identParams != null ? identParams.UsbMac : String.Empty;
        }

        private void CheckIPAddress(IpParamCtrl ipParamCtrl)
        {
            String errMsg = IPAddressValidator.CheckAddress(ipParamCtrl.EditCtrl.IpAddress, m_cultureSwitcher.Language);

            // A null or empty message means the address passed. Otherwise the message is stored,
            // localized, on the control.
            if (String.IsNullOrEmpty(errMsg))
                ipParamCtrl.ParamStatus.InvalidModified = false;
            else
                ipParamCtrl.ParamStatus.SetInvalidModified(errMsg, m_cultureSwitcher.Language);
        }

        private void CheckSubnetMask(IpParamCtrl ipParamCtrl)
        {
            String errMsg = IPAddressValidator.CheckSubnetMask(ipParamCtrl.EditCtrl.IpAddress, m_cultureSwitcher.Language);

            if (String.IsNullOrEmpty(errMsg))
                ipParamCtrl.ParamStatus.InvalidModified = false;
            else
                ipParamCtrl.ParamStatus.SetInvalidModified(errMsg, m_cultureSwitcher.Language);
        }

        /// <summary>
        /// Unlike CheckIPAddress, a NotPossibleInUse result is accepted for the gateway even though
        /// the validator returned a message.
        /// </summary>
        private void CheckDefaultGateway(IpParamCtrl ipParamCtrl)
        {
            IPAddressExtensions.eResult result;
            String errMsg = IPAddressValidator.CheckAddress(ipParamCtrl.EditCtrl.IpAddress, m_cultureSwitcher.Language, out result);

            if (String.IsNullOrEmpty(errMsg) || result == IPAddressExtensions.eResult.NotPossibleInUse)
                ipParamCtrl.ParamStatus.InvalidModified = false;
            else
                ipParamCtrl.ParamStatus.SetInvalidModified(errMsg, m_cultureSwitcher.Language);
        }

        /// <summary>
        /// Only ever adds errors and never clears them. A DifferentSubnet result is reported on the
        /// mask and the other listed results on the address. Any other result with a message is
        /// ignored. The InvalidModified guards keep an error already set by the individual checks
        /// rather than replacing it.
        /// </summary>
        private void CheckAddressAgainstSubnetMask(IpParamCtrl ipAddress, IpParamCtrl subnetMask)
        {
            SubnetMask.eCompareResult resIP;
            string errMsg = IPAddressValidator.CheckAddressAgainstSubnetMask(ipAddress.EditCtrl.IpAddress, subnetMask.EditCtrl.IpAddress, m_cultureSwitcher.Language, out resIP);

            if (!String.IsNullOrEmpty(errMsg))
            {
                if (resIP == SubnetMask.eCompareResult.DifferentSubnet)
                {
                    if (!subnetMask.ParamStatus.InvalidModified)
                        subnetMask.ParamStatus.SetInvalidModified(errMsg, m_cultureSwitcher.Language);
                }
                else if ((resIP == SubnetMask.eCompareResult.IsNetworkAddress
                          || resIP == SubnetMask.eCompareResult.IsBroadcastAddress
                          || resIP == SubnetMask.eCompareResult.NotPossibleInUse
                          || resIP == SubnetMask.eCompareResult.CanNotCompare) && !ipAddress.ParamStatus.InvalidModified)
                {
                    ipAddress.ParamStatus.SetInvalidModified(errMsg, m_cultureSwitcher.Language);
                }
            }
        }

        /// <summary>
        /// The order matters. The single-field checks reset or set each flag first, and the
        /// cross-check then only adds errors where none exist. Reversed, CheckIPAddress could clear
        /// the cross-check's error.
        /// </summary>
        private void CheckAddressAndSubnetMask()
        {
            CheckIPAddress(m_ipAddress);
            CheckSubnetMask(m_ipSubnet);
            CheckAddressAgainstSubnetMask(m_ipAddress, m_ipSubnet);
        }

        /// <summary>
        /// Resets all modified flags if the device doesn't have any modifed value in it's database. 
        /// </summary>
        protected override void ResetAllModifedParamStates()
        {
            // While the comm service still holds unsaved changes, the modified markers are kept.
            if (!m_commService.IsDirty)
            {
                m_chkDHCPActive.ParamStatus.Modified = false;
                m_ipAddress.ParamStatus.Modified = false;
                m_ipSubnet.ParamStatus.Modified = false;
                m_ipGateway.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// The base handling runs first, then dispatch is on the parameter's ID string. IDs not
        /// listed get only the base handling.
        /// </summary>
        protected override void Parameter_ValueChanged(IParameter param)
        {
            base.Parameter_ValueChanged(param);

            String paramId = param.ID.Item;

            if (paramId.Equals("IPSource"))
            {
                m_chkDHCPActive.ParamStatus.Modified = true;
                // The IP source is fetched again by the checkbox Id, and the field refresh also
                // clears the fields' invalid markers.
                param = m_commService.GetParameterById(m_chkDHCPActive.Id);
                UpdateChkDHCPActive(param);
                UpdateStaticIPFields(param);
            }
            else if (paramId.Equals("IPAddress"))
            {
                m_ipAddress.ParamStatus.Modified = true;
                // Address and mask edits both re-run the full pair check, because either one
                // changes the cross-check result.
                CheckAddressAndSubnetMask();
            }
            else if (paramId.Equals("IPSubnetMask"))
            {
                m_ipSubnet.ParamStatus.Modified = true;
                CheckAddressAndSubnetMask();
            }
            else if (paramId.Equals("IPGateWayAdr"))
            {
                m_ipGateway.ParamStatus.Modified = true;
                CheckDefaultGateway(m_ipGateway);
            }
        }

        private void DHCPActive_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the checkbox state back only to an existing, active parameter. Otherwise the
            // click has no effect on the data.
            IParameter param = m_commService.GetParameterById(m_chkDHCPActive.Id);
            if (param != null && param.Active)
            {
                if (m_chkDHCPActive.CheckBox.Checked)
                    param.Data.StringValue = "DHCP";
                else
                    param.Data.StringValue = "fixIPAddress";
            }
        }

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

        /// <summary>
        /// Layout is suspended on every container while the controls are created, localized from
        /// resources and nested, then resumed in the same order. The IP controls fill rows 0 to 2
        /// of the LAN layout. The main layout holds DHCP in row 0, LAN settings in row 1 and device
        /// info in row 2, whatever the order they are added in.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceCommunicationUsbCtrl));
            this.m_gbLanSettings = new LeGroupBox();
            this.m_LANSettingsLayout = new GroupBoxLayout();
            this.m_ipAddress = new IpParamCtrl();
            this.m_ipSubnet = new IpParamCtrl();
            this.m_ipGateway = new IpParamCtrl();
            this.m_gbDHCP = new LeGroupBox();
            this.m_DHCPLayout = new GroupBoxLayout();
            this.m_chkDHCPActive = new CheckParamCtrl();
            this.m_gbDeviceInformation = new LeGroupBox();
            this.m_devInfoLayout = new GroupBoxLayout();
            this.m_lblMacAddress = new System.Windows.Forms.Label();
            this.m_txtMacAddress = new ReadOnlyTextBox();
            this.m_layout = new AppContentLayout();
            this.m_gbLanSettings.SuspendLayout();
            this.m_LANSettingsLayout.SuspendLayout();
            this.m_gbDHCP.SuspendLayout();
            this.m_DHCPLayout.SuspendLayout();
            this.m_gbDeviceInformation.SuspendLayout();
            this.m_devInfoLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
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
            this.m_LANSettingsLayout.Controls.Add(this.m_ipAddress, 0, 0);
            this.m_LANSettingsLayout.Controls.Add(this.m_ipSubnet, 0, 1);
            this.m_LANSettingsLayout.Controls.Add(this.m_ipGateway, 0, 2);
            this.m_LANSettingsLayout.Name = "m_LANSettingsLayout";
            // 
            // m_ipAddress
            // 
            resources.ApplyResources(this.m_ipAddress, "m_ipAddress");
            this.m_ipAddress.BackColor = System.Drawing.Color.Transparent;
            this.m_ipAddress.BindHelpToControl = true;
            this.m_ipAddress.EditCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddress.EditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddress.EditCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipAddress.EditCtrl.IpAddress")));
            this.m_ipAddress.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ipAddress.EditCtrl.Location")));
            this.m_ipAddress.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_ipAddress.EditCtrl.Margin")));
            this.m_ipAddress.EditCtrl.MinimumSize = ((System.Drawing.Size)(resources.GetObject("m_ipAddress.EditCtrl.MinimumSize")));
            this.m_ipAddress.EditCtrl.Name = "m_ipAddressCtrl";
            this.m_ipAddress.EditCtrl.ReadOnly = false;
            this.m_ipAddress.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ipAddress.EditCtrl.Size")));
            this.m_ipAddress.EditCtrl.TabIndex = ((int)(resources.GetObject("m_ipAddress.EditCtrl.TabIndex")));
            this.m_ipAddress.EditCtrl.Text = resources.GetString("m_ipAddress.EditCtrl.Text");
            this.m_ipAddress.Name = "m_ipAddress";
            this.m_ipAddress.ParamCtrlEnabled = true;
            this.m_ipAddress.ParamStatusLeft = 250;
            // 
            // m_ipSubnet
            // 
            resources.ApplyResources(this.m_ipSubnet, "m_ipSubnet");
            this.m_ipSubnet.BackColor = System.Drawing.Color.Transparent;
            this.m_ipSubnet.BindHelpToControl = true;
            this.m_ipSubnet.EditCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipSubnet.EditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipSubnet.EditCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipSubnet.EditCtrl.IpAddress")));
            this.m_ipSubnet.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ipSubnet.EditCtrl.Location")));
            this.m_ipSubnet.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_ipSubnet.EditCtrl.Margin")));
            this.m_ipSubnet.EditCtrl.MinimumSize = ((System.Drawing.Size)(resources.GetObject("m_ipSubnet.EditCtrl.MinimumSize")));
            this.m_ipSubnet.EditCtrl.Name = "m_ipAddressCtrl";
            this.m_ipSubnet.EditCtrl.ReadOnly = false;
            this.m_ipSubnet.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ipSubnet.EditCtrl.Size")));
            this.m_ipSubnet.EditCtrl.TabIndex = ((int)(resources.GetObject("m_ipSubnet.EditCtrl.TabIndex")));
            this.m_ipSubnet.EditCtrl.Text = resources.GetString("m_ipSubnet.EditCtrl.Text");
            this.m_ipSubnet.Name = "m_ipSubnet";
            this.m_ipSubnet.ParamCtrlEnabled = true;
            this.m_ipSubnet.ParamStatusLeft = 250;
            // 
            // m_ipGateway
            // 
            resources.ApplyResources(this.m_ipGateway, "m_ipGateway");
            this.m_ipGateway.BackColor = System.Drawing.Color.Transparent;
            this.m_ipGateway.BindHelpToControl = true;
            this.m_ipGateway.EditCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipGateway.EditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipGateway.EditCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipGateway.EditCtrl.IpAddress")));
            this.m_ipGateway.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ipGateway.EditCtrl.Location")));
            this.m_ipGateway.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_ipGateway.EditCtrl.Margin")));
            this.m_ipGateway.EditCtrl.MinimumSize = ((System.Drawing.Size)(resources.GetObject("m_ipGateway.EditCtrl.MinimumSize")));
            this.m_ipGateway.EditCtrl.Name = "m_ipAddressCtrl";
            this.m_ipGateway.EditCtrl.ReadOnly = false;
            this.m_ipGateway.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ipGateway.EditCtrl.Size")));
            this.m_ipGateway.EditCtrl.TabIndex = ((int)(resources.GetObject("m_ipGateway.EditCtrl.TabIndex")));
            this.m_ipGateway.EditCtrl.Text = resources.GetString("m_ipGateway.EditCtrl.Text");
            this.m_ipGateway.Name = "m_ipGateway";
            this.m_ipGateway.ParamCtrlEnabled = true;
            this.m_ipGateway.ParamStatusLeft = 250;
            // 
            // m_gbDHCP
            // 
            resources.ApplyResources(this.m_gbDHCP, "m_gbDHCP");
            this.m_gbDHCP.Controls.Add(this.m_DHCPLayout);
            this.m_gbDHCP.Name = "m_gbDHCP";
            // 
            // m_DHCPLayout
            // 
            resources.ApplyResources(this.m_DHCPLayout, "m_DHCPLayout");
            this.m_DHCPLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_DHCPLayout.Controls.Add(this.m_chkDHCPActive, 0, 0);
            this.m_DHCPLayout.Name = "m_DHCPLayout";
            // 
            // m_chkDHCPActive
            // 
            resources.ApplyResources(this.m_chkDHCPActive, "m_chkDHCPActive");
            this.m_chkDHCPActive.BackColor = System.Drawing.Color.Transparent;
            this.m_chkDHCPActive.Name = "m_chkDHCPActive";
            // 
            // m_gbDeviceInformation
            // 
            resources.ApplyResources(this.m_gbDeviceInformation, "m_gbDeviceInformation");
            this.m_gbDeviceInformation.Controls.Add(this.m_devInfoLayout);
            this.m_gbDeviceInformation.Name = "m_gbDeviceInformation";
            // 
            // m_devInfoLayout
            // 
            resources.ApplyResources(this.m_devInfoLayout, "m_devInfoLayout");
            this.m_devInfoLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_devInfoLayout.Controls.Add(this.m_lblMacAddress, 0, 0);
            this.m_devInfoLayout.Controls.Add(this.m_txtMacAddress, 1, 0);
            this.m_devInfoLayout.Name = "m_devInfoLayout";
            // 
            // m_lblMacAddress
            // 
            resources.ApplyResources(this.m_lblMacAddress, "m_lblMacAddress");
            this.m_lblMacAddress.Name = "m_lblMacAddress";
            // 
            // m_txtMacAddress
            // 
            resources.ApplyResources(this.m_txtMacAddress, "m_txtMacAddress");
            this.m_txtMacAddress.Name = "m_txtMacAddress";
            this.m_txtMacAddress.ReadOnly = true;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbDHCP, 0, 0);
            this.m_layout.Controls.Add(this.m_gbDeviceInformation, 0, 2);
            this.m_layout.Controls.Add(this.m_gbLanSettings, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // DeviceCommunicationUsbCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "DeviceCommunicationUsbCtrl";
            this.m_gbLanSettings.ResumeLayout(false);
            this.m_gbLanSettings.PerformLayout();
            this.m_LANSettingsLayout.ResumeLayout(false);
            this.m_LANSettingsLayout.PerformLayout();
            this.m_gbDHCP.ResumeLayout(false);
            this.m_gbDHCP.PerformLayout();
            this.m_DHCPLayout.ResumeLayout(false);
            this.m_DHCPLayout.PerformLayout();
            this.m_gbDeviceInformation.ResumeLayout(false);
            this.m_gbDeviceInformation.PerformLayout();
            this.m_devInfoLayout.ResumeLayout(false);
            this.m_devInfoLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
