/*
 * Provides the LAN settings panel for a device: a DHCP checkbox, three IP editors (address, subnet
 * mask, gateway) and a read-only MAC address field. Values come from parameters held by
 * m_commService. UpdateValues reads the IP source parameter, sets the checkbox, reloads the three
 * editors, and enables and validates them only in fixed-IP mode. Parameter_ValueChanged marks the
 * matching control as modified and reruns the relevant checks, while the checkbox handler writes
 * "DHCP" or "fixIPAddress" back into the IP source parameter. Validation messages are shown
 * through each editor's ParamStatus.
 */
using Aga.Controls.Tree;
using Telnelin.Common.Utils;
using Telnelin.Documentation;
using Telnelin.FieldEditor;
using Telnelin.Help;
using Telnelin.LogService;
using Telnelin.Parameter;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.Telegrams.Internal;
using Telnelin.Services;
using Alrotra.RS.Common.ModelDesc;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.Telegrams.RS.Common;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.IpControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Settings
{
    public partial class DeviceCommunicationLanCtrl : DeviceCommunicationTemplateCtrl
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DeviceCommunicationLanCtrl"/> Klasse.
        /// </summary>
        /// <param name="lookup">The lookup.</param>
        public DeviceCommunicationLanCtrl(Lookup lookup) : base(lookup)
        {
            // Without a lookup, the bus info service is not resolved and m_busInfoService keeps
            // its default.
            if (m_lookup != null)
            {
                m_busInfoService = m_lookup.LookFor<ILeStdBusInfoService>();
            }

            // InitializeComponent creates the child controls, so it runs before the binding and
            // language steps that act on them.
            InitializeComponent();
            InitializeBinding();

            // If there is no culture switcher, the texts stay as loaded from the resources.
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }

        /// <summary>
        /// Called when [leave].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void IPAddress_Leave(object sender, EventArgs e)
        {            
            /*  Prüfung ob die SubnetMask leer ist und die Netzwerkadresse nicht leer ist
            *  wenn die beiden zutreffen wird das SubnetMask auf die Default SubnetMask gesetzt
            */
            if (!m_ipAddress.EditCtrl.IpAddress.Equals(System.Net.IPAddress.Any) && m_ipSubnet.EditCtrl.IpAddress.Equals(System.Net.IPAddress.Any))
            {
                m_ipSubnet.EditCtrl.IpAddress = Telnelin.Common.Utils.SubnetMask.GetDefaultMaskByAddress(m_ipAddress.EditCtrl.IpAddress);
            }
        }

        /// <summary>
        /// Updates the ch DHCP active.
        /// </summary>
        /// <param name="param">The param.</param>
        private void UpdateChkDHCPActive(IParameter param)
        {
            // The checkbox is checked only for an existing, active parameter whose value equals
            // "DHCP" exactly. A null or inactive parameter, or any other value, unchecks it.
            if (param != null && param.Active && param.Data.StringValue.Equals("DHCP"))
            {
                m_chkDHCPActive.CheckBox.Checked = true;
            }
            else
            {
                m_chkDHCPActive.CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Updates the static IP fields.
        /// </summary>
        /// <param name="ipSource">The ip source.</param>
        private void UpdateStaticIPFields(IParameter ipSource)
        {
            // Each editor is reloaded from its parameter and its invalid flag is cleared, so an
            // error from an earlier value does not linger. The checks further down set the flag
            // again where needed.
            m_commService.EditCtrlSetValue(m_ipAddress);
            m_ipAddress.ParamStatus.InvalidModified = false;

            m_commService.EditCtrlSetValue(m_ipSubnet);
            m_ipSubnet.ParamStatus.InvalidModified = false;


            m_commService.EditCtrlSetValue(m_ipGateway);
            m_ipGateway.ParamStatus.InvalidModified = false;

            // The editors are editable and show their status only when the source is
            // "fixIPAddress". With DHCP, a missing parameter or an inactive one, they are
            // disabled, their status is hidden and no validation runs.
            bool enabled = false;

            if (ipSource != null
                && ipSource.Active
                && ipSource.Data.StringValue.Equals("fixIPAddress"))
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
        /// Updates the values.
        /// </summary>
        protected override void UpdateValues()
        {
            // The checkbox's Id identifies the IP source parameter, which drives both the checkbox
            // and the static fields.
            IParameter ipSource = m_commService.GetParameterById(m_chkDHCPActive.Id);

            UpdateChkDHCPActive(ipSource);
            UpdateStaticIPFields(ipSource);

            // The MAC address comes from the online identification data. When the device has none,
            // the field is cleared rather than left showing an older value.
            Alrotra.Telegrams.RS.Common.CIdentParams identParams = OnlineIdentParams;
            if (identParams != null)
            {
                m_txtMacAddress.Text = identParams.EthMac;
            }
            else
            {
                m_txtMacAddress.Text = String.Empty;
            }            
        }
   
        /// <summary>
        /// Checks the IP address.
        /// </summary>
        /// <param name="ipParamCtrl">The ip param CTRL.</param>
        private void CheckIPAddress(IpParamCtrl ipParamCtrl)
        {
            // An empty message means the address passed, which clears the invalid flag. Otherwise
            // the message is shown in the language of the culture switcher.
            string message = IPAddressValidator.CheckAddress(ipParamCtrl.EditCtrl.IpAddress, m_cultureSwitcher.Language);

            if (string.IsNullOrEmpty(message))
            {
                ipParamCtrl.ParamStatus.InvalidModified = false;
            }
            else
            {
                ipParamCtrl.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
            }
        }

        /// <summary>
        /// Checks the subnet mask.
        /// </summary>
        /// <param name="ipParamCtrl">The ip param CTRL.</param>
        private void CheckSubnetMask(IpParamCtrl ipParamCtrl)
        {
            // Uses the same pattern as CheckIPAddress, but applies the subnet mask rules to the
            // mask editor.
            string message = IPAddressValidator.CheckSubnetMask(ipParamCtrl.EditCtrl.IpAddress, m_cultureSwitcher.Language);

            if (string.IsNullOrEmpty(message))
            {
                ipParamCtrl.ParamStatus.InvalidModified = false;
            }
            else
            {
                ipParamCtrl.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
            }
        }        

        /// <summary>
        /// Checks the default gateway.
        /// </summary>
        /// <param name="ipParamCtrl">The ip param CTRL.</param>
        private void CheckDefaultGateway(IpParamCtrl ipParamCtrl)
        {
            Telnelin.Common.Utils.IPAddressExtensions.eResult result;
            // A result of INVALID_AND_AMBIGUOUS clears the flag even when a message is returned,
            // so the gateway accepts one more case than CheckIPAddress does.
            string message = IPAddressValidator.CheckAddress(ipParamCtrl.EditCtrl.IpAddress, m_cultureSwitcher.Language, out result);

            if (string.IsNullOrEmpty(message) || result == Telnelin.Common.Utils.IPAddressExtensions.eResult.INVALID_AND_AMBIGUOUS)
            {
                ipParamCtrl.ParamStatus.InvalidModified = false;
            }
            else
            {
                ipParamCtrl.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
            }
        }

        /// <summary>
        /// Checks the address against subnet mask.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="subnetMask">The subnet mask.</param>
        private void CheckAddressAgainstSubnetMask(IpParamCtrl ipAddress, IpParamCtrl subnetMask)
        {
            Telnelin.Common.Utils.SubnetMask.eCompareResult result;
            // Only a non-empty message leads to action. A VALID result marks the mask, the four
            // addressing results mark the address, and any other result changes nothing. This
            // method never clears a flag, so it relies on the per-field checks having run first.
            string message = IPAddressValidator.CheckAddressAgainstSubnetMask(ipAddress.EditCtrl.IpAddress, subnetMask.EditCtrl.IpAddress, m_cultureSwitcher.Language, out result);

            if (!string.IsNullOrEmpty(message))
            {
                switch (result)
                {
                    case Telnelin.Common.Utils.SubnetMask.eCompareResult.VALID:
                        {
                            // A message from CheckSubnetMask that is already shown takes
                            // precedence over the comparison message.
                            if (!subnetMask.ParamStatus.InvalidModified)
                            {
                                subnetMask.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
                            }
                        }
                        break;

                    case Telnelin.Common.Utils.SubnetMask.eCompareResult.SELF_ADDRESSING_TO_SUBMASK:
                    case Telnelin.Common.Utils.SubnetMask.eCompareResult.LAST_ADDRESSING_TO_SUBMASK:
                    case Telnelin.Common.Utils.SubnetMask.eCompareResult.BROADCAST_ADDRESSING_TO_SUBMASK:
                    case Telnelin.Common.Utils.SubnetMask.eCompareResult.ALL_HOSTS_ADDRESSING_TO_SUBMASK:
                        {
                            // A message from CheckIPAddress that is already shown takes precedence
                            // over the comparison message.
                            if (!ipAddress.ParamStatus.InvalidModified)
                            {
                                ipAddress.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
                            }
                        }
                        break;
                }
            }            
        }

        /// <summary>
        /// Checks the address and subnet mask.
        /// </summary>
        private void CheckAddressAndSubnetMask()
        {
            // The order matters: the two single-field checks reset or set the flags first, and the
            // combined check then adds its message only to a field that is still valid.
            CheckIPAddress(m_ipAddress);
            CheckSubnetMask(m_ipSubnet);
            CheckAddressAgainstSubnetMask(m_ipAddress, m_ipSubnet);
        }

        /// <summary>
        /// Resets all modifed param states.
        /// </summary>
        protected override void ResetAllModifedParamStates()
        {
            // The modified markers are cleared only when the service has no unsaved changes, so
            // pending edits stay visibly marked.
            if (!m_commService.IsDirty)
            {
                m_chkDHCPActive.ParamStatus.Modified = false;
                m_ipAddress.ParamStatus.Modified = false;
                m_ipSubnet.ParamStatus.Modified = false;
                m_ipGateway.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Handles the <see cref="IParameter.ValueChanged"/> event of the parameter.
        /// </summary>
        /// <param name="param">The parameter that raised the event.</param>
        protected override void Parameter_ValueChanged(IParameter param)
        {
            // The base handling runs first. The switch below then adds the LAN-specific marking
            // and validation, keyed on param.ID.Item.
            base.Parameter_ValueChanged(param);


            if (param.ID.Item.Equals("IPSource"))
            {
                m_chkDHCPActive.ParamStatus.Modified = true;

                // param is replaced by a fresh lookup through the checkbox Id, so the checkbox and
                // the fields are refreshed from the same parameter that UpdateValues uses.
                param = m_commService.GetParameterById(m_chkDHCPActive.Id);

                UpdateChkDHCPActive(param);
                UpdateStaticIPFields(param);
            }
            else if (param.ID.Item.Equals("IPAddress"))
            {
                m_ipAddress.ParamStatus.Modified = true;
                // A new address can invalidate the address-to-mask relation, so both fields are
                // checked again.
                CheckAddressAndSubnetMask();
            }
            else if (param.ID.Item.Equals("IPSubnetMask"))
            {
                m_ipSubnet.ParamStatus.Modified = true;
                // A new mask can change whether the address fits, so the address is rechecked
                // along with the mask.
                CheckAddressAndSubnetMask();
            }
            else if (param.ID.Item.Equals("IPGateWayAdr"))
            {
                m_ipGateway.ParamStatus.Modified = true;
                // The gateway is validated on its own and is not compared against the address or
                // the mask.
                CheckDefaultGateway(m_ipGateway);
            }
        }
        
        /// <summary>
        /// Called when [DHCP changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DHCPActive_CheckedChanged(object sender, EventArgs e)
        {
            // The value is written only to an existing, active parameter. The two strings are
            // exactly the ones that UpdateChkDHCPActive and UpdateStaticIPFields compare against.
            IParameter ipSource = m_commService.GetParameterById(m_chkDHCPActive.Id);

            if (ipSource != null
                && ipSource.Active)
            {
               
                if (m_chkDHCPActive.CheckBox.Checked)
                {
                     ipSource.Data.StringValue = "DHCP";
                }
                else
                {
                    ipSource.Data.StringValue = "fixIPAddress";
                }
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are disposed only on an
            // explicit Dispose, before the base class releases the control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceCommunicationLanCtrl));
            this.m_gbLanSettings = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_LANSettingsLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_ipAddress = new Ixmerix.UIControlLibrary.IpParamCtrl();
            this.m_ipSubnet = new Ixmerix.UIControlLibrary.IpParamCtrl();
            this.m_ipGateway = new Ixmerix.UIControlLibrary.IpParamCtrl();
            this.m_gbDHCP = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_DHCPLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_chkDHCPActive = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.m_gbDeviceInformation = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_devInfoLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblMacAddress = new System.Windows.Forms.Label();
            this.m_txtMacAddress = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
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
            this.m_ipAddress.EditCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddress.EditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddress.EditCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipAddress.EditCtrl.IpAddress")));
            this.m_ipAddress.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ipAddress.EditCtrl.Location")));
            this.m_ipAddress.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_ipAddress.EditCtrl.Margin")));
            this.m_ipAddress.EditCtrl.MinimumSize = new System.Drawing.Size(127, 19);
            this.m_ipAddress.EditCtrl.Name = "m_ipAddressCtrl";
            this.m_ipAddress.EditCtrl.ReadOnly = false;
            this.m_ipAddress.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ipAddress.EditCtrl.Size")));
            this.m_ipAddress.EditCtrl.TabIndex = ((int)(resources.GetObject("m_ipAddress.EditCtrl.TabIndex")));
            this.m_ipAddress.EditCtrl.Text = resources.GetString("m_ipAddress.EditCtrl.Text");
            this.m_ipAddress.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_ipAddress.Name = "m_ipAddress";
            this.m_ipAddress.ParamCtrlEnabled = true;
            this.m_ipAddress.ParamStatusLeft = 250;
            // 
            // m_ipSubnet
            // 
            resources.ApplyResources(this.m_ipSubnet, "m_ipSubnet");
            this.m_ipSubnet.BackColor = System.Drawing.Color.Transparent;
            this.m_ipSubnet.EditCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipSubnet.EditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipSubnet.EditCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipSubnet.EditCtrl.IpAddress")));
            this.m_ipSubnet.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ipSubnet.EditCtrl.Location")));
            this.m_ipSubnet.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_ipSubnet.EditCtrl.Margin")));
            this.m_ipSubnet.EditCtrl.MinimumSize = new System.Drawing.Size(127, 19);
            this.m_ipSubnet.EditCtrl.Name = "m_ipAddressCtrl";
            this.m_ipSubnet.EditCtrl.ReadOnly = false;
            this.m_ipSubnet.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ipSubnet.EditCtrl.Size")));
            this.m_ipSubnet.EditCtrl.TabIndex = ((int)(resources.GetObject("m_ipSubnet.EditCtrl.TabIndex")));
            this.m_ipSubnet.EditCtrl.Text = resources.GetString("m_ipSubnet.EditCtrl.Text");
            this.m_ipSubnet.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_ipSubnet.Name = "m_ipSubnet";
            this.m_ipSubnet.ParamCtrlEnabled = true;
            this.m_ipSubnet.ParamStatusLeft = 250;
            // 
            // m_ipGateway
            // 
            resources.ApplyResources(this.m_ipGateway, "m_ipGateway");
            this.m_ipGateway.BackColor = System.Drawing.Color.Transparent;
            this.m_ipGateway.EditCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipGateway.EditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipGateway.EditCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipGateway.EditCtrl.IpAddress")));
            this.m_ipGateway.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ipGateway.EditCtrl.Location")));
            this.m_ipGateway.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_ipGateway.EditCtrl.Margin")));
            this.m_ipGateway.EditCtrl.MinimumSize = new System.Drawing.Size(127, 19);
            this.m_ipGateway.EditCtrl.Name = "m_ipAddressCtrl";
            this.m_ipGateway.EditCtrl.ReadOnly = false;
            this.m_ipGateway.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ipGateway.EditCtrl.Size")));
            this.m_ipGateway.EditCtrl.TabIndex = ((int)(resources.GetObject("m_ipGateway.EditCtrl.TabIndex")));
            this.m_ipGateway.EditCtrl.Text = resources.GetString("m_ipGateway.EditCtrl.Text");
            this.m_ipGateway.MinimumSize = new System.Drawing.Size(0, 24);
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
            // DeviceCommunicationLanCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "DeviceCommunicationLanCtrl";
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

        private System.ComponentModel.IContainer components;
        LeGroupBox m_gbLanSettings;
        LeGroupBox m_gbDHCP;
        LeGroupBox m_gbDeviceInformation;
        /// <summary>
        /// These three editors share the same status handling. UpdateStaticIPFields enables or
        /// disables them together, and each one carries its own invalid and modified state.
        /// </summary>
        IpParamCtrl m_ipAddress;
        IpParamCtrl m_ipGateway;
        IpParamCtrl m_ipSubnet;
        /// <summary>
        /// The Id of this control also serves as the key of the IP source parameter, which is used
        /// by UpdateValues, Parameter_ValueChanged and the CheckedChanged handler.
        /// </summary>
        CheckParamCtrl m_chkDHCPActive;        
        /// <summary>
        /// Shows the MAC address read from the online identification data and is never edited by
        /// the user.
        /// </summary>
        ReadOnlyTextBox m_txtMacAddress;
        Label m_lblMacAddress;
        AppContentLayout m_layout;
        GroupBoxLayout m_DHCPLayout;
        GroupBoxLayout m_LANSettingsLayout;
        GroupBoxLayout m_devInfoLayout;        		
	}
}
