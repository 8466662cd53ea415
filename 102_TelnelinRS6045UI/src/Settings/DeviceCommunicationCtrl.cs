/*
 * Shows the device name, device description and connection state, bound to the communication model
 * service resolved from the lookup. Attaching the control to a parent loads the values, validates
 * the name, fills the connection header and interface text, and subscribes to the event client;
 * detaching unsubscribes again. Parameter change events reload the name and description fields and
 * flag them as modified, and the after-save event clears those flags when the model is clean. A
 * key-press handler filters and uppercases name characters. UpdateValues, Parameter_ValueChanged
 * and ResetAllModifedParamStates are virtual so derived controls can handle their own parameters.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.LogService;
using Ixmerix.UIControlLibrary;

using Alrotra.RS.Common.ModelDesc;
using Telnelin.TransactionService;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.StdProtocol.Properties;

namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// Communication control that displays common parameters like the device name.
    /// </summary>
    public partial class DeviceCommunicationCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        /// <summary>
        /// All services are resolved once in the constructor; each stays null when no lookup is
        /// given or the lookup cannot supply it.
        /// </summary>
        protected Lookup m_lookup;
        protected ITransactionService m_transService;
        protected Alrotra.RS.Common.EventClient m_eventClient;
        protected Telnelin.I18N.CultureSwitcher m_cultureSwitcher;
        protected IModelDataService m_commService;
        protected log4net.ILog m_logger;
        protected ILeStdBusInfoService m_busInfoService;

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="lookup">The lookup service.</param>
        public DeviceCommunicationCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    // The logger is named after the runtime type, so a derived control logs under
                    // its own name.
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }

                m_transService = m_lookup.LookFor<ITransactionService>();
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
                m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
                m_commService = ModelServiceSelector.LookFor(m_lookup, "Comm");
                m_busInfoService = m_lookup.LookFor<ILeStdBusInfoService>();
            }
            // Services are resolved before the components are built, so InitializeBinding can use
            // them.
            InitializeComponent();
            InitializeBinding();
            
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }
        
        #region protected members

		/// <summary>
		/// Sets the values.
		/// </summary>
		protected virtual void UpdateValues()
		{
            // Without a communication model service the fields keep their designer defaults.
            if (m_commService == null)
            {
                return;
            }
            m_commService.EditCtrlSetValue(m_txtDeviceName);
            m_commService.EditCtrlSetValue(m_txtDeviceDesc);
		}

        private void UpdateConnectionData()
        {
            // The group header is a localized format string filled with the localized name of the
            // current connection state; the interface box shows the localized name of the selected
            // bus interface.
            m_gbConnection.Text = String.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("GbHeaderConnectionState", m_cultureSwitcher.Language), Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager.GetString(m_transService.ConnectionState.ToString(), m_cultureSwitcher.Language));
            m_txtInterface.EditCtrl.Text = Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(m_busInfoService.LeStdComConfig.SelectedInterface.ToString(), m_cultureSwitcher.Language);
        }

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// A non-null Parent means the control was just shown: values are loaded before the
			// name is validated, and modified flags are reset after loading so the initial fill is
			// not marked as a user change.
			if (Parent != null)
			{
                UpdateValues();
                m_txtDeviceName.EditCtrl.Focus();
                CheckDeviceName();
                UpdateConnectionData();
                ResetAllModifedParamStates();
                if (m_eventClient != null)
                {
                    // Handlers are attached only while the control has a parent, so the event
                    // client stops calling into it once it is removed.
                    m_eventClient.Comm_ParameterValueChanged += Parameter_ValueChanged;
                    m_eventClient.OnAfterSave += ResetAllModifedParamStates;
                    m_eventClient.ConnectionStateChanged += ConnectionStateChanged;
                    m_eventClient.BusInformationChanged += UpdateConnectionData;
                }
			}
			else
			{
                if (m_eventClient != null)
                {
                    m_eventClient.Comm_ParameterValueChanged -= Parameter_ValueChanged;
                    m_eventClient.OnAfterSave -= ResetAllModifedParamStates;
                    m_eventClient.ConnectionStateChanged -= ConnectionStateChanged;
                    m_eventClient.BusInformationChanged -= UpdateConnectionData;
                }
			}
		}
        #endregion protected members

        #region private members

		/// <summary>
		/// Decides whether to update controls of this control or 
		/// its subcontrols.
		/// </summary>
		/// <param name="param">The parameter which might contain the changes.</param>
        protected virtual void Parameter_ValueChanged(IParameter param)
		{
            // Only DevName and DevDesc are handled; any other parameter is ignored here and left
            // to overrides. The name is re-validated because a new value may be invalid.
            if (param.ID.Item.Equals("DevName"))
			{
				m_txtDeviceName.ParamStatus.Modified = true;
                m_commService.EditCtrlSetValue(m_txtDeviceName);
                CheckDeviceName();
				return;
			}
            if (param.ID.Item.Equals("DevDesc"))
			{
				m_txtDeviceDesc.ParamStatus.Modified = true;
                m_commService.EditCtrlSetValue(m_txtDeviceDesc);
				return;
			}
		}

        /// <summary>
        /// Event occurs when the edit is saved
        /// </summary>
        protected virtual void ResetAllModifedParamStates()
        {
            // Clearing happens only once the model is no longer dirty, so a save that left pending
            // changes keeps the flags set.
            if (!m_commService.IsDirty)
            {
                // Grey underline of all parameters
                // the state of the controls same as after ressetting everything 
                // so we can set default values
                m_txtDeviceName.ParamStatus.Modified = false;
                m_txtDeviceDesc.ParamStatus.Modified = false;
            }
        }

        private void CheckDeviceName()
        {
            // The validator returns an empty or null message for a valid name; any text is shown
            // as the invalid-state message.
            string message = CommModelValidator.CheckDeviceName(m_txtDeviceName.EditCtrl.Text, m_cultureSwitcher.Language, true);
            if (string.IsNullOrEmpty(message))
            {
                m_txtDeviceName.ParamStatus.InvalidModified = false;
            }
            else
            {
                m_txtDeviceName.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
            }
        }

        private void DeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace pass through unfiltered so editing keys keep
            // working.
            if (Char.IsControl(e.KeyChar))
                return;

            // A rejected character is dropped by setting Handled and the caret is moved to the end
            // of the text after the message box.
            if (!CommModelValidator.CheckDevNameExclusion(e.KeyChar.ToString()))
            {
                System.Windows.Forms.MessageBox.Show(this,
                    String.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgDeviceNameInvalidChar", m_cultureSwitcher.Language), System.Environment.NewLine),
                    m_txtDeviceName.ParamNameCtrl.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                e.Handled = true;
                m_txtDeviceName.EditCtrl.Select(m_txtDeviceName.EditCtrl.Text.Length, 0);
            }
            else
            {
                // Accepted characters are stored uppercased, e.g. typing 'a' inserts 'A'.
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
        }

        /// <summary>
        /// Any connection state change just redraws the header and interface text.
        /// </summary>
        private void ConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            UpdateConnectionData();
        }

        #endregion
    }
}
