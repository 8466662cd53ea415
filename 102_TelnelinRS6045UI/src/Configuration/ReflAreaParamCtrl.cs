/*
 * Configuration panel with one mode selector and five numeric parameter controls. It flags the
 * start/stop angle pair, or the min/max distance pair, as invalid whenever the second value is
 * smaller than the first. When the panel gets a parent, it subscribes to the event client's
 * checksum, value-changed and after-save events, then refreshes the numeric controls' enablement
 * through the config service, runs both order checks and clears modified flags. When it loses its
 * parent, it unsubscribes. A change to the mode selector re-runs enablement and both checks, while
 * a change to one member of a pair re-runs only that pair's check.
 */
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.RS6045.Properties;
using LeServices = Alrotra.RS.Common;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class ReflAreaParamCtrl : DivParamPanelBase
    {
        /// <summary>
        /// Config service found under the "Config" key: it decides control enablement, supplies
        /// fallback values when a control has no edit control, and reports the unsaved-changes
        /// flag.
        /// </summary>
        private IModelDataService m_configService;

        private string m_IdBase = string.Empty;

        private Ixmerix.UIControlLibrary.LeGroupBox m_gbReflAreaModSelect;
        private DivSelectParamCtrl m_divReflAreaModSelect;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbReflAreaSet;
        private DivNumericParamCtrl m_divNumStartAngle;
        private DivNumericParamCtrl m_divNumAreaCov;
        private DivNumericParamCtrl m_divNumMaxDist;
        private DivNumericParamCtrl m_divNumMinDist;
        private DivNumericParamCtrl m_divNumStopAngle;
        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_ReflAreaModLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_ReflAreaSetLayout;

        /// <summary>
        /// Source of the checksum, parameter-value and after-save events handled below;
        /// OnParentChanged uses it and m_configService without null checks, so a parented panel
        /// needs a lookup that supplied both.
        /// </summary>
        private LeServices.EventClient m_eventClient;

        public ReflAreaParamCtrl(Lookup lookup, string IdBase)
            : base(lookup)
        {
            m_IdBase = IdBase; 
            if (m_lookup != null)
            {
                m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<LeServices.EventClient>();
            }
            
            // The child controls are created here, so binding and language switching must come
            // after this call to find them.
            InitializeComponent();
            InitializeBinding();

            m_cultureSwitcher.ApplyLanguage(this);
        }

        #region Overrides

        /// <summary>
        /// Subscriptions follow the parent: attaching hooks the three events and refreshes state,
        /// detaching unhooks them so a removed panel no longer reacts.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                m_eventClient.Config_ChecksumChanged += ChecksumChanged;
                m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;

                // Enablement must be applied before the order checks, because both checks read
                // Enabled to decide whether to compare at all.
                m_configService.SetParamCtrlEnabled(m_divNumStartAngle);
                m_configService.SetParamCtrlEnabled(m_divNumStopAngle);
                m_configService.SetParamCtrlEnabled(m_divNumMinDist);
                m_configService.SetParamCtrlEnabled(m_divNumMaxDist);
                m_configService.SetParamCtrlEnabled(m_divNumAreaCov);

                CheckAngleSequenz();
                CheckDistanceSequenz();

                // Clears stale modified markers on attach, but only when the model has nothing
                // unsaved.
                ResetAllValidModifiedStates();
            }
            else
            {
                m_eventClient.Config_ChecksumChanged -= ChecksumChanged;
                m_eventClient.Config_ParameterValueChanged -= Parameter_ValueChanged;
                m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
            }
           
            base.OnParentChanged(e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Dispatches on the parameter's raw path; a null parameter is ignored.
        /// </summary>
        private void Parameter_ValueChanged(IParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }

            string path = parameter.ID.RawPath;

            // The mode selector can change which numeric controls are enabled, so enablement is
            // re-applied first and then both pairs are re-checked with the new Enabled states.
            if (path.Equals(m_divReflAreaModSelect.Id))
            {
                m_configService.SetParamCtrlEnabled(m_divNumStartAngle);
                m_configService.SetParamCtrlEnabled(m_divNumStopAngle);
                m_configService.SetParamCtrlEnabled(m_divNumMinDist);
                m_configService.SetParamCtrlEnabled(m_divNumMaxDist);
                m_configService.SetParamCtrlEnabled(m_divNumAreaCov);

                CheckAngleSequenz();
                CheckDistanceSequenz();
            }
            else if (path.Equals(m_divNumStartAngle.Id) || path.Equals(m_divNumStopAngle.Id))
            {
                CheckAngleSequenz();
            }
            else if (path.Equals(m_divNumMinDist.Id) || path.Equals(m_divNumMaxDist.Id))
            {
                CheckDistanceSequenz();
            }
        }

        /// <summary>
        /// Reacts to the same pair IDs as Parameter_ValueChanged but ignores the mode selector, so
        /// a checksum change never refreshes enablement.
        /// </summary>
        private void ChecksumChanged(ChecksumChangedArgs args)
        {
            string path = args.Parameter.ID.RawPath;

            if (path.Equals(m_divNumStartAngle.Id) || path.Equals(m_divNumStopAngle.Id))
            {
                CheckAngleSequenz();
            }
            else if (path.Equals(m_divNumMinDist.Id) || path.Equals(m_divNumMaxDist.Id))
            {
                CheckDistanceSequenz();
            }
        }

        /// <summary>
        /// Each value is read from the on-screen edit control when present (the user's current
        /// input), otherwise from the stored LongData in the config service.
        /// </summary>
        private void CheckDistanceSequenz()
        {
            long minValue = 0;
            long maxValue = 0;

            // If either control is disabled, both values stay 0, the comparison 0 < 0 fails and
            // any earlier invalid flag is cleared.
            if (m_divNumMinDist.Enabled && m_divNumMaxDist.Enabled)
            {
                if (m_divNumMinDist.EditCtrl != null)
                {
                    minValue = Convert.ToInt64(m_divNumMinDist.EditCtrl.Value);
                }
                else
                {
                    minValue = m_configService.GetValueById<LongData>(m_divNumMinDist.Id).Value;
                }

                if (m_divNumMaxDist.EditCtrl != null)
                {
                    maxValue = Convert.ToInt64(m_divNumMaxDist.EditCtrl.Value);
                }
                else
                {
                    maxValue = m_configService.GetValueById<LongData>(m_divNumMaxDist.Id).Value;
                }
            }

            // Equal values are accepted; for example, min 500 and max 200 gives 200 < 500, so both
            // controls are flagged.
            if (maxValue < minValue)
            {
                // "{0} und {1} " in falscher Reihenfolge

                string message = string.Format(
                    Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language),
                    m_divNumMinDist.ParamNameCtrl.Text,
                    m_divNumMaxDist.ParamNameCtrl.Text);

                // Both controls of the pair get the same message so the error shows on each.
                m_divNumMinDist.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
                m_divNumMaxDist.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
            }
            else
            {
                // Clearing only InvalidModified leaves the plain Modified flag untouched.
                m_divNumMinDist.ParamStatus.InvalidModified = false;
                m_divNumMaxDist.ParamStatus.InvalidModified = false;
            }
        }

        /// <summary>
        /// Same rule as CheckDistanceSequenz, applied to start and stop angle. For example, start
        /// 270 and stop 90 gives 90 &lt; 270, so both are flagged, while start 90 and stop 270
        /// clears the flags.
        /// </summary>
        private void CheckAngleSequenz()
        {
            long startValue = 0;
            long endValue = 0;

            // With either angle control disabled, both values stay 0 and the pair is treated as
            // valid.
            if (m_divNumStartAngle.Enabled && m_divNumStopAngle.Enabled)
            {
                if (m_divNumStartAngle.EditCtrl != null)
                {
                    startValue = Convert.ToInt64(m_divNumStartAngle.EditCtrl.Value);
                }
                else
                {
                    startValue = m_configService.GetValueById<LongData>(m_divNumStartAngle.Id).Value;
                }

                if (m_divNumStopAngle.EditCtrl != null)
                {
                    endValue = Convert.ToInt64(m_divNumStopAngle.EditCtrl.Value);
                }
                else
                {
                    endValue = m_configService.GetValueById<LongData>(m_divNumStopAngle.Id).Value;
                }
            }

            if (endValue < startValue)
            {
                // "{0} und {1} " in falscher Reihenfolge

                string message = string.Format(
                    Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language),
                    m_divNumStartAngle.ParamNameCtrl.Text,
                    m_divNumStopAngle.ParamNameCtrl.Text);

                m_divNumStartAngle.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
                m_divNumStopAngle.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
            }
            else
            {
                m_divNumStartAngle.ParamStatus.InvalidModified = false;
                m_divNumStopAngle.ParamStatus.InvalidModified = false;
            }
        }

        /// <summary>
        /// Runs on attach and after every save; flags are cleared only if the config service
        /// reports no pending changes, so unsaved edits keep their markers.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if (!m_configService.IsDirty)
            {
                m_divReflAreaModSelect.ParamStatus.Modified = false;

                m_divNumStartAngle.ParamStatus.Modified = false;
                m_divNumStopAngle.ParamStatus.Modified = false;
                m_divNumMinDist.ParamStatus.Modified = false;
                m_divNumMaxDist.ParamStatus.Modified = false;
                m_divNumAreaCov.ParamStatus.Modified = false;
            }
        }
        #endregion
        #region Initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReflAreaParamCtrl));
            this.m_gbReflAreaModSelect = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_ReflAreaModLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_divReflAreaModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_gbReflAreaSet = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_ReflAreaSetLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_divNumStartAngle = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            this.m_divNumStopAngle = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            this.m_divNumAreaCov = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            this.m_divNumMinDist = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            this.m_divNumMaxDist = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbReflAreaModSelect.SuspendLayout();
            this.m_ReflAreaModLayout.SuspendLayout();
            this.m_gbReflAreaSet.SuspendLayout();
            this.m_ReflAreaSetLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbReflAreaModSelect
            // 
            resources.ApplyResources(this.m_gbReflAreaModSelect, "m_gbReflAreaModSelect");
            this.m_gbReflAreaModSelect.Controls.Add(this.m_ReflAreaModLayout);
            this.m_gbReflAreaModSelect.Name = "m_gbReflAreaModSelect";
            // 
            // m_ReflAreaModLayout
            // 
            resources.ApplyResources(this.m_ReflAreaModLayout, "m_ReflAreaModLayout");
            this.m_ReflAreaModLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_ReflAreaModLayout.Controls.Add(this.m_divReflAreaModSelect, 0, 0);
            this.m_ReflAreaModLayout.Name = "m_ReflAreaModLayout";
            // 
            // m_divReflAreaModSelect
            // 
            resources.ApplyResources(this.m_divReflAreaModSelect, "m_divReflAreaModSelect");
            this.m_divReflAreaModSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divReflAreaModSelect.DeEncoder = null;
            this.m_divReflAreaModSelect.DisplayCtrlWidth = 150;
            this.m_divReflAreaModSelect.Id = "";
            this.m_divReflAreaModSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divReflAreaModSelect.Name = "m_divReflAreaModSelect";
            this.m_divReflAreaModSelect.ParamStatusLeft = 250;
            this.m_divReflAreaModSelect.ConfirmRequired = false;
            // 
            // m_gbReflAreaSet
            // 
            resources.ApplyResources(this.m_gbReflAreaSet, "m_gbReflAreaSet");
            this.m_gbReflAreaSet.Controls.Add(this.m_ReflAreaSetLayout);
            this.m_gbReflAreaSet.Name = "m_gbReflAreaSet";
            // 
            // m_ReflAreaSetLayout
            // 
            resources.ApplyResources(this.m_ReflAreaSetLayout, "m_ReflAreaSetLayout");
            this.m_ReflAreaSetLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_ReflAreaSetLayout.Controls.Add(this.m_divNumStartAngle, 0, 0);
            this.m_ReflAreaSetLayout.Controls.Add(this.m_divNumStopAngle, 0, 1);
            this.m_ReflAreaSetLayout.Controls.Add(this.m_divNumMinDist, 0, 2);
            this.m_ReflAreaSetLayout.Controls.Add(this.m_divNumMaxDist, 0, 3);
            this.m_ReflAreaSetLayout.Controls.Add(this.m_divNumAreaCov, 0, 4);
            this.m_ReflAreaSetLayout.Name = "m_ReflAreaSetLayout";
            // 
            // m_divNumStartAngle
            // 
            resources.ApplyResources(this.m_divNumStartAngle, "m_divNumStartAngle");
            this.m_divNumStartAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_divNumStartAngle.DeEncoder = null;
            this.m_divNumStartAngle.DisplayCtrlWidth = 100;
            this.m_divNumStartAngle.Id = "";
            this.m_divNumStartAngle.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divNumStartAngle.Name = "m_divNumStartAngle";
            this.m_divNumStartAngle.ParamStatusLeft = 250;
            this.m_divNumStartAngle.ReadOnly = false;
            this.m_divNumStartAngle.ConfirmRequired = false;
            // 
            // m_divNumStopAngle
            // 
            resources.ApplyResources(this.m_divNumStopAngle, "m_divNumStopAngle");
            this.m_divNumStopAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_divNumStopAngle.DeEncoder = null;
            this.m_divNumStopAngle.DisplayCtrlWidth = 100;
            this.m_divNumStopAngle.Id = "";
            this.m_divNumStopAngle.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divNumStopAngle.Name = "m_divNumStopAngle";
            this.m_divNumStopAngle.ParamStatusLeft = 250;
            this.m_divNumStopAngle.ReadOnly = false;
            this.m_divNumStopAngle.ConfirmRequired = false;
            // 
            // m_divNumAreaCov
            // 
            resources.ApplyResources(this.m_divNumAreaCov, "m_divNumAreaCov");
            this.m_divNumAreaCov.BackColor = System.Drawing.Color.Transparent;
            this.m_divNumAreaCov.DeEncoder = null;
            this.m_divNumAreaCov.DisplayCtrlWidth = 100;
            this.m_divNumAreaCov.Id = "";
            this.m_divNumAreaCov.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divNumAreaCov.Name = "m_divNumAreaCov";
            this.m_divNumAreaCov.ParamStatusLeft = 250;
            this.m_divNumAreaCov.ReadOnly = false;
            this.m_divNumAreaCov.ConfirmRequired = false;
            // 
            // m_divNumMinDist
            // 
            resources.ApplyResources(this.m_divNumMinDist, "m_divNumMinDist");
            this.m_divNumMinDist.BackColor = System.Drawing.Color.Transparent;
            this.m_divNumMinDist.DeEncoder = null;
            this.m_divNumMinDist.DisplayCtrlWidth = 100;
            this.m_divNumMinDist.Id = "";
            this.m_divNumMinDist.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divNumMinDist.Name = "m_divNumMinDist";
            this.m_divNumMinDist.ParamStatusLeft = 250;
            this.m_divNumMinDist.ReadOnly = false;
            this.m_divNumMinDist.ConfirmRequired = false;
            // 
            // m_divNumMaxDist
            // 
            resources.ApplyResources(this.m_divNumMaxDist, "m_divNumMaxDist");
            this.m_divNumMaxDist.BackColor = System.Drawing.Color.Transparent;
            this.m_divNumMaxDist.DeEncoder = null;
            this.m_divNumMaxDist.DisplayCtrlWidth = 100;
            this.m_divNumMaxDist.Id = "";
            this.m_divNumMaxDist.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divNumMaxDist.Name = "m_divNumMaxDist";
            this.m_divNumMaxDist.ParamStatusLeft = 250;
            this.m_divNumMaxDist.ReadOnly = false;
            this.m_divNumMaxDist.ConfirmRequired = false;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbReflAreaModSelect, 0, 0);
            this.m_layout.Controls.Add(this.m_gbReflAreaSet, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // ReflAreaParamCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "ReflAreaParamCtrl";
            this.m_gbReflAreaModSelect.ResumeLayout(false);
            this.m_gbReflAreaModSelect.PerformLayout();
            this.m_ReflAreaModLayout.ResumeLayout(false);
            this.m_ReflAreaModLayout.PerformLayout();
            this.m_gbReflAreaSet.ResumeLayout(false);
            this.m_gbReflAreaSet.PerformLayout();
            this.m_ReflAreaSetLayout.ResumeLayout(false);
            this.m_ReflAreaSetLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
