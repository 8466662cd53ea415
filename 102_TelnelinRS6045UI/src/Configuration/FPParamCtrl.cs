/*
 * Edits configuration parameters through a description text field and four select controls, and
 * keeps the two signal-source selectors' enabled and validity state current. Attaching to a parent
 * refreshes both selectors, subscribes to parameter-change and after-save events, and clears
 * modified flags if nothing is unsaved; detaching unsubscribes. Parameter_ValueChanged routes each
 * change by comparing its raw ID path with the control Ids. CheckSigSource asks
 * ConfigModelValidator whether the chosen source is available, then sets or clears an
 * invalid-modified status with a localized message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.UIControlLibrary;
using Telnelin.RS6045.ModelDesc;
using Telnelin.RS6045.Properties;
using Alrotra.RS.Common;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class FPParamCtrl : DivParamPanelBase
    {
        //===================================================================
        #region construction and destruction

        public FPParamCtrl(Lookup lookup, string idFPSet, string idFPModASet)
            : base(lookup)
        {
            m_IdfPSet = idFPSet;
            m_IdfPModASet = idFPModASet;
            // OnParentChanged uses the config service and event client without checks, so both
            // must be found in the lookup here.
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }

            InitializeComponent();
            InitializeBinding();
            m_cultureSwitcher.ApplyLanguage(this);
        }

        #endregion
        //===================================================================
        #region internal and private methods

        private bool InspectSigSourceCB(string itemKey, string paramValue)
        {
            // For example, an unavailable source whose path item equals paramValue still yields
            // true, so a value already selected stays accepted.
            bool cbSigSource = true;
            string sigPortName = ParameterPath.CreateFromPathItem(itemKey).Item;
            cbSigSource = ConfigModelValidator.IsFPEnaModSigSourceAvailable(m_configService, sigPortName);
            if (!cbSigSource && paramValue.Equals(sigPortName))
                cbSigSource = true;
            return cbSigSource;
        }

        private void CheckSigSource(DivSelectParamCtrl sigPortParamCtrl)
        {
            var sigPortParam = m_configService.GetParameterById(sigPortParamCtrl.Id);
            CheckSigSource(sigPortParamCtrl, sigPortParam);
        }

        private void CheckSigSource(DivSelectParamCtrl sigPortParamCtrl, IParameter sigPortParam)
        {
            bool isSigSourceAvailable = true;
            // A missing or inactive parameter counts as available and clears the invalid flag.
            if (sigPortParam != null && sigPortParam.Active)
            {
                isSigSourceAvailable = ConfigModelValidator.IsFPEnaModSigSourceAvailable(m_configService, sigPortParam.Data.StringValue);
            }
            if (isSigSourceAvailable)
                sigPortParamCtrl.ParamStatus.InvalidModified = false;
            else
            {
                // Reached only for an active, non-null parameter. The enum class turns the
                // selected data into the item name shown in the message.
                EnumParameterClass clazz = sigPortParam.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                string msgSigSource = string.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgFPEnaModSigSourceInvalid", m_cultureSwitcher.Language), clazz.Data2Item(sigPortParam.Data).Name);
                sigPortParamCtrl.ParamStatus.SetInvalidModified(msgSigSource, m_cultureSwitcher.Language);
            }
        }

        #endregion
        //-------------------------------------------------------------------
        #region visuals

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // Each selector's enabled state is refreshed before its source is checked.
                m_configService.SetParamCtrlEnabled(m_divSelectSigSource1);
                CheckSigSource(m_divSelectSigSource1);
                m_configService.SetParamCtrlEnabled(m_divSelectSigSource2);
                CheckSigSource(m_divSelectSigSource2);

                m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;
                ResetAllValidModifiedStates();
            }
            else
            {
                // Removing the handlers on detach stops the event client from calling into, and
                // holding a reference to, a control no longer shown.
                m_eventClient.Config_ParameterValueChanged -= Parameter_ValueChanged;
                m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
            }

            base.OnParentChanged(e);
        }

        private void Parameter_ValueChanged(IParameter parameter)
        {
            if (parameter == null) return;
            // The branches are exclusive, and a change whose path matches no control Id is
            // ignored.
            if (parameter.ID.RawPath.Equals(m_txtFPDesc.Id))
            {
                m_txtFPDesc.ParamStatus.Modified = true;
            }
            else
            if (parameter.ID.RawPath.Equals(m_divFPEnaModSelect.Id))
            {
                // A change to the enable mode re-evaluates both source selectors, as either may
                // change state.
                m_configService.SetParamCtrlEnabled(m_divSelectSigSource1);
                CheckSigSource(m_divSelectSigSource1);

                m_configService.SetParamCtrlEnabled(m_divSelectSigSource2);
                CheckSigSource(m_divSelectSigSource2);
            }
            else
            if (parameter.ID.RawPath.Equals(m_divSelectSigSource1.Id))
            {
                // The changed parameter is passed in directly instead of being fetched again.
                CheckSigSource(m_divSelectSigSource1, parameter);
            }
            else
            if (parameter.ID.RawPath.Equals(m_divSelectSigSource2.Id))
            {
                CheckSigSource(m_divSelectSigSource2, parameter);
            }
        }

        private void ResetAllValidModifiedStates()
        {
            // Only the Modified flags are cleared, and only when the service has no unsaved
            // changes; invalid states set by CheckSigSource stay.
            if (!m_configService.IsDirty)
            {
                m_txtFPDesc.ParamStatus.Modified = false;
                m_divSelectMonMod.ParamStatus.Modified = false;
                m_divFPEnaModSelect.ParamStatus.Modified = false;
                m_divSelectSigSource1.ParamStatus.Modified = false;
                m_divSelectSigSource2.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Builds two group boxes stacked in m_layout: the description and monitor select first,
        /// then the enable mode and both signal sources. Every select control starts with an empty
        /// Id.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPParamCtrl));
            this.m_gbFieldPair = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_FieldPairLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_txtFPDesc = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_divSelectMonMod = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_gbFPActivation = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_FPActivationLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_divFPEnaModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_divSelectSigSource1 = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_divSelectSigSource2 = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbFieldPair.SuspendLayout();
            this.m_FieldPairLayout.SuspendLayout();
            this.m_gbFPActivation.SuspendLayout();
            this.m_FPActivationLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbFieldPair
            // 
            resources.ApplyResources(this.m_gbFieldPair, "m_gbFieldPair");
            this.m_gbFieldPair.Controls.Add(this.m_FieldPairLayout);
            this.m_gbFieldPair.Name = "m_gbFieldPair";
            // 
            // m_FieldPairLayout
            // 
            resources.ApplyResources(this.m_FieldPairLayout, "m_FieldPairLayout");
            this.m_FieldPairLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_FieldPairLayout.Controls.Add(this.m_txtFPDesc, 0, 0);
            this.m_FieldPairLayout.Controls.Add(this.m_divSelectMonMod, 0, 1);
            this.m_FieldPairLayout.Name = "m_FieldPairLayout";
            // 
            // m_txtFPDesc
            // 
            resources.ApplyResources(this.m_txtFPDesc, "m_txtFPDesc");
            this.m_txtFPDesc.BackColor = System.Drawing.Color.Transparent;
            this.m_txtFPDesc.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtFPDesc.EditCtrl.Location")));
            this.m_txtFPDesc.EditCtrl.Name = "m_editCtrl";
            this.m_txtFPDesc.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtFPDesc.EditCtrl.Size")));
            this.m_txtFPDesc.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtFPDesc.EditCtrl.TabIndex")));
            this.m_txtFPDesc.MaxByteCnt = 2147483647L;
            this.m_txtFPDesc.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_txtFPDesc.Name = "m_txtFPDesc";
            this.m_txtFPDesc.ParamCtrlEnabled = true;
            this.m_txtFPDesc.ParamStatusLeft = 250;
            // 
            // m_divSelectMonMod
            // 
            resources.ApplyResources(this.m_divSelectMonMod, "m_divSelectMonMod");
            this.m_divSelectMonMod.BackColor = System.Drawing.Color.Transparent;
            this.m_divSelectMonMod.DeEncoder = null;
            this.m_divSelectMonMod.DisplayCtrlWidth = 285;
            this.m_divSelectMonMod.Id = "";
            this.m_divSelectMonMod.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divSelectMonMod.Name = "m_divSelectMonMod";
            this.m_divSelectMonMod.ParamStatusLeft = 250;
            this.m_divSelectMonMod.ConfirmRequired = false;
            // 
            // m_gbFPActivation
            // 
            resources.ApplyResources(this.m_gbFPActivation, "m_gbFPActivation");
            this.m_gbFPActivation.Controls.Add(this.m_FPActivationLayout);
            this.m_gbFPActivation.Name = "m_gbFPActivation";
            // 
            // m_FPActivationLayout
            // 
            resources.ApplyResources(this.m_FPActivationLayout, "m_FPActivationLayout");
            this.m_FPActivationLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_FPActivationLayout.Controls.Add(this.m_divFPEnaModSelect, 0, 0);
            this.m_FPActivationLayout.Controls.Add(this.m_divSelectSigSource1, 0, 1);
            this.m_FPActivationLayout.Controls.Add(this.m_divSelectSigSource2, 0, 2);
            this.m_FPActivationLayout.Name = "m_FPActivationLayout";
            // 
            // m_divFPEnaModSelect
            // 
            resources.ApplyResources(this.m_divFPEnaModSelect, "m_divFPEnaModSelect");
            this.m_divFPEnaModSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divFPEnaModSelect.DeEncoder = null;
            this.m_divFPEnaModSelect.DisplayCtrlWidth = 285;
            this.m_divFPEnaModSelect.Id = "";
            this.m_divFPEnaModSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divFPEnaModSelect.Name = "m_divFPEnaModSelect";
            this.m_divFPEnaModSelect.ParamStatusLeft = 250;
            this.m_divFPEnaModSelect.ConfirmRequired = false;
            // 
            // m_divSelectSigSource1
            // 
            resources.ApplyResources(this.m_divSelectSigSource1, "m_divSelectSigSource1");
            this.m_divSelectSigSource1.BackColor = System.Drawing.Color.Transparent;
            this.m_divSelectSigSource1.DeEncoder = null;
            this.m_divSelectSigSource1.DisplayCtrlWidth = 285;
            this.m_divSelectSigSource1.Id = "";
            this.m_divSelectSigSource1.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divSelectSigSource1.Name = "m_divSelectSigSource1";
            this.m_divSelectSigSource1.ParamStatusLeft = 250;
            this.m_divSelectSigSource1.ConfirmRequired = false;
            // 
            // m_divSelectSigSource2
            // 
            resources.ApplyResources(this.m_divSelectSigSource2, "m_divSelectSigSource2");
            this.m_divSelectSigSource2.BackColor = System.Drawing.Color.Transparent;
            this.m_divSelectSigSource2.DeEncoder = null;
            this.m_divSelectSigSource2.DisplayCtrlWidth = 285;
            this.m_divSelectSigSource2.Id = "";
            this.m_divSelectSigSource2.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divSelectSigSource2.Name = "m_divSelectSigSource2";
            this.m_divSelectSigSource2.ParamStatusLeft = 250;
            this.m_divSelectSigSource2.ConfirmRequired = false;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbFieldPair, 0, 0);
            this.m_layout.Controls.Add(this.m_gbFPActivation, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // FPParamCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "FPParamCtrl";
            this.m_gbFieldPair.ResumeLayout(false);
            this.m_gbFieldPair.PerformLayout();
            this.m_FieldPairLayout.ResumeLayout(false);
            this.m_FieldPairLayout.PerformLayout();
            this.m_gbFPActivation.ResumeLayout(false);
            this.m_gbFPActivation.PerformLayout();
            this.m_FPActivationLayout.ResumeLayout(false);
            this.m_FPActivationLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        //-------------------------------------------------------------------
        #region parameter observing

        private LeGroupBox m_gbFieldPair;
        private TextParamCtrl m_txtFPDesc;
        private DivSelectParamCtrl m_divSelectMonMod;
        private LeGroupBox m_gbFPActivation;
        private DivSelectParamCtrl m_divFPEnaModSelect;
        private DivSelectParamCtrl m_divSelectSigSource2;
        private DivSelectParamCtrl m_divSelectSigSource1;

        /// <summary>
        /// Stays null unless the constructor's lookup supplies a "Config" model service.
        /// </summary>
        private IModelDataService m_configService = null;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_FieldPairLayout;
        private GroupBoxLayout m_FPActivationLayout;
        private EventClient m_eventClient;
        private ParameterAccessProfile m_parameterAccessProfile;

        string m_IdfPModASet = string.Empty;
        string m_IdfPSet = string.Empty;

        #endregion
    } // class FPParamCtrl
} // namespace Telnelin.RS6045UI.Configuration
