/*
 * Builds and drives a WinForms settings page for UDP output parameters, which are read from and
 * written to a model data service obtained for "Misc". The constructor resolves its services from
 * the lookup, creates the controls and shows or hides a feature checklist depending on the
 * device's configuration version. Each time the page is given a parent, it subscribes to
 * parameter-change and after-save events, applies the enable and visibility dependencies between
 * controls, and validates the destination IP, the destination name and the start/stop index order.
 * Losing the parent removes those subscriptions. Changed parameters are routed by instance path to
 * mark controls modified and to rerun dependencies or checks. The checklist maps each checked item
 * to one bit of the UDPDataConfig parameter, which is stored as a decimal string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.FieldEditor;
using Telnelin.AuthenticationService;
using Telnelin.I18N;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Alrotra.RS.Common;
using Alrotra.RS.Common.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class MiscUdpModCtrl : DtmAppContent
    {
        #region  constants

        /// <summary>
        /// Written into the numeric beam value type when include-beam-value is switched to "active"
        /// and no BeamValueTypeEnum parameter is available.
        /// </summary>
        public const int BeamValueTypeDefault = 6;

        #endregion

        #region fields

        private Lookup              m_lookup;
        /// <summary>
        /// Every parameter read, lookup and enable decision on this page goes through this service.
        /// </summary>
        private IModelDataService   m_miscService;
        private IAuthenticationService m_authService;
        private TypeIdentService    m_typeIdentService;
        private EventClient         m_eventClient;
        private CultureSwitcher     m_cultureSwitcher;
        /// <summary>
        /// Stays false until the first attach to a parent, so that attach can skip rebuilding the
        /// feature list the constructor has just built.
        /// </summary>
        private bool                m_isInitialized;

        /// <summary>
        /// Lowest configuration version whose UDP telegram carries selectable features. Version
        /// compares component by component, so "5.10" counts as newer than "5.6".
        /// </summary>
        private readonly Version m_udpFeaturesMinVersion = new Version("5.6");

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MiscUdpModCtrl"/> class.
        /// </summary>
        public MiscUdpModCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;

            // With a null lookup every service field stays null.
            if (m_lookup != null)
            {
                m_miscService = ModelServiceSelector.LookFor(m_lookup, "Misc");
                m_authService = m_lookup.LookFor<IAuthenticationService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_typeIdentService = lookup.LookFor<TypeIdentService>();
            }
            if (m_eventClient != null)
            {
                // The handler only acts while the page has a parent.
                m_eventClient.UserLevelChanged += new Action<eUserLevel, string>(OnUserLevelChanged);
            }

            // The controls must exist before binding and before the version check below touches
            // the feature list box and its label.
            InitializeComponent();
            InitializeBinding();

            string conf1Version = (m_typeIdentService?.DtmTypeIdent?.ConfVersion);
            // in sensor versions are defined features at UDP-data-Telegram
            // initialize the Features ListBox while the version is above 5.6 
            // otherwise hide the Features ListBox
            if (!string.IsNullOrEmpty(conf1Version) && m_udpFeaturesMinVersion <= new Version(conf1Version))
                InitializeFeaturesListBox();
            else
                HideUpdFeatures();

            // set language resource
            m_cultureSwitcher.ApplyLanguage(this);
        }

        #endregion

        #region event handling

        /// <summary>
        /// Raises the <see cref="Control.ParentChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent marks the page being shown and a null Parent marks it being
            // removed, so subscriptions are added and removed in pairs.
            base.OnParentChanged(e);

            if (Parent != null)   // on show
            {
                // hide SendAndSave button
                if (m_parentAppPanel != null)
                    m_parentAppPanel.ActionArea.Hide();

                // Removed again when Parent becomes null, so repeated show and hide cycles keep a
                // single subscription. Delegates compare by target and method, which lets a new
                // delegate instance unsubscribe the old one.
                m_eventClient.Misc_ParameterValueChanged += new Action<IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave += new Action(ResetAllModifedParamStates);

                // set parameter dependencies
                SetParamDependencies(m_selectIncludeBeamValue.Id);
                // Runs after the include-beam-value pass. A UDP format other than "active"
                // therefore disables everything that pass enabled, and an "active" format reruns
                // that pass itself.
                SetParamDependencies(m_selectUdpFormat.Id);
                // Brings the enumeration combo in line with the numeric beam value type that was
                // loaded.
                SetParamDependencies(m_numBeamValueType.Id);

                // validate parameter
                CheckDestinationIP(m_miscService.GetParameterById(m_ipDestIp.Id));
                // Validation reads the current parameter values, so status markers are correct
                // before the user edits anything.
                CheckDestinationName(m_miscService.GetParameterById(m_txtDestName.Id));
                CheckAngleSequenz(m_numStartBeamIndex, m_numStopBeamIndex);

                SetDeveloperParameterVisible();
                // Modified markers are cleared only when the service holds no unsaved changes.
                ResetAllModifedParamStates();

                // The constructor already filled the feature list for the first attach.
                if (!m_isInitialized)
                {
                    m_isInitialized = true;
                    return;
                }

                // On later attaches the version and UDPDataConfig are read again, so the list
                // reflects the current state rather than the one seen at construction.
                string conf1Version = (m_typeIdentService?.DtmTypeIdent?.ConfVersion);
                // in sensor versions are defined features at UDP-data-Telegram
                // initialize the Features ListBox while the version is above 5.6 
                // otherwise hide the Features ListBox
                if (!string.IsNullOrEmpty(conf1Version) && m_udpFeaturesMinVersion <= new Version(conf1Version))
                {
                    if (!m_udpFeaturesListBox.Visible)
                        ShowUpdFeatures();
                    // The list is cleared first so that initialising again does not append
                    // duplicate items.
                    m_udpFeaturesListBox.Items.Clear();
                    InitializeFeaturesListBox();
                }
                else if (m_udpFeaturesListBox.Visible)
                    HideUpdFeatures();
            }
            else
            {
                m_eventClient.Misc_ParameterValueChanged -= new Action<IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave -= new Action(ResetAllModifedParamStates);
            }
        }

        private void OnUserLevelChanged(eUserLevel userLevel, string userLevelTxt)
        {
            // Visibility is updated only while the page is shown; OnParentChanged applies it on
            // the next show.
            if (this.Parent != null)
            {
                SetDeveloperParameterVisible();
            }
        }

        /// <summary>
        /// Shows the raw numeric beam value type only at Service level or above. A null
        /// authentication service keeps it hidden.
        /// </summary>
        private void SetDeveloperParameterVisible()
        {
            m_numBeamValueType.Visible = false;
            if (m_authService != null && m_authService.UserLevel >= eUserLevel.Service)
                m_numBeamValueType.Visible = true;
        }

        /// <summary>
        /// Runs on show and after save. If the service is still dirty, every marker stays as it is.
        /// </summary>
        private void ResetAllModifedParamStates()
        {
            if (!m_miscService.IsDirty)
            {
                m_selectUdpFormat.ParamStatus.Modified = false;
                m_selectUdpDest.ParamStatus.Modified = false;
                m_ipDestIp.ParamStatus.Modified = false;
                m_txtDestName.ParamStatus.Modified = false;
                m_numDestPort.ParamStatus.Modified = false;
                m_numScanStep.ParamStatus.Modified = false;
                m_selectIncludeBeamValue.ParamStatus.Modified = false;
                m_selectBeamValueTypeEnum.ParamStatus.Modified = false;
                m_numStartBeamIndex.ParamStatus.Modified = false;
                m_numStopBeamIndex.ParamStatus.Modified = false;
                m_numBeamStep.ParamStatus.Modified = false;
                m_numBeamValueType.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Updates dependencies and states of the controls after a parameter value was changed
        /// </summary>
        private void Parameter_ValueChanged(IParameter parameter)
        {
            // Incoming IDs are reduced to their instance-only path so they compare equal to the
            // control Ids. A change to the beam value type enumeration matches none of these
            // branches; its combo's SelectedValueChanged handler marks it instead.
            if (parameter == null)
                return;

            string paramPath = PathTool.ToInstanceOnlyPath(parameter.ID);

            if (paramPath.Equals(m_selectUdpFormat.Id))
            {
                SetParamDependencies(m_selectUdpFormat.Id);
                m_selectUdpFormat.ParamStatus.Modified = true;
            }
            else if (paramPath.Equals(m_selectUdpDest.Id))
            {
                // destination ip
                m_miscService.SetParamCtrlEnabled(m_ipDestIp);
                CheckDestinationIP(m_miscService.GetParameterById(m_ipDestIp.Id));
                // The destination selection decides which of IP and name the service enables, and
                // each status indicator follows that result.
                m_ipDestIp.ParamStatus.Visible = m_ipDestIp.ParamCtrlEnabled;
                
                // destination name
                m_miscService.SetParamCtrlEnabled(m_txtDestName);
                CheckDestinationName(m_miscService.GetParameterById(m_txtDestName.Id));
                m_txtDestName.ParamStatus.Visible = m_txtDestName.ParamCtrlEnabled;

                m_selectUdpDest.ParamStatus.Modified = true;
            }
            else if (paramPath.Equals(m_ipDestIp.Id))
            {
                m_ipDestIp.ParamStatus.Modified = true;
                CheckDestinationIP(parameter);
            }
            else if (paramPath.Equals(m_txtDestName.Id))
            {
                m_txtDestName.ParamStatus.Modified = true;
                CheckDestinationName(parameter);
            }
            else if (paramPath.Equals(m_numDestPort.Id))
            {
                m_numDestPort.ParamStatus.Modified = true;
            }
            else if (paramPath.Equals(m_numScanStep.Id))
            {
                m_numScanStep.ParamStatus.Modified = true;
            }
            else if (paramPath.Equals(m_selectIncludeBeamValue.Id))
            {
                // if true and BeamValueTypeEnum is available then Include BeamValueType with default
                if (parameter.Data.StringValue.Equals("active"))
                {
                    // check is BeamValueTypeEnum available
                    string beamValueTypeEnumParamId = PathTool.JoinPath("M:1.UDPModASet:1", "BeamValueTypeEnum");
                    // When include-beam-value turns "active", the numeric beam value type is
                    // either copied from the enumeration combo, if that parameter is available, or
                    // set to BeamValueTypeDefault.
                    var beamValueTypeEnumParam = m_miscService.GetParameterById(beamValueTypeEnumParamId);

                    if (beamValueTypeEnumParam.IsAvailable())
                    {
                        SetBeamValueTypeDependencies(m_selectBeamValueTypeEnum, m_numBeamValueType);
                    }
                    else
                    {
                        m_numBeamValueType.EditCtrl.Value = BeamValueTypeDefault;
                    }
                }

                SetParamDependencies(m_selectIncludeBeamValue.Id);
                m_selectIncludeBeamValue.ParamStatus.Modified = true;
            }
            else if (paramPath.Equals(m_numStartBeamIndex.Id))
            {
                m_numStartBeamIndex.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numStartBeamIndex, m_numStopBeamIndex);
            }
            else if (paramPath.Equals(m_numStopBeamIndex.Id))
            {
                m_numStopBeamIndex.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numStartBeamIndex, m_numStopBeamIndex);
            }
            else if (paramPath.Equals(m_numBeamStep.Id))
            {
                m_numBeamStep.ParamStatus.Modified = true;
            }
            else if (paramPath.Equals(m_numBeamValueType.Id))
            {
                SetParamDependencies(m_numBeamValueType.Id);
                m_numBeamValueType.ParamStatus.Modified = true;
            }
        }

        /// <summary>
        /// Copies the chosen enumeration item into the numeric beam value type and marks the combo
        /// as modified.
        /// </summary>
        private void m_selectBeamValueTypeEnum_EditCtrl_SelectedValueChanged(object sender, EventArgs e)
        {
            SetBeamValueTypeDependencies(m_selectBeamValueTypeEnum, m_numBeamValueType);
            m_selectBeamValueTypeEnum.ParamStatus.Modified = true;
        }

        /// <summary>
        /// Checks only an existing, active parameter. For an inactive one, any earlier invalid
        /// marker is left unchanged. The validator returns an empty string for an acceptable
        /// address and a localized message otherwise.
        /// </summary>
        private void CheckDestinationIP(IParameter destinationIP)
        {
            if (destinationIP != null && destinationIP.Active)
            {
                var checkStr = IPAddressValidator.CheckAddress(destinationIP.Data.StringValue, m_cultureSwitcher.Language);
                if (!string.IsNullOrEmpty(checkStr))
                {
                    m_ipDestIp.ParamStatus.SetInvalidModified(checkStr, m_cultureSwitcher.Language);
                    return;
                }
                else
                {
                    m_ipDestIp.ParamStatus.InvalidModified = false;
                }
            }
        }

        /// <summary>
        /// An active destination with an empty name is marked invalid with a localized message that
        /// includes the parameter name. In every other case, including null or inactive, the
        /// invalid marker is cleared.
        /// </summary>
        private void CheckDestinationName(IParameter destinationName)
        {
            if (destinationName != null && destinationName.Active && string.IsNullOrEmpty(destinationName.Data.StringValue))
            {
                string msg = string.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgInvalidUDPDestName", m_cultureSwitcher.Language), destinationName.Name);
                m_txtDestName.ParamStatus.SetInvalidModified(msg, m_cultureSwitcher.Language);
                return;
            }

            m_txtDestName.ParamStatus.InvalidModified = false;
        }

        /// <summary>
        /// Compares the stored values, not the text in the controls. For example, start 10 and stop
        /// 5 mark both controls invalid, and equal values pass. When either control is disabled,
        /// both markers are cleared.
        /// </summary>
        private void CheckAngleSequenz(NumericParamCtrl numStartCtrl, NumericParamCtrl numStopCtrl)
        {
            long startValue = m_miscService.GetValueById<LongData>(numStartCtrl.Id).Value;
            long stopValue = m_miscService.GetValueById<LongData>(numStopCtrl.Id).Value;

            if (stopValue < startValue && numStartCtrl.ParamCtrlEnabled && numStopCtrl.ParamCtrlEnabled)
            {
                string msg = string.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language), 
                    numStartCtrl.ParamNameCtrl.Text, numStopCtrl.ParamNameCtrl.Text);

                numStartCtrl.ParamStatus.SetInvalidModified(msg, m_cultureSwitcher.Language);
                numStopCtrl.ParamStatus.SetInvalidModified(msg, m_cultureSwitcher.Language);
            }
            else
            {
                numStartCtrl.ParamStatus.InvalidModified = false;
                numStopCtrl.ParamStatus.InvalidModified = false;
            }

        }

        /// <summary>
        /// Enables or disables a control and shows or hides its status indicator with it.
        /// </summary>
        private void SetParamCtrlEnabled(ParamCtrlBase paramCtrl, bool enabled)
        {
            paramCtrl.ParamCtrlEnabled = enabled;
            paramCtrl.ParamStatus.Visible = enabled;
        }

        /// <summary>
        /// Set the dependencies of the enable and visible behaviour of all child controls
        /// </summary>
        private void SetParamDependencies(string parameterId)
        {
            // Handles only three IDs: the UDP format, include-beam-value and the numeric beam
            // value type. Any other ID does nothing.
            IParameter param = m_miscService.GetParameterById(parameterId);

            if (parameterId.Equals(m_selectUdpFormat.Id))
            {
                bool visible = false;

                // The controls are enabled only when the format parameter exists, is active and
                // holds "active".
                if (param != null && param.Active && param.Data.StringValue.Equals("active"))
                    visible = true;

                SetParamCtrlEnabled(m_selectUdpDest, visible);
                SetParamCtrlEnabled(m_ipDestIp, visible);
                SetParamCtrlEnabled(m_txtDestName, visible);
                // After the blanket enable, the service narrows IP and name to whatever the
                // destination selection allows.
                if (visible)
                {
                    m_miscService.SetParamCtrlEnabled(m_ipDestIp);
                    m_ipDestIp.ParamStatus.Visible = m_ipDestIp.ParamCtrlEnabled;
                    m_miscService.SetParamCtrlEnabled(m_txtDestName);
                    m_txtDestName.ParamStatus.Visible = m_txtDestName.ParamCtrlEnabled;
                }
                SetParamCtrlEnabled(m_numDestPort, visible);
                SetParamCtrlEnabled(m_numScanStep, visible);
                SetParamCtrlEnabled(m_selectIncludeBeamValue, visible);
                SetParamCtrlEnabled(m_selectBeamValueTypeEnum, visible);
                SetParamCtrlEnabled(m_numStartBeamIndex, visible);
                SetParamCtrlEnabled(m_numStopBeamIndex, visible);
                SetParamCtrlEnabled(m_numBeamStep, visible);
                SetParamCtrlEnabled(m_numBeamValueType, visible);

                // Include-beam-value was just enabled along with everything else, so its own
                // dependents are narrowed again.
                if (visible)
                    SetParamDependencies(m_selectIncludeBeamValue.Id);

                // Clearing the selection while the list is disabled leaves no highlighted row
                // behind.
                m_udpFeaturesListBox.Enabled = visible;
                if (!visible)
                    m_udpFeaturesListBox.SelectedItem = null;
            }
            else if (parameterId.Equals(m_selectIncludeBeamValue.Id))
            {
                bool visible = false;

                if (param != null && param.Active && param.Data.StringValue.Equals("active"))
                    visible = true;

                SetParamCtrlEnabled(m_selectBeamValueTypeEnum, visible);
                SetParamCtrlEnabled(m_numStartBeamIndex, visible);
                SetParamCtrlEnabled(m_numStopBeamIndex, visible);
                // Rerun because the check depends on whether the start and stop controls are
                // enabled, so disabling them clears their invalid markers.
                CheckAngleSequenz(m_numStartBeamIndex, m_numStopBeamIndex);
                SetParamCtrlEnabled(m_numBeamStep, visible);
                SetParamCtrlEnabled(m_numBeamValueType, visible);

            }
            else if (parameterId.Equals(m_numBeamValueType.Id))
            {
                // Selects the combo item whose string equals the numeric value, e.g. numeric "3"
                // with items "1" and "3" selects "3". If no item matches, the combo is marked
                // invalid.
                string beamValueTypeEnumParamId = PathTool.JoinPath("M:1.UDPModASet:1", "BeamValueTypeEnum");
                var beamValueTypeEnumParam = m_miscService.GetParameterById(beamValueTypeEnumParamId);

                // EnumBeamValueType available
                if (beamValueTypeEnumParam.IsAvailable())
                {
                    // only change value if UDP-BeamValueType is used
                    if (param != null && param.Active)
                    {
                        var combo = m_selectBeamValueTypeEnum.EditCtrl;
                        if (combo == null)
                        {
                            return;
                        }

                        bool valueFound = false;
                        foreach (EnumItem item in combo.Items)
                        {
                            if (item.StringValue.Equals(param.Data.StringValue))
                            {
                                valueFound = true;
                                // Assigning only when the item differs avoids raising a selection
                                // change for an unchanged value.
                                if (!combo.SelectedItem.Equals(item))
                                {
                                    combo.SelectedItem = item;
                                }
                            }
                        }

                        if (!valueFound)
                        {
                            string msg = Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgInvalidUDPBeamValueType", m_cultureSwitcher.Language);
                            m_selectBeamValueTypeEnum.ParamStatus.SetInvalidModified(msg, m_cultureSwitcher.Language);
                            return;
                        }
                        else
                        {
                            m_selectBeamValueTypeEnum.ParamStatus.InvalidModified = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// set the cmb value in the EnumData-parameter
        /// this parameter can only have the same value like the cmb
        /// </summary>
        private void SetBeamValueTypeDependencies(SelectParamCtrl enumCtrl, NumericParamCtrl numericCtrl)
        {
            // Copies the selected item's string, parsed as an integer, into the numeric control;
            // e.g. item "4" sets 4. A string that does not parse leaves the numeric value
            // unchanged, and so does an unavailable enumeration parameter.
            if ((enumCtrl == null) || (numericCtrl == null))
            {
                return;
            }

            var param = m_miscService.GetParameterById(enumCtrl.Id);
            if (param.IsAvailable())
            {
                var combo = enumCtrl.EditCtrl;
                if (combo == null)
                {
                    return;
                }

                var item = (EnumItem)combo.SelectedItem;
                int value = 0;
                if (int.TryParse(item.StringValue, out value))
                {
                    // Assigning only on a difference avoids re-raising a change for the same
                    // value.
                    if (!numericCtrl.EditCtrl.Value.Equals(value))
                    {
                        numericCtrl.EditCtrl.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Initialize the UDP features and set the checkstate with the active features from the UDPDataConfig
        /// </summary>
        private void InitializeFeaturesListBox()
        {
            // The UDPDataConfig value is parsed as an unsigned integer and written in base 2, and
            // each character then stands for one feature bit.
            char activeMark = '1';
            int toBaseNumber = 2; // from wich base to another

            // set items in the features listbox
            char[] udpDataConfigBinArray = Convert.ToString(Convert.ToUInt32(GetUdpDataConfigParameter().Data.StringValue), toBaseNumber).ToCharArray();
            // Reversing puts bit 0 at index 0. For example, "6" becomes "110" and then "011", so
            // bits 1 and 2 are active. Bits beyond the string's length, where leading zeros were
            // dropped, count as inactive.
            Array.Reverse(udpDataConfigBinArray);
            // Adding an item with a check state raises ItemCheck. The handler is detached so that
            // filling the list does not write a partial mask back to the parameter.
            m_udpFeaturesListBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_udpFeaturesListBox_ItemCheck);
            foreach (var item in UdpFeatures.GetUdpFeatureList(m_cultureSwitcher))
            {
                bool isActive = (udpDataConfigBinArray.Length > item.FeatureBit) && udpDataConfigBinArray[(int)item.FeatureBit].Equals(activeMark);
                m_udpFeaturesListBox.Items.Add(item, isActive);
            }
            m_udpFeaturesListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_udpFeaturesListBox_ItemCheck);
            // set labeltext
            m_udpFeaturesLabel.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("UDPFeatures", m_cultureSwitcher.Language);
        }

        private void HideUpdFeatures()
        {
            m_udpFeaturesLabel.Visible = false;
            m_udpFeaturesListBox.Visible = false;
        }

        private void ShowUpdFeatures()
        {
            m_udpFeaturesLabel.Visible = true;
            m_udpFeaturesListBox.Visible = true;
        }

        /// <summary>
        /// Resolves the parameter that holds the feature bit mask, which both the list setup and
        /// the check handler use.
        /// </summary>
        private IParameter GetUdpDataConfigParameter()
        {
            string path = PathTool.JoinPath("M:1.UDPModASet:1", "UDPDataConfig");
            return m_miscService.GetParameterById(path);
        }

        /// <summary>
        /// Rebuilds the whole mask from every item. ItemCheck fires before the state changes, so
        /// the item being toggled uses e.NewValue. For example, bits 0 and 2 checked give 1 | 4 =
        /// 5, which is written as "5".
        /// </summary>
        private void m_udpFeaturesListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var features = m_udpFeaturesListBox.Items;
            uint udpDataConfigBinHexString = 0;
            for (int i = 0; i < features.Count; i++)
            {
                UdpFeatureItem item = features[i] as UdpFeatureItem;
                var state = m_udpFeaturesListBox.GetItemCheckState(i);
                if (i.Equals(e.Index))
                    state = e.NewValue;

                if (state.Equals(CheckState.Checked))
                    udpDataConfigBinHexString |= 1U << (int)item.FeatureBit;
            }

            GetUdpDataConfigParameter().Data.StringValue = udpDataConfigBinHexString.ToString();
            // Clears the selection so the toggled row is not left highlighted.
            m_udpFeaturesListBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Switches the background to the window or control system colour so the disabled list
        /// looks inactive.
        /// </summary>
        private void m_udpFeaturesListBox_EnabledChanged(object sender, EventArgs e)
        {
            if (m_udpFeaturesListBox.Enabled)
            {
                m_udpFeaturesListBox.BackColor = SystemColors.Window;
            }
            else
            {
                m_udpFeaturesListBox.BackColor = SystemColors.Control;
            }
        }

        #endregion


        #region  Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes and their layouts from resources and wires the combo's
        /// SelectedValueChanged and the list's ItemCheck and EnabledChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiscUdpModCtrl));
            this.m_GBUdpSettings = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_udpSettingsLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_selectUdpFormat = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_selectUdpDest = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_numScanStep = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_ipDestIp = new Ixmerix.UIControlLibrary.IpParamCtrl();
            this.m_txtDestName = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_numDestPort = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_GBUdpMeaContent = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_udpMeaContentLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_selectIncludeBeamValue = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_numBeamStep = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_numStopBeamIndex = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_selectBeamValueTypeEnum = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_numStartBeamIndex = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_numBeamValueType = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_udpFeaturesListBox = new System.Windows.Forms.CheckedListBox();
            this.m_udpFeaturesLabel = new System.Windows.Forms.Label();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_GBUdpSettings.SuspendLayout();
            this.m_udpSettingsLayout.SuspendLayout();
            this.m_numScanStep.EditCtrl.BeginInit();
            this.m_numDestPort.EditCtrl.BeginInit();
            this.m_GBUdpMeaContent.SuspendLayout();
            this.m_udpMeaContentLayout.SuspendLayout();
            this.m_numBeamStep.EditCtrl.BeginInit();
            this.m_numStopBeamIndex.EditCtrl.BeginInit();
            this.m_numStartBeamIndex.EditCtrl.BeginInit();
            this.m_numBeamValueType.EditCtrl.BeginInit();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GBUdpSettings
            // 
            resources.ApplyResources(this.m_GBUdpSettings, "m_GBUdpSettings");
            this.m_GBUdpSettings.Controls.Add(this.m_udpSettingsLayout);
            this.m_GBUdpSettings.Name = "m_GBUdpSettings";
            // 
            // m_udpSettingsLayout
            // 
            resources.ApplyResources(this.m_udpSettingsLayout, "m_udpSettingsLayout");
            this.m_udpSettingsLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_udpSettingsLayout.Controls.Add(this.m_selectUdpFormat, 0, 0);
            this.m_udpSettingsLayout.Controls.Add(this.m_selectUdpDest, 0, 1);
            this.m_udpSettingsLayout.Controls.Add(this.m_numScanStep, 0, 5);
            this.m_udpSettingsLayout.Controls.Add(this.m_ipDestIp, 0, 2);
            this.m_udpSettingsLayout.Controls.Add(this.m_txtDestName, 0, 3);
            this.m_udpSettingsLayout.Controls.Add(this.m_numDestPort, 0, 4);
            this.m_udpSettingsLayout.Name = "m_udpSettingsLayout";
            // 
            // m_selectUdpFormat
            // 
            resources.ApplyResources(this.m_selectUdpFormat, "m_selectUdpFormat");
            this.m_selectUdpFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_selectUdpFormat.BindHelpToControl = true;
            this.m_selectUdpFormat.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectUdpFormat.EditCtrl.FormattingEnabled = true;
            this.m_selectUdpFormat.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectUdpFormat.EditCtrl.Location")));
            this.m_selectUdpFormat.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectUdpFormat.EditCtrl.Margin")));
            this.m_selectUdpFormat.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectUdpFormat.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectUdpFormat.EditCtrl.Size")));
            this.m_selectUdpFormat.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectUdpFormat.EditCtrl.TabIndex")));
            this.m_selectUdpFormat.Name = "m_selectUdpFormat";
            this.m_selectUdpFormat.ParamCtrlEnabled = true;
            this.m_selectUdpFormat.ParamStatusLeft = 250;
            // 
            // m_selectUdpDest
            // 
            resources.ApplyResources(this.m_selectUdpDest, "m_selectUdpDest");
            this.m_selectUdpDest.BackColor = System.Drawing.Color.Transparent;
            this.m_selectUdpDest.BindHelpToControl = true;
            this.m_selectUdpDest.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectUdpDest.EditCtrl.FormattingEnabled = true;
            this.m_selectUdpDest.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectUdpDest.EditCtrl.Location")));
            this.m_selectUdpDest.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectUdpDest.EditCtrl.Margin")));
            this.m_selectUdpDest.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectUdpDest.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectUdpDest.EditCtrl.Size")));
            this.m_selectUdpDest.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectUdpDest.EditCtrl.TabIndex")));
            this.m_selectUdpDest.Name = "m_selectUdpDest";
            this.m_selectUdpDest.ParamCtrlEnabled = true;
            this.m_selectUdpDest.ParamStatusLeft = 250;
            // 
            // m_numScanStep
            // 
            resources.ApplyResources(this.m_numScanStep, "m_numScanStep");
            this.m_numScanStep.BackColor = System.Drawing.Color.Transparent;
            this.m_numScanStep.BindHelpToControl = true;
            this.m_numScanStep.EditCtrl.AutoSelect = false;
            this.m_numScanStep.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numScanStep.EditCtrl.AutoSize")));
            this.m_numScanStep.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numScanStep.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numScanStep.EditCtrl.Location")));
            this.m_numScanStep.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numScanStep.EditCtrl.Margin")));
            this.m_numScanStep.EditCtrl.Name = "m_numEditCtrl";
            this.m_numScanStep.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numScanStep.EditCtrl.Size")));
            this.m_numScanStep.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numScanStep.EditCtrl.TabIndex")));
            this.m_numScanStep.Name = "m_numScanStep";
            this.m_numScanStep.ParamCtrlEnabled = true;
            this.m_numScanStep.ParamStatusLeft = 250;
            // 
            // m_ipDestIp
            // 
            resources.ApplyResources(this.m_ipDestIp, "m_ipDestIp");
            this.m_ipDestIp.BackColor = System.Drawing.Color.Transparent;
            this.m_ipDestIp.BindHelpToControl = true;
            this.m_ipDestIp.EditCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipDestIp.EditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipDestIp.EditCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipDestIp.EditCtrl.IpAddress")));
            this.m_ipDestIp.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ipDestIp.EditCtrl.Location")));
            this.m_ipDestIp.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_ipDestIp.EditCtrl.Margin")));
            this.m_ipDestIp.EditCtrl.MinimumSize = ((System.Drawing.Size)(resources.GetObject("m_ipDestIp.EditCtrl.MinimumSize")));
            this.m_ipDestIp.EditCtrl.Name = "m_ipAddressCtrl";
            this.m_ipDestIp.EditCtrl.ReadOnly = false;
            this.m_ipDestIp.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ipDestIp.EditCtrl.Size")));
            this.m_ipDestIp.EditCtrl.TabIndex = ((int)(resources.GetObject("m_ipDestIp.EditCtrl.TabIndex")));
            this.m_ipDestIp.EditCtrl.Text = resources.GetString("m_ipDestIp.EditCtrl.Text");
            this.m_ipDestIp.Name = "m_ipDestIp";
            this.m_ipDestIp.ParamCtrlEnabled = true;
            this.m_ipDestIp.ParamStatusLeft = 250;
            // 
            // m_txtDestName
            // 
            resources.ApplyResources(this.m_txtDestName, "m_txtDestName");
            this.m_txtDestName.BackColor = System.Drawing.Color.Transparent;
            this.m_txtDestName.BindHelpToControl = true;
            this.m_txtDestName.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtDestName.EditCtrl.Location")));
            this.m_txtDestName.EditCtrl.Name = "m_txtEditCtrl";
            this.m_txtDestName.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtDestName.EditCtrl.Size")));
            this.m_txtDestName.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtDestName.EditCtrl.TabIndex")));
            this.m_txtDestName.MaxByteCnt = ((long)(2147483647));
            this.m_txtDestName.Name = "m_txtDestName";
            this.m_txtDestName.ParamCtrlEnabled = true;
            this.m_txtDestName.ParamStatusLeft = 250;
            // 
            // m_numDestPort
            // 
            resources.ApplyResources(this.m_numDestPort, "m_numDestPort");
            this.m_numDestPort.BackColor = System.Drawing.Color.Transparent;
            this.m_numDestPort.BindHelpToControl = true;
            this.m_numDestPort.EditCtrl.AutoSelect = false;
            this.m_numDestPort.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numDestPort.EditCtrl.AutoSize")));
            this.m_numDestPort.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numDestPort.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numDestPort.EditCtrl.Location")));
            this.m_numDestPort.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numDestPort.EditCtrl.Margin")));
            this.m_numDestPort.EditCtrl.Name = "m_numEditCtrl";
            this.m_numDestPort.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numDestPort.EditCtrl.Size")));
            this.m_numDestPort.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numDestPort.EditCtrl.TabIndex")));
            this.m_numDestPort.Name = "m_numDestPort";
            this.m_numDestPort.ParamCtrlEnabled = true;
            this.m_numDestPort.ParamStatusLeft = 250;
            // 
            // m_GBUdpMeaContent
            // 
            resources.ApplyResources(this.m_GBUdpMeaContent, "m_GBUdpMeaContent");
            this.m_GBUdpMeaContent.Controls.Add(this.m_udpMeaContentLayout);
            this.m_GBUdpMeaContent.Name = "m_GBUdpMeaContent";
            // 
            // m_udpMeaContentLayout
            // 
            resources.ApplyResources(this.m_udpMeaContentLayout, "m_udpMeaContentLayout");
            this.m_udpMeaContentLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_udpMeaContentLayout.Controls.Add(this.m_selectIncludeBeamValue, 0, 0);
            this.m_udpMeaContentLayout.Controls.Add(this.m_numBeamStep, 0, 5);
            this.m_udpMeaContentLayout.Controls.Add(this.m_numStopBeamIndex, 0, 4);
            this.m_udpMeaContentLayout.Controls.Add(this.m_selectBeamValueTypeEnum, 0, 1);
            this.m_udpMeaContentLayout.Controls.Add(this.m_numStartBeamIndex, 0, 3);
            this.m_udpMeaContentLayout.Controls.Add(this.m_numBeamValueType, 0, 2);
            this.m_udpMeaContentLayout.Controls.Add(this.m_udpFeaturesListBox, 1, 6);
            this.m_udpMeaContentLayout.Controls.Add(this.m_udpFeaturesLabel, 0, 6);
            this.m_udpMeaContentLayout.Name = "m_udpMeaContentLayout";
            // 
            // m_selectIncludeBeamValue
            // 
            resources.ApplyResources(this.m_selectIncludeBeamValue, "m_selectIncludeBeamValue");
            this.m_selectIncludeBeamValue.BackColor = System.Drawing.Color.Transparent;
            this.m_selectIncludeBeamValue.BindHelpToControl = true;
            this.m_udpMeaContentLayout.SetColumnSpan(this.m_selectIncludeBeamValue, 2);
            this.m_selectIncludeBeamValue.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectIncludeBeamValue.EditCtrl.FormattingEnabled = true;
            this.m_selectIncludeBeamValue.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectIncludeBeamValue.EditCtrl.Location")));
            this.m_selectIncludeBeamValue.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectIncludeBeamValue.EditCtrl.Margin")));
            this.m_selectIncludeBeamValue.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectIncludeBeamValue.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectIncludeBeamValue.EditCtrl.Size")));
            this.m_selectIncludeBeamValue.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectIncludeBeamValue.EditCtrl.TabIndex")));
            this.m_selectIncludeBeamValue.Name = "m_selectIncludeBeamValue";
            this.m_selectIncludeBeamValue.ParamCtrlEnabled = true;
            this.m_selectIncludeBeamValue.ParamStatusLeft = 250;
            // 
            // m_numBeamStep
            // 
            resources.ApplyResources(this.m_numBeamStep, "m_numBeamStep");
            this.m_numBeamStep.BackColor = System.Drawing.Color.Transparent;
            this.m_numBeamStep.BindHelpToControl = true;
            this.m_udpMeaContentLayout.SetColumnSpan(this.m_numBeamStep, 2);
            this.m_numBeamStep.EditCtrl.AutoSelect = false;
            this.m_numBeamStep.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numBeamStep.EditCtrl.AutoSize")));
            this.m_numBeamStep.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numBeamStep.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numBeamStep.EditCtrl.Location")));
            this.m_numBeamStep.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numBeamStep.EditCtrl.Margin")));
            this.m_numBeamStep.EditCtrl.Name = "m_numEditCtrl";
            this.m_numBeamStep.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numBeamStep.EditCtrl.Size")));
            this.m_numBeamStep.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numBeamStep.EditCtrl.TabIndex")));
            this.m_numBeamStep.Name = "m_numBeamStep";
            this.m_numBeamStep.ParamCtrlEnabled = true;
            this.m_numBeamStep.ParamStatusLeft = 250;
            // 
            // m_numStopBeamIndex
            // 
            resources.ApplyResources(this.m_numStopBeamIndex, "m_numStopBeamIndex");
            this.m_numStopBeamIndex.BackColor = System.Drawing.Color.Transparent;
            this.m_numStopBeamIndex.BindHelpToControl = true;
            this.m_udpMeaContentLayout.SetColumnSpan(this.m_numStopBeamIndex, 2);
            this.m_numStopBeamIndex.EditCtrl.AutoSelect = false;
            this.m_numStopBeamIndex.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numStopBeamIndex.EditCtrl.AutoSize")));
            this.m_numStopBeamIndex.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numStopBeamIndex.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numStopBeamIndex.EditCtrl.Location")));
            this.m_numStopBeamIndex.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numStopBeamIndex.EditCtrl.Margin")));
            this.m_numStopBeamIndex.EditCtrl.Name = "m_numEditCtrl";
            this.m_numStopBeamIndex.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numStopBeamIndex.EditCtrl.Size")));
            this.m_numStopBeamIndex.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numStopBeamIndex.EditCtrl.TabIndex")));
            this.m_numStopBeamIndex.Name = "m_numStopBeamIndex";
            this.m_numStopBeamIndex.ParamCtrlEnabled = true;
            this.m_numStopBeamIndex.ParamStatusLeft = 250;
            // 
            // m_selectBeamValueTypeEnum
            // 
            resources.ApplyResources(this.m_selectBeamValueTypeEnum, "m_selectBeamValueTypeEnum");
            this.m_selectBeamValueTypeEnum.BackColor = System.Drawing.Color.Transparent;
            this.m_selectBeamValueTypeEnum.BindHelpToControl = true;
            this.m_udpMeaContentLayout.SetColumnSpan(this.m_selectBeamValueTypeEnum, 2);
            this.m_selectBeamValueTypeEnum.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectBeamValueTypeEnum.EditCtrl.FormattingEnabled = true;
            this.m_selectBeamValueTypeEnum.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectBeamValueTypeEnum.EditCtrl.Location")));
            this.m_selectBeamValueTypeEnum.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectBeamValueTypeEnum.EditCtrl.Margin")));
            this.m_selectBeamValueTypeEnum.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectBeamValueTypeEnum.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectBeamValueTypeEnum.EditCtrl.Size")));
            this.m_selectBeamValueTypeEnum.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectBeamValueTypeEnum.EditCtrl.TabIndex")));
            this.m_selectBeamValueTypeEnum.EditCtrl.SelectedValueChanged += new System.EventHandler(this.m_selectBeamValueTypeEnum_EditCtrl_SelectedValueChanged);
            this.m_selectBeamValueTypeEnum.Name = "m_selectBeamValueTypeEnum";
            this.m_selectBeamValueTypeEnum.ParamCtrlEnabled = true;
            this.m_selectBeamValueTypeEnum.ParamStatusLeft = 250;
            // 
            // m_numStartBeamIndex
            // 
            resources.ApplyResources(this.m_numStartBeamIndex, "m_numStartBeamIndex");
            this.m_numStartBeamIndex.BackColor = System.Drawing.Color.Transparent;
            this.m_numStartBeamIndex.BindHelpToControl = true;
            this.m_udpMeaContentLayout.SetColumnSpan(this.m_numStartBeamIndex, 2);
            this.m_numStartBeamIndex.EditCtrl.AutoSelect = false;
            this.m_numStartBeamIndex.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numStartBeamIndex.EditCtrl.AutoSize")));
            this.m_numStartBeamIndex.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numStartBeamIndex.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numStartBeamIndex.EditCtrl.Location")));
            this.m_numStartBeamIndex.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numStartBeamIndex.EditCtrl.Margin")));
            this.m_numStartBeamIndex.EditCtrl.Name = "m_numEditCtrl";
            this.m_numStartBeamIndex.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numStartBeamIndex.EditCtrl.Size")));
            this.m_numStartBeamIndex.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numStartBeamIndex.EditCtrl.TabIndex")));
            this.m_numStartBeamIndex.Name = "m_numStartBeamIndex";
            this.m_numStartBeamIndex.ParamCtrlEnabled = true;
            this.m_numStartBeamIndex.ParamStatusLeft = 250;
            // 
            // m_numBeamValueType
            // 
            resources.ApplyResources(this.m_numBeamValueType, "m_numBeamValueType");
            this.m_numBeamValueType.BackColor = System.Drawing.Color.Transparent;
            this.m_numBeamValueType.BindHelpToControl = true;
            this.m_udpMeaContentLayout.SetColumnSpan(this.m_numBeamValueType, 2);
            this.m_numBeamValueType.EditCtrl.AutoSelect = false;
            this.m_numBeamValueType.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numBeamValueType.EditCtrl.AutoSize")));
            this.m_numBeamValueType.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numBeamValueType.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numBeamValueType.EditCtrl.Location")));
            this.m_numBeamValueType.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numBeamValueType.EditCtrl.Margin")));
            this.m_numBeamValueType.EditCtrl.Name = "m_numEditCtrl";
            this.m_numBeamValueType.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numBeamValueType.EditCtrl.Size")));
            this.m_numBeamValueType.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numBeamValueType.EditCtrl.TabIndex")));
            this.m_numBeamValueType.Name = "m_numBeamValueType";
            this.m_numBeamValueType.ParamCtrlEnabled = true;
            this.m_numBeamValueType.ParamStatusLeft = 250;
            // 
            // m_udpFeaturesListBox
            // 
            this.m_udpFeaturesListBox.CheckOnClick = true;
            resources.ApplyResources(this.m_udpFeaturesListBox, "m_udpFeaturesListBox");
            this.m_udpFeaturesListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_udpFeaturesListBox.FormattingEnabled = true;
            this.m_udpFeaturesListBox.MultiColumn = true;
            this.m_udpFeaturesListBox.Name = "m_udpFeaturesListBox";
            this.m_udpFeaturesListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_udpFeaturesListBox_ItemCheck);
            this.m_udpFeaturesListBox.EnabledChanged += new System.EventHandler(this.m_udpFeaturesListBox_EnabledChanged);
            // 
            // m_udpFeaturesLabel
            // 
            resources.ApplyResources(this.m_udpFeaturesLabel, "m_udpFeaturesLabel");
            this.m_udpFeaturesLabel.Name = "m_udpFeaturesLabel";
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_GBUdpSettings, 0, 0);
            this.m_layout.Controls.Add(this.m_GBUdpMeaContent, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // MiscUdpModCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "MiscUdpModCtrl";
            this.m_GBUdpSettings.ResumeLayout(false);
            this.m_GBUdpSettings.PerformLayout();
            this.m_udpSettingsLayout.ResumeLayout(false);
            this.m_udpSettingsLayout.PerformLayout();
            this.m_numScanStep.EditCtrl.EndInit();
            this.m_numDestPort.EditCtrl.EndInit();
            this.m_GBUdpMeaContent.ResumeLayout(false);
            this.m_GBUdpMeaContent.PerformLayout();
            this.m_udpMeaContentLayout.ResumeLayout(false);
            this.m_udpMeaContentLayout.PerformLayout();
            this.m_numBeamStep.EditCtrl.EndInit();
            this.m_numStopBeamIndex.EditCtrl.EndInit();
            this.m_numStartBeamIndex.EditCtrl.EndInit();
            this.m_numBeamValueType.EditCtrl.EndInit();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private LeGroupBox m_GBUdpSettings;
        private LeGroupBox m_GBUdpMeaContent;
        private NumericParamCtrl m_numScanStep;
        private NumericParamCtrl m_numDestPort;
        private NumericParamCtrl m_numBeamStep;
        private NumericParamCtrl m_numStopBeamIndex;
        private NumericParamCtrl m_numStartBeamIndex;
        /// <summary>
        /// Shown only at Service user level or above; its value is kept equal to the enumeration
        /// combo's selected item.
        /// </summary>
        private NumericParamCtrl m_numBeamValueType;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_udpSettingsLayout;
        private GroupBoxLayout m_udpMeaContentLayout;
        private SelectParamCtrl m_selectBeamValueTypeEnum;
        private TextParamCtrl m_txtDestName;
        private IpParamCtrl m_ipDestIp;
        private Label m_udpFeaturesLabel;
        /// <summary>
        /// Each item is a UdpFeatureItem whose FeatureBit selects one bit of UDPDataConfig.
        /// </summary>
        private CheckedListBox m_udpFeaturesListBox;
        private SelectParamCtrl m_selectUdpFormat;
        private SelectParamCtrl m_selectUdpDest;
        private SelectParamCtrl m_selectIncludeBeamValue;

        #endregion

    }
}
