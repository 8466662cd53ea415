/*
 * Shows the PnComm device name, loaded through the model service, and the static IP address from
 * the bus info service's LAN interface. Each time the control gets a parent, it reloads both
 * values, focuses the name, validates it, clears the modified flag when the service is clean and
 * subscribes to the event client. It unsubscribes on detach. Typed name characters are filtered
 * against an exclusion rule, and outside name changes mark the field modified and trigger a new
 * validation. IP edits typed by the user are written into the LAN interface of the bus
 * configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.RS.Common;

using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.IpControl;
using System.Net;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.RS6045.Properties;
using Alrotra.RS.Common.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class PnCommunicationCtrl : DtmAppContent
    {
        #region Construction
        private Lookup m_lookup;
        private CultureSwitcher m_cultureSwitcher;
        private IModelDataService m_pnCommService;

        private EventClient m_eventClient = null;
        /// <summary>
        /// May stay null; then UpdateValues shows DEFAULT_IP_VAL and IP edits are not stored.
        /// </summary>
        protected ILeStdBusInfoService m_busInfoService = null;

        /// <summary>
        /// Shown when there is no LAN interface or it has no static IP.
        /// </summary>
        private String DEFAULT_IP_VAL = "0.0.0.0";

        public PnCommunicationCtrl(Lookup lookup) 
          : base( lookup ) 
        {           

          m_lookup = lookup;
          if (m_lookup != null)
          {
            m_eventClient = m_lookup.LookFor<EventClient>();
            
            m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            m_pnCommService = ModelServiceSelector.LookFor(m_lookup, "PnComm");

            m_busInfoService = m_lookup.LookFor<ILeStdBusInfoService>();
          }
          
          InitializeComponent();
          InitializeBinding();

          if ( m_cultureSwitcher != null )
          {
            m_cultureSwitcher.ApplyLanguage( this );
          }
       
        }
        #endregion

		#region Parent Change
		protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged( e );

            if ( Parent != null )
            {
                // Values are loaded before CheckDeviceName, so validation sees the current name.
                UpdateValues();
                m_txtDeviceName.EditCtrl.Focus();

				CheckDeviceName();
                ResetAllModifedParamStates();
				if (m_eventClient != null)
				{
					m_eventClient.PnComm_ParameterValueChanged += Parameter_ValueChanged;
					m_eventClient.OnAfterSave += ResetAllModifedParamStates;
				}
            }
            else
            {
				if (m_eventClient != null)
				{
					m_eventClient.PnComm_ParameterValueChanged -= Parameter_ValueChanged;
					m_eventClient.OnAfterSave -= ResetAllModifedParamStates;
				}
            }
        }
		#endregion

		#region UpdateValues
		protected virtual void UpdateValues()
		{
			if (m_pnCommService == null)
				return;

			m_pnCommService.EditCtrlSetValue(m_txtDeviceName);
            // For a reference type, default is null, so a missing bus info service falls through
            // to the default address.
            LANInterface lanXml = default(LANInterface);
            if (m_busInfoService != null)
                lanXml = m_busInfoService.LeStdComConfig.GetInterface<LANInterface>();
            if (lanXml != null && lanXml.StaticIPAddress != null)
                m_ipCtrlIpAddress.Text = lanXml.StaticIPAddress;
            else
                m_ipCtrlIpAddress.Text = DEFAULT_IP_VAL;
		}
		#endregion

		#region Value Change Events
		protected virtual void Parameter_ValueChanged(IParameter param)
        {
            if (param == null)
                return;

            // Only the PnDevName item is handled; other parameter changes are ignored.
            if ( param.ID.Item.Equals("PnDevName") )
            {
                m_txtDeviceName.ParamStatus.Modified = true;
                m_pnCommService.EditCtrlSetValue(m_txtDeviceName);

                CheckDeviceName();
				return;
            }
        }
      #endregion

      #region ResetAllParamState
      protected virtual void ResetAllModifedParamStates()
      {
        if ( !m_pnCommService.IsDirty )
        {
            // While the service is dirty, the modified flag stays set.
            m_txtDeviceName.ParamStatus.Modified = false;
            return;
        }   
      }

      #endregion

		#region CheckDeviceName
		private void CheckDeviceName()
		{
			// An empty or null message means the name is valid; otherwise the message is shown as
			// the invalid state in the current language.
			string msg = PnCommModelValidator.CheckDeviceName(m_txtDeviceName.EditCtrl.Text, m_cultureSwitcher.Language, true);
			if ( string.IsNullOrEmpty( msg ) )
			{
				m_txtDeviceName.ParamStatus.InvalidModified = false;
			}
			else
			{
				m_txtDeviceName.ParamStatus.SetInvalidModified( msg, m_cultureSwitcher.Language );
			}
		}
		#endregion
    #region DeviceName_KeyPress
    private void DeviceName_KeyPress(object sender, KeyPressEventArgs e) 
		{
			// Control characters such as backspace always pass, so editing keys keep working.
			if ( Char.IsControl(e.KeyChar) )
				return;

			if ( !PnCommModelValidator.CheckDevNameExclusion( e.KeyChar.ToString() ) )
			{
				// The resource text receives a newline as its first format argument, and the field
				// label is used as the dialog title.
				MessageBox.Show( this,
					string.Format( Resources.ResourceManager.GetString( "MsgPnDeviceNameInvalidChar", m_cultureSwitcher.Language ),
					Environment.NewLine ),
					m_txtDeviceName.ParamNameCtrl.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );

				// Marking the key handled drops the character, and the caret moves to the end of
				// the text.
				e.Handled = true;
				m_txtDeviceName.EditCtrl.Select( m_txtDeviceName.EditCtrl.Text.Length, 0 );
			}
		}

		#endregion

        private void m_ipCtrlIpAddress_TextChanged(object sender, EventArgs e)
        {
            IpAddressControl ipctrl = sender as IpAddressControl;
            // Changes that do not come from the focused control, such as the load in UpdateValues,
            // are not written back.
            if (ipctrl != null && !ipctrl.Focused)
                return;

            String ipAdr = m_ipCtrlIpAddress.Text;
            LeStdComConfig comconfig = null;
            LANInterface lanXml = null;
            if (m_busInfoService != null)
            {
                // The interface is edited in place and the configuration is assigned back to the
                // service. The text is stored as typed, with no validation here.
                comconfig = m_busInfoService.LeStdComConfig;
                lanXml = comconfig.GetInterface<LANInterface>();
            }
            if (lanXml != null)
                lanXml.StaticIPAddress = ipAdr;
            if (comconfig != null)
                m_busInfoService.LeStdComConfig = comconfig;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private AppContentLayout m_layout;
        private LeGroupBox m_gbDeviceData;
        private GroupBoxLayout m_deviceDataLayout;
        private TextParamCtrl m_txtDeviceName;
        private LeGroupBox m_gbLanSettings;
        private GroupBoxLayout m_LANSettingsLayout;
        private IpAddressControl m_ipCtrlIpAddress;
        private Label m_lblIpAddress;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnCommunicationCtrl));
            m_layout = new AppContentLayout();
            m_gbLanSettings = new LeGroupBox();
            m_LANSettingsLayout = new GroupBoxLayout();
            m_ipCtrlIpAddress = new IpAddressControl();
            m_lblIpAddress = new Label();
            m_gbDeviceData = new LeGroupBox();
            m_deviceDataLayout = new GroupBoxLayout();
            m_txtDeviceName = new TextParamCtrl();
            m_layout.SuspendLayout();
            m_gbLanSettings.SuspendLayout();
            m_LANSettingsLayout.SuspendLayout();
            m_gbDeviceData.SuspendLayout();
            m_deviceDataLayout.SuspendLayout();
            SuspendLayout();
            // 
            // m_layout
            // 
            resources.ApplyResources(m_layout, "m_layout");
            m_layout.BackColor = Color.Transparent;
            m_layout.Controls.Add(m_gbLanSettings, 0, 1);
            m_layout.Controls.Add(m_gbDeviceData, 0, 0);
            m_layout.Name = "m_layout";
            // 
            // m_gbLanSettings
            // 
            resources.ApplyResources(m_gbLanSettings, "m_gbLanSettings");
            m_gbLanSettings.Controls.Add(m_LANSettingsLayout);
            m_gbLanSettings.Name = "m_gbLanSettings";
            // 
            // m_LANSettingsLayout
            // 
            resources.ApplyResources(m_LANSettingsLayout, "m_LANSettingsLayout");
            m_LANSettingsLayout.BackColor = Color.Transparent;
            m_LANSettingsLayout.Controls.Add(m_ipCtrlIpAddress, 1, 0);
            m_LANSettingsLayout.Controls.Add(m_lblIpAddress, 0, 0);
            m_LANSettingsLayout.Name = "m_LANSettingsLayout";
            // 
            // m_ipCtrlIpAddress
            // 
            m_ipCtrlIpAddress.BackColor = SystemColors.Window;
            m_ipCtrlIpAddress.BorderStyle = BorderStyle.Fixed3D;
            m_ipCtrlIpAddress.IpAddress = (IPAddress)resources.GetObject("m_ipCtrlIpAddress.IpAddress");
            resources.ApplyResources(m_ipCtrlIpAddress, "m_ipCtrlIpAddress");
            m_ipCtrlIpAddress.Name = "m_ipCtrlIpAddress";
            m_ipCtrlIpAddress.ReadOnly = false;
            m_ipCtrlIpAddress.TextChanged += new EventHandler(m_ipCtrlIpAddress_TextChanged);
            // 
            // m_lblIpAddress
            // 
            resources.ApplyResources(m_lblIpAddress, "m_lblIpAddress");
            m_lblIpAddress.Name = "m_lblIpAddress";
            // 
            // m_gbDeviceData
            // 
            resources.ApplyResources(m_gbDeviceData, "m_gbDeviceData");
            m_gbDeviceData.Controls.Add(m_deviceDataLayout);
            m_gbDeviceData.Name = "m_gbDeviceData";
            // 
            // m_deviceDataLayout
            // 
            resources.ApplyResources(m_deviceDataLayout, "m_deviceDataLayout");
            m_deviceDataLayout.BackColor = Color.Transparent;
            m_deviceDataLayout.Controls.Add(m_txtDeviceName, 0, 0);
            m_deviceDataLayout.Name = "m_deviceDataLayout";
            // 
            // m_txtDeviceName
            // 
            resources.ApplyResources(m_txtDeviceName, "m_txtDeviceName");
            m_txtDeviceName.BackColor = Color.Transparent;
            m_txtDeviceName.BindHelpToControl = true;
            m_txtDeviceName.EditCtrl.Anchor = (AnchorStyles)resources.GetObject("m_txtDeviceName.EditCtrl.Anchor");
            m_txtDeviceName.EditCtrl.Location = (Point)resources.GetObject("m_txtDeviceName.EditCtrl.Location");
            m_txtDeviceName.EditCtrl.Name = "EditCtrl";
            m_txtDeviceName.EditCtrl.Size = (Size)resources.GetObject("m_txtDeviceName.EditCtrl.Size");
            m_txtDeviceName.EditCtrl.TabIndex = (int)resources.GetObject("m_txtDeviceName.EditCtrl.TabIndex");
            m_txtDeviceName.MaxByteCnt = 2147483647L;
            m_txtDeviceName.Name = "m_txtDeviceName";
            m_txtDeviceName.ParamCtrlEnabled = true;
            m_txtDeviceName.ParamStatusLeft = 250;
            // 
            // PnCommunicationCtrl
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(m_layout);
            Name = "PnCommunicationCtrl";
            m_layout.ResumeLayout(false);
            m_layout.PerformLayout();
            m_gbLanSettings.ResumeLayout(false);
            m_gbLanSettings.PerformLayout();
            m_LANSettingsLayout.ResumeLayout(false);
            m_LANSettingsLayout.PerformLayout();
            m_gbDeviceData.ResumeLayout(false);
            m_gbDeviceData.PerformLayout();
            m_deviceDataLayout.ResumeLayout(false);
            m_deviceDataLayout.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
