using System;
using System.Windows.Forms;
using System.ComponentModel;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Alrotra.RS.Common;

namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// Controlelement zur Einstellung der Tracingeinstellungen.
    /// </summary>
    public partial class MiscTraceModCtrl : DtmAppContent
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
        public MiscTraceModCtrl(Lookup lookup)
            : base(lookup)
        {
            // A null lookup leaves the service, culture switcher and event client null; the
            // controls below are still created.
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_miscService = ModelServiceSelector.LookFor(m_lookup, "Misc");
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_eventClient = m_lookup.LookFor<EventClient>();
            }

            // Controls are created first so that binding and language switching have the check
            // boxes to work on.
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

                // Without the service or the event client (a null lookup) there is nothing to
                // show or to subscribe to.
                if (m_miscService == null || m_eventClient == null)
                {
                    return;
                }

                // The boxes show the model's values, also those an upload or import read in
                // while the page was not shown.
                Misc_ConfigurationChanged(null);
                // Marks are reset before subscribing, and only when nothing is unsaved, so
                // reattaching the page keeps the modified marks of pending changes.
                ResetAllParamStates();
                // Attach and detach are paired on Parent. Removing with a new delegate works
                // because delegates compare equal by target and method.
                m_eventClient.Misc_ParameterValueChanged += new Action<IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave += new Action(ResetAllParamStates);
                m_miscService.ParamContainer.ConfigurationChanged += Misc_ConfigurationChanged;
            }
            else if (m_miscService != null && m_eventClient != null)
            {
                m_eventClient.Misc_ParameterValueChanged -= new Action<IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave -= new Action(ResetAllParamStates);
                m_miscService.ParamContainer.ConfigurationChanged -= Misc_ConfigurationChanged;
            }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Without a service this returns before any Id is set or any handler is attached, so
        /// toggling a check box then changes nothing.
        /// </summary>
        private void InitializeBinding()
        {
            // If a IModelDataService is provided. Setup the binding with it.
            if (m_miscService == null)
            {
                return;
            }

            // TraceEventOSSD
            m_chkEventOSSD.Id =
                PathTool.JoinPath(
                 "M:1.TraceModASet:1",
                 "TraceEventOSSD");
            // Text and initial check state come from the parameter only when it is found. The
            // handler below is attached either way.
            IParameter param = m_miscService.GetParameterById(m_chkEventOSSD.Id);
            if (param != null)
            {
                m_chkEventOSSD.CheckBox.Text = param.Name;
                // This runs before CheckedChanged is hooked, so loading the stored state never
                // writes it back to the parameter.
                UpdateChkEventX(param, m_chkEventOSSD);
            }
            // The handler goes on the inner CheckBox, so EventX_CheckedChanged receives that
            // CheckBox as sender.
            m_chkEventOSSD.CheckBox.CheckedChanged += 
                new EventHandler(EventX_CheckedChanged);

            // TraceEventPfVio
            m_chkEventPfVio.Id =
                PathTool.JoinPath(
                 "M:1.TraceModASet:1",
                 "TraceEventPfVio");
            param = m_miscService.GetParameterById(m_chkEventPfVio.Id);
            if (param != null)
            {
                m_chkEventPfVio.CheckBox.Text = param.Name;
                UpdateChkEventX(param, m_chkEventPfVio);
            }
            m_chkEventPfVio.CheckBox.CheckedChanged +=
                new EventHandler(EventX_CheckedChanged);

            // TraceEventFpSeq
            m_chkEventFpSeq.Id =
                PathTool.JoinPath(
                 "M:1.TraceModASet:1",
                 "TraceEventFpSeq");
            param = m_miscService.GetParameterById(m_chkEventFpSeq.Id);
            if (param != null)
            {
                m_chkEventFpSeq.CheckBox.Text = param.Name;
                UpdateChkEventX(param, m_chkEventFpSeq);
            }
            m_chkEventFpSeq.CheckBox.CheckedChanged +=
                new EventHandler(EventX_CheckedChanged);

            // TraceEventFault
            m_chkEventFault.Id =
                PathTool.JoinPath(
                 "M:1.TraceModASet:1",
                 "TraceEventFault");
            param = m_miscService.GetParameterById(m_chkEventFault.Id);
            if (param != null)
            {
                m_chkEventFault.CheckBox.Text = param.Name;
                UpdateChkEventX(param, m_chkEventFault);
            }
            m_chkEventFault.CheckBox.CheckedChanged +=
                new EventHandler(EventX_CheckedChanged);
        }

        /// <summary>
        /// Sets the four boxes from the Misc model, as it holds them now (a configuration read in
        /// by an upload or import).
        /// </summary>
        private void Misc_ConfigurationChanged(object paramContainer)
        {
            foreach (CheckParamCtrl chkCtrl in new[] { m_chkEventOSSD, m_chkEventPfVio, m_chkEventFpSeq, m_chkEventFault })
            {
                UpdateChkEventX(m_miscService.GetParameterById(chkCtrl.Id), chkCtrl);
            }
        }

        /// <summary>
        /// Set the checkbox if the parameter active property is true and
        /// the parameters string value is "active".
        /// It is only valid if the parameter is active!
        /// </summary>        
        public void UpdateChkEventX(IParameter param, CheckParamCtrl chkCtrl)
        {
            // Set the checkbox if the parameter active property is true and
            // the parameters string value is "active".
            if ((param != null) &&
                param.Active &&
                (param.Data.StringValue.Equals("active")))
            {
                // The comparison is ordinal and case-sensitive. Only exactly "active" on an active
                // parameter checks the box. "inactive", any other value or an inactive parameter
                // clears it.
                chkCtrl.CheckBox.Checked = true;
            }
            // In all other cases be false (including if it is false or no params).
            else
            {
                // Once handlers are hooked, a change of Checked here raises EventX_CheckedChanged,
                // which writes the value back. Setting the value the box already has raises
                // nothing.
                chkCtrl.CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Shared by all four check boxes; the parameter is found through the Id of the sender's
        /// CheckParamCtrl.
        /// </summary>
        private void EventX_CheckedChanged(object sender, EventArgs e)
        {
            CheckParamCtrl ctrl = null;
            IParameter param = null;
            CheckBox chk = sender as CheckBox;

            if (chk != null)
            {
                // The CheckBox's direct Parent must be the CheckParamCtrl. Otherwise ctrl stays
                // null and nothing is written.
                ctrl = chk.Parent as CheckParamCtrl;
            }

            if (ctrl != null)
            {
                param = m_miscService.GetParameterById(ctrl.Id);
            }

            // Do this only if the parameter is active.
            if ((param != null) && param.Active)
            {
                // Set Paramater string value to "active" or "inactive"
                // depending on the check mark of the checkbox.
                if (ctrl.CheckBox.Checked)
                {
                    // Only the two strings that UpdateChkEventX reads are written. For an inactive
                    // parameter nothing is written, so the box can differ from the stored value.
                    param.Data.StringValue = "active";
                }
                else
                {
                    param.Data.StringValue = "inactive";
                }
            }
        }
        
        /// <summary>
        /// Called on attach and after every save. While the service reports unsaved changes, all
        /// four marks stay as they are.
        /// </summary>
        private void ResetAllParamStates()
        {
            if (!m_miscService.IsDirty)
            {
                m_chkEventOSSD.ParamStatus.State = eParamState.eSaved;
                m_chkEventPfVio.ParamStatus.State = eParamState.eSaved;
                m_chkEventFpSeq.ParamStatus.State = eParamState.eSaved;
                m_chkEventFault.ParamStatus.State = eParamState.eSaved;
            }
        }

        /// <summary>
        /// Raised for every Misc parameter. A parameter that matches none of the four controls is
        /// ignored.
        /// </summary>
        private void Parameter_ValueChanged(IParameter param)
        {
            if (param == null)
            {
                return;
            }

            // All parameters are instance only parameters.
            string path = PathTool.ToInstanceOnlyPath(param.ID);
             
            // Control Ids hold instance-only paths, so the incoming ID is reduced to that form
            // first. The comparison is ordinal and case-sensitive.
            if (path.Equals(m_chkEventOSSD.Id))
            {
                // Set Modified State
                m_chkEventOSSD.ParamStatus.State = eParamState.eModified;
            }
            else if (path.Equals(m_chkEventPfVio.Id))
            {
                // Set Modified State
                m_chkEventPfVio.ParamStatus.State = eParamState.eModified;
            }
            else if (path.Equals(m_chkEventFpSeq.Id))
            {
                // Set Modified State
                m_chkEventFpSeq.ParamStatus.State = eParamState.eModified;
            }
            else if (path.Equals(m_chkEventFault.Id))
            {
                // Set Modified State
                m_chkEventFault.ParamStatus.State = eParamState.eModified;
            }
        }

        #endregion
    }
}
