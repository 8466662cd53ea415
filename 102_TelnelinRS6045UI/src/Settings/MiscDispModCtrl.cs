/*
 * Settings page with two drop-down parameter controls in a group box, working against the "Misc"
 * model service. The constructor takes the service, culture switcher and event client from the
 * lookup, builds the controls, binds them and applies the language. While the page has a parent it
 * listens for parameter value changes, which mark the matching control modified, and for saves,
 * which mark both controls saved once the service is no longer dirty. Removing the page from its
 * parent drops both subscriptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Alrotra.RS.Common;


namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// Controlelement zur Einstellung der Displayparameter.
    /// </summary>
    public partial class MiscDispModCtrl : DtmAppContent
    {

        #region Private members

        private Lookup m_lookup;

        /// <summary>
        /// Service class with access to displayed data.
        /// </summary>
        private IModelDataService m_miscService;

        private CultureSwitcher m_cultureSwitcher;

        private EventClient m_eventClient;

        private IContainer components;

        private LeGroupBox m_GBDisplay;

        private SelectParamCtrl m_selectDisplayOnCondition;

        private SelectParamCtrl m_selectDisplayOrientation;

        #endregion


        #region Constructors
        /// --------------------------------------------------------------------
        /// <summary>
        /// Standard-Konstruktor. 
        /// Loads all paramater controls and finalizes the initialization
        /// for using a <see cref="IModelDataService"/> for getting the relevant
        /// parameters.
        /// </summary>
        /// --------------------------------------------------------------------
        public MiscDispModCtrl(Lookup lookup)
            : base(lookup)
        {
            // With a null lookup all three services stay null, and the controls are still created
            // and bound.
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_miscService = ModelServiceSelector.LookFor(m_lookup, "Misc");
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_eventClient = m_lookup.LookFor<EventClient>();
            }

            // Creates the controls that the binding and the language switch act on, so it must run
            // before either of them.
            InitializeComponent();

            // If IModelDataService, LookUp is provided do the databinding for all controls.
            InitializeBinding();

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }
        /// --------------------------------------------------------------------
        #endregion
        #region Public methods
        /// <summary>
        /// Called when the parentChanged-Event fires.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                // Hide the Action Area of the App when Content available.
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }

                // Brings the status marks up to date on each showing, before any new change event
                // arrives.
                ResetAllParamStates();
                m_eventClient.Misc_ParameterValueChanged += 
                    new Action<IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave += new Action(ResetAllParamStates);
            }
            else
            {
                // A new delegate built from the same instance and method compares equal to the
                // subscribed one, so this removes the earlier handler.
                m_eventClient.Misc_ParameterValueChanged -= 
                    new Action<IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave -= new Action(ResetAllParamStates);
            }
        }
        #endregion
        #region Private methods
        private void ResetAllParamStates()
        {
            // While unsaved changes remain in the service, the modified marks are kept, even after
            // a save event.
            if (!m_miscService.IsDirty)
            {
                m_selectDisplayOnCondition.ParamStatus.State = eParamState.eSaved;
                m_selectDisplayOrientation.ParamStatus.State = eParamState.eSaved;
            }
        }

        /// <summary>
        /// Receives every changed parameter of the Misc service, not only the two shown here.
        /// </summary>
        private void Parameter_ValueChanged(IParameter param)
        {
            if (param == null)
            {
                return;
            }

            // All parameters are instance only parameters.
            string path = PathTool.ToInstanceOnlyPath(param.ID);

            // The parameter ID is reduced to its instance-only form, the same form as the control
            // Ids. Only an exact match changes a mark; other parameters are ignored.
            if (path.Equals(m_selectDisplayOnCondition.Id))
            {
                // Set Modified State
                m_selectDisplayOnCondition.ParamStatus.State = eParamState.eModified;
            }
            else if (path.Equals(m_selectDisplayOrientation.Id))
            {
                // Set Modified State
                m_selectDisplayOrientation.ParamStatus.State = eParamState.eModified;
            }
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; 
        /// otherwise, false.</param>
        /// --------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes, margins, tab order and texts come from the resource file under each
        /// control's name. Both drop-downs use DropDownList, so only listed values can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiscDispModCtrl));
            this.m_GBDisplay = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_selectDisplayOnCondition = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_selectDisplayOrientation = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_GBDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GBDisplay
            // 
            resources.ApplyResources(this.m_GBDisplay, "m_GBDisplay");
            this.m_GBDisplay.Controls.Add(this.m_selectDisplayOrientation);
            this.m_GBDisplay.Controls.Add(this.m_selectDisplayOnCondition);
            this.m_GBDisplay.Name = "m_GBDisplay";
            // 
            // m_selectDisplayOnCondition
            // 
            resources.ApplyResources(this.m_selectDisplayOnCondition, "m_selectDisplayOnCondition");
            this.m_selectDisplayOnCondition.BackColor = System.Drawing.Color.Transparent;
            this.m_selectDisplayOnCondition.BindHelpToControl = true;
            // 
            // m_selectDisplayOnCondition.EditCtrl
            // 
            this.m_selectDisplayOnCondition.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectDisplayOnCondition.EditCtrl.FormattingEnabled = true;
            this.m_selectDisplayOnCondition.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectDisplayOnCondition.EditCtrl.Location")));
            this.m_selectDisplayOnCondition.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectDisplayOnCondition.EditCtrl.Margin")));
            this.m_selectDisplayOnCondition.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectDisplayOnCondition.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectDisplayOnCondition.EditCtrl.Size")));
            this.m_selectDisplayOnCondition.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectDisplayOnCondition.EditCtrl.TabIndex")));
            this.m_selectDisplayOnCondition.Name = "m_selectDisplayOnCondition";
            this.m_selectDisplayOnCondition.ParamCtrlEnabled = true;
            this.m_selectDisplayOnCondition.ParamStatusLeft = 220;
            // 
            // m_selectDisplayOrientation
            // 
            resources.ApplyResources(this.m_selectDisplayOrientation, "m_selectDisplayOrientation");
            this.m_selectDisplayOrientation.BackColor = System.Drawing.Color.Transparent;
            this.m_selectDisplayOrientation.BindHelpToControl = true;
            // 
            // m_selectDisplayOrientation.EditCtrl
            // 
            this.m_selectDisplayOrientation.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectDisplayOrientation.EditCtrl.FormattingEnabled = true;
            this.m_selectDisplayOrientation.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectDisplayOrientation.EditCtrl.Location")));
            this.m_selectDisplayOrientation.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectDisplayOrientation.EditCtrl.Margin")));
            this.m_selectDisplayOrientation.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectDisplayOrientation.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectDisplayOrientation.EditCtrl.Size")));
            this.m_selectDisplayOrientation.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectDisplayOrientation.EditCtrl.TabIndex")));
            this.m_selectDisplayOrientation.Name = "m_selectDisplayOrientation";
            this.m_selectDisplayOrientation.ParamCtrlEnabled = true;
            this.m_selectDisplayOrientation.ParamStatusLeft = 220;
            // 
            // MiscDispModCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_GBDisplay);
            this.Name = "MiscDispModCtrl";
            this.m_GBDisplay.ResumeLayout(false);
            this.m_GBDisplay.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
