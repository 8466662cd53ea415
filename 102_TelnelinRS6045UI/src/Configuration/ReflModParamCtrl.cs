/*
 * Configuration panel holding a single selection parameter in a group box. While the panel has a
 * parent, it subscribes to the event client's after-save event. On attach and after each save, it
 * clears the selector's modified flag if the config service reports no unsaved changes. It
 * unsubscribes when removed from its parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using LeServices = Alrotra.RS.Common;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class ReflModParamCtrl : DivParamPanelBase
    {
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbReflMod;
        private DivSelectParamCtrl m_divReflModSelect;
        /// <summary>
        /// Config service found under the "Config" key; only its unsaved-changes flag is read here.
        /// </summary>
        private IModelDataService m_configService;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_ReflModLayout;

        private LeServices.EventClient m_eventClient;

        public ReflModParamCtrl(Lookup lookup)
            : base(lookup)
        {
            // With a null lookup both services stay null, and OnParentChanged would dereference
            // the event client on attach.
            if (m_lookup != null)
            {
                m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<LeServices.EventClient>();
            }

            // Controls must exist before binding and language switching run over them.
            InitializeComponent();
            InitializeBinding();

            m_cultureSwitcher.ApplyLanguage(this);
        }

        #region Overrides

        /// <summary>
        /// Subscribing on attach and unsubscribing on detach ties the after-save handler to the
        /// panel's time in the UI.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;
                ResetAllValidModifiedStates();
            }
            else
            {
                m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
            }

            base.OnParentChanged(e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Leaves the modified marker in place while the model still has unsaved changes.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if (!m_configService.IsDirty)
            {
                m_divReflModSelect.ParamStatus.Modified = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReflModParamCtrl));
            this.m_gbReflMod = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_ReflModLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_divReflModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_gbReflMod.SuspendLayout();
            this.m_ReflModLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbReflMod
            // 
            resources.ApplyResources(this.m_gbReflMod, "m_gbReflMod");
            this.m_gbReflMod.Controls.Add(this.m_ReflModLayout);
            this.m_gbReflMod.Name = "m_gbReflMod";
            // 
            // m_ReflModLayout
            // 
            resources.ApplyResources(this.m_ReflModLayout, "m_ReflModLayout");
            this.m_ReflModLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_ReflModLayout.Controls.Add(this.m_divReflModSelect, 0, 0);
            this.m_ReflModLayout.Name = "m_ReflModLayout";
            // 
            // m_divReflModSelect
            // 
            resources.ApplyResources(this.m_divReflModSelect, "m_divReflModSelect");
            this.m_divReflModSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divReflModSelect.DeEncoder = null;
            this.m_divReflModSelect.DisplayCtrlWidth = 150;
            this.m_divReflModSelect.Id = "";
            this.m_divReflModSelect.Name = "m_divReflModSelect";
            this.m_divReflModSelect.ParamStatusLeft = 250;
            this.m_divReflModSelect.ConfirmRequired = false;
            // 
            // ReflModParamCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_gbReflMod);
            this.Name = "ReflModParamCtrl";
            this.m_gbReflMod.ResumeLayout(false);
            this.m_gbReflMod.PerformLayout();
            this.m_ReflModLayout.ResumeLayout(false);
            this.m_ReflModLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
