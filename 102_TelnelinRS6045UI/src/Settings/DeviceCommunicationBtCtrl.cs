/*
 * Shows and edits the BT settings: a checkbox bound to the BTMod parameter, a checkbox bound to
 * the inquiry parameter, and the read-only address from the bus information service. UpdateValues
 * reads both parameters from the communication model service and maps their string values onto the
 * checkboxes. The two event handlers write the user's choice back as strings.
 * Parameter_ValueChanged runs the base handling, flags changed BT parameters as modified and
 * refreshes the inquiry checkbox when BTMod changes. ResetAllModifedParamStates clears those flags
 * once the model has no unsaved changes.
 */
using System;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Ixmerix.UIControlLibrary;
using Alrotra.StdProtocol.Properties;
using Alrotra.StdProtocol.BusInformation;

namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// Communication control that display all relevant
    /// BT parameters.
    /// </summary>
    public partial class DeviceCommunicationBtCtrl : DeviceCommunicationTemplateCtrl
    {
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="lookup">The lookup service.</param>
        public DeviceCommunicationBtCtrl(Lookup lookup)
            : base(lookup)
        {
            // The bus info service is resolved only when a lookup was given; without it the field
            // stays null and UpdateValues shows an empty address.
            if (m_lookup != null)
            {
                m_busInfoService = m_lookup.LookFor<ILeStdBusInfoService>();
            }
            // The designer controls must exist before InitializeBinding and ApplyLanguage reach
            // them.
            InitializeComponent();
            InitializeBinding();

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }

        #region overrides

        /// <summary>
        /// Flags are cleared only when the model service reports nothing pending, so edits still
        /// unsaved after a save keep their modified underline.
        /// </summary>
        protected override void ResetAllModifedParamStates()
        {
            if (!m_commService.IsDirty)
            {
                // Grey underline of all parameters
                // the state of the controls same as after ressetting everything 
                // so we can set default values
                m_chkBTActive.ParamStatus.Modified = false;
                m_chkInquiryActive.ParamStatus.Modified = false;
            }
        }

        public void UpdateChkBTActive(IParameter param)
        {
            // Checked only for an active parameter whose value is exactly "BTModA"; null, an
            // inactive parameter, "inactive" or any other string leaves it unchecked.
            if (param != null && param.Active && param.Data.StringValue.Equals("BTModA"))
            {
                m_chkBTActive.CheckBox.Checked = true;
            }
            else
            {
                m_chkBTActive.CheckBox.Checked = false;
            }
        }

        public void UpdateChkInquiryActive(IParameter param)
        {
            // A missing or inactive inquiry parameter disables and clears the checkbox and hides
            // its status marker, so it cannot be edited; an active one is enabled again and
            // checked only when its value is "inquiry".
            if (param == null ||
                param.Active == false)
            {
                m_chkInquiryActive.CheckBox.Checked = false;
                m_chkInquiryActive.CheckBox.Enabled = false;
                m_chkInquiryActive.ParamStatus.Visible = false;
            }
            else
            {
                m_chkInquiryActive.CheckBox.Enabled = true;
                m_chkInquiryActive.ParamStatus.Visible = true;
                if (param.Data.StringValue.Equals("inquiry"))
                {
                    m_chkInquiryActive.CheckBox.Checked = true;
                }
                else
                {
                    m_chkInquiryActive.CheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Sets the values.
        /// </summary>
        protected override void UpdateValues()
        {
            // Each lookup by control Id may return null; both Update methods treat null as "not
            // available".
            IParameter param = m_commService.GetParameterById(m_chkBTActive.Id);
            UpdateChkBTActive(param);

            param = m_commService.GetParameterById(m_chkInquiryActive.Id);
            UpdateChkInquiryActive(param);
            
            BTInterface btInterface = null;

            // The address is taken from the BT interface of the bus configuration; with no service
            // or no such interface the box is emptied, not left stale.
            if (m_busInfoService != null)
            {
               btInterface = m_busInfoService.LeStdComConfig.GetInterface<BTInterface>();
            }

            if (btInterface != null)
            {
                m_txtBTAddress.Text = btInterface.Address;
            }
            else
            {
                m_txtBTAddress.Text = string.Empty;
            }
        }

        /// <summary>
        /// Decides whether to update controls of this control or 
        /// its subcontrols.
        /// </summary>
        /// <param name="param">The parameter which might contain the changes.</param>
        protected override void Parameter_ValueChanged(IParameter param)
        {
            base.Parameter_ValueChanged(param);

            // The BT checkbox itself is not reloaded here, only flagged; the inquiry parameter is
            // read again so the checkbox's enabled state and check mark follow its current Active
            // flag and value.
            if (param.ID.Item.Equals("BTMod"))
            {
                m_chkBTActive.ParamStatus.Modified = true;

                // Update also the access control
                param = m_commService.GetParameterById(m_chkInquiryActive.Id);
                UpdateChkInquiryActive(param);
            }
            else if (param.ID.Item.Equals("BTVisibility"))
            {
                m_chkInquiryActive.ParamStatus.Modified = true;
            }
        }

        #endregion overrides

        #region events
        /// <summary>
        /// Writes only to an existing, active parameter: checked stores "BTModA", unchecked stores
        /// "inactive", the same strings UpdateChkBTActive reads back.
        /// </summary>
        private void BTActive_CheckedChanged(object sender, EventArgs e)
        {
            IParameter param = m_commService.GetParameterById(m_chkBTActive.Id);
            if (param != null && param.Active)
            {
                if (m_chkBTActive.CheckBox.Checked)
                {
                    param.Data.StringValue = "BTModA";
                }
                else
                {
                    param.Data.StringValue = "inactive";
                }
            }
        }

        /// <summary>
        /// Same pattern for inquiry: checked stores "inquiry", unchecked "inactive"; an inactive
        /// parameter is left untouched.
        /// </summary>
        private void InquiryActive_Clicked(object sender, EventArgs e)
        {
            IParameter param = m_commService.GetParameterById(m_chkInquiryActive.Id);
            if (param != null && param.Active)
            {
                if (m_chkInquiryActive.CheckBox.Checked)
                {
                    param.Data.StringValue = "inquiry";
                }
                else
                {
                    param.Data.StringValue = "inactive";
                }
            }
        }

        #endregion events
    }
}
