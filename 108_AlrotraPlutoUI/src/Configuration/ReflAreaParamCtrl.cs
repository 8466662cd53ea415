/*
 * Shows the reflection-area parameters in two group boxes: a mode selector and five numeric
 * parameter controls. While the panel has a parent, it listens to the event client for parameter
 * value changes, checksum changes and saves. A mode change refreshes the enabled states through
 * the config service and re-runs both range checks. A change to an angle or distance re-runs only
 * the matching check. Each check marks both members of a pair invalid when the upper value is
 * below the lower one, and after a save the modified markers are cleared if the config service is
 * no longer dirty.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Common;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.RS6045.TransactionService;
using Alrotra.RS.Common;
using Telnelin.Parameter;

#endregion

// PRQA S 0161 ++ //...nicht realisierbar
// PRQA S 0715 ++ //...verstehe ich nicht.
// PRQA S 4020 ++ // OK, da m_lookup != null

namespace Alrotra.PlutoUI.Configuration
{
	/// <summary>
	/// Parameter-Panel für die Reflexionselement-Parameter aus dem Gesamtauftrag.
	/// </summary>
	public partial class ReflAreaParamCtrl : DivParamPanelBase
	{
		#region Fields

		/// <summary>
		/// Model data service registered as "Config"; it supplies enabled states, stored values and
		/// the dirty flag used below.
		/// </summary>
		private IModelDataService m_configService;
        private LeGroupBox m_gbReflAreaModSelect;
        private DivSelectParamCtrl m_divReflAreaModSelect;
        private LeGroupBox m_gbReflAreaSet;
        private DivNumericParamCtrl m_divNumStartAngle;
        private DivNumericParamCtrl m_divNumAreaCov;
        private DivNumericParamCtrl m_divNumMaxDist;
        private DivNumericParamCtrl m_divNumMinDist;
        private DivNumericParamCtrl m_divNumStopAngle;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_ReflAreaModLayout;
        private GroupBoxLayout m_ReflAreaSetLayout;
        /// <summary>
        /// Source of the config change and save events; the handlers are attached and removed in
        /// OnParentChanged.
        /// </summary>
        private EventClient m_eventClient;

        private string m_IdBase = string.Empty;
        
		#endregion

        #region Construction and Destruction

        /// <summary>
		/// Erzeugt ein neues ParameterPanel-Objekt.
		/// </summary>
        public ReflAreaParamCtrl(Lookup lookup, string IdBase) 
        : base(lookup)
    	{
            m_IdBase = IdBase;
            // Without a lookup, both services stay null.
            if (m_lookup != null)
            {
                // Variation von Model: ModelDataService "Config" wird verwendet.
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<EventClient>();
            }

    		// InitializeComponent must come first because it creates the parameter controls that
    		// every handler in this class reads.
    		InitializeComponent();
    		InitializeBinding();

            this.m_cultureSwitcher.ApplyLanguage(this);
    	}
        #endregion

        #region Event-Handling

        /// <summary>
        /// Handlers are attached when the panel gets a parent and detached when it loses it, so a
        /// removed panel no longer reacts to config events.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                m_eventClient.Config_ChecksumChanged += ChecksumChanged;
                m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;

                // Enabled states are set before the checks because both checks read Enabled and
                // treat a pair with a disabled member as valid.
                m_configService.SetParamCtrlEnabled(m_divNumStartAngle);
                m_configService.SetParamCtrlEnabled(m_divNumStopAngle);
                m_configService.SetParamCtrlEnabled(m_divNumMinDist);
                m_configService.SetParamCtrlEnabled(m_divNumMaxDist);
                m_configService.SetParamCtrlEnabled(m_divNumAreaCov);

                CheckAngleSequenz();
                CheckDistanceSequenz();

                // Clears the modified markers right away if the config service is not dirty.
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

        /// <summary>
        /// Die Änderung eines Parameters hat das Event ausgelöst.
        /// </summary>
        /// <param name="parameter"></param>
        private void Parameter_ValueChanged(IParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }

            string rawPath = parameter.ID.RawPath;
            // string.Equals(string) compares ordinally and case-sensitively, so the raw path must
            // match a control Id exactly.
            if (rawPath.Equals(m_divReflAreaModSelect.Id))
            {
                // A mode change can alter which values are enabled, so the enabled states are
                // refreshed first and then both pairs are re-checked.
                m_configService.SetParamCtrlEnabled(m_divNumStartAngle);
                m_configService.SetParamCtrlEnabled(m_divNumStopAngle);
                m_configService.SetParamCtrlEnabled(m_divNumMinDist);
                m_configService.SetParamCtrlEnabled(m_divNumMaxDist);
                m_configService.SetParamCtrlEnabled(m_divNumAreaCov);

                CheckAngleSequenz();
                CheckDistanceSequenz();
            }
            else if (rawPath.Equals(m_divNumStartAngle.Id) || rawPath.Equals(m_divNumStopAngle.Id))
            {
                CheckAngleSequenz();
            }
            else if (rawPath.Equals(m_divNumMinDist.Id) || rawPath.Equals(m_divNumMaxDist.Id))
            {
                CheckDistanceSequenz();
            }
        }

        /// <summary>
        /// Reacts to the same two pairs as Parameter_ValueChanged but ignores the mode selector.
        /// </summary>
        private void ChecksumChanged(ChecksumChangedArgs args)
        {
            string rawPath = args.Parameter.ID.RawPath;

            if (rawPath.Equals(m_divNumStartAngle.Id) || rawPath.Equals(m_divNumStopAngle.Id))
            {
                CheckAngleSequenz();
            }
            else if (rawPath.Equals(m_divNumMinDist.Id) || rawPath.Equals(m_divNumMaxDist.Id))
            {
                CheckDistanceSequenz();
            }
        }


        /// <summary>
        /// Compares min and max distance, taking each from its edit control when one exists and
        /// otherwise from the stored config value. If either control is disabled, both values stay
        /// 0, so the check passes and any invalid marks are cleared. Example: min 500 and max 300
        /// marks both invalid; 300 and 300 is accepted, since only max &lt; min fails.
        /// </summary>
        private void CheckDistanceSequenz()
        {
            long minDist = 0;
            long maxDist = 0;

            if (m_divNumMinDist.Enabled && m_divNumMaxDist.Enabled)
            {
                if (m_divNumMinDist.EditCtrl != null)
                {
                    minDist = Convert.ToInt64(m_divNumMinDist.EditCtrl.Value);
                }
                else
                {
                    minDist = m_configService.GetValueById<LongData>(m_divNumMinDist.Id).Value;

                }
            
                if (m_divNumMaxDist.EditCtrl !=null)
                {
                    maxDist = Convert.ToInt64(m_divNumMaxDist.EditCtrl.Value);
                }
                else
                {
                    maxDist = m_configService.GetValueById<LongData>(m_divNumMaxDist.Id).Value;
                }
            }
            
            if (maxDist < minDist)
            {
                // The localized message receives the two displayed parameter names as format
                // arguments, and the same text is set on both controls.
                String text = String.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language), m_divNumMinDist.ParamNameCtrl.Text, m_divNumMaxDist.ParamNameCtrl.Text);
                m_divNumMinDist.ParamStatus.SetInvalidModified(text, m_cultureSwitcher.Language);
                m_divNumMaxDist.ParamStatus.SetInvalidModified(text, m_cultureSwitcher.Language);
            }
            else
            {
                // Only InvalidModified is cleared here; the Modified marker stays as it is.
                m_divNumMinDist.ParamStatus.InvalidModified = false;
                m_divNumMaxDist.ParamStatus.InvalidModified = false;
            }
        }

        /// <summary>
        /// Applies the same rule to the angle pair: start 90 and stop 45 marks both controls
        /// invalid, while equal angles pass.
        /// </summary>
        private void CheckAngleSequenz()
        {
            long startAngle = 0;
            long stopAngle = 0;

            if (m_divNumStartAngle.Enabled && m_divNumStopAngle.Enabled)
            {
                if (m_divNumStartAngle.EditCtrl != null)
                {
                    startAngle = Convert.ToInt64(m_divNumStartAngle.EditCtrl.Value);
                }
                else
                {
                    startAngle = m_configService.GetValueById<LongData>(m_divNumStartAngle.Id).Value;
                }


                if (m_divNumStopAngle.EditCtrl != null)
                {
                    stopAngle = Convert.ToInt64(m_divNumStopAngle.EditCtrl.Value);
                }
                else
                {
                    stopAngle = m_configService.GetValueById<LongData>(m_divNumStopAngle.Id).Value;
                }
            }

            if (stopAngle < startAngle)
            {
                String text = String.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language), m_divNumStartAngle.ParamNameCtrl.Text, m_divNumStopAngle.ParamNameCtrl.Text);
                m_divNumStartAngle.ParamStatus.SetInvalidModified(text, m_cultureSwitcher.Language);
                m_divNumStopAngle.ParamStatus.SetInvalidModified(text, m_cultureSwitcher.Language);
            }
            else
            {
                m_divNumStartAngle.ParamStatus.InvalidModified = false;
                m_divNumStopAngle.ParamStatus.InvalidModified = false;
            }
        }

        /// <summary>
        /// Runs on attach and after each save. While the config service is dirty the markers are
        /// kept; otherwise the Modified flag of all six controls is cleared. InvalidModified is not
        /// touched.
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

        #region Initialisierung

        /// <summary>
        /// Builds the control tree: the mode selector goes in row 0 of one group box, the five
        /// numeric controls in rows 0 to 4 of the other, and both boxes in rows 0 and 1 of the
        /// outer layout. Every Id starts empty here, and layout stays suspended until all children
        /// have been added.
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
