/*
 * Shows a single mode selector parameter inside one group box. While the panel is attached to a
 * parent, it listens for saves on the event client. Whenever the "Config" model service is not
 * dirty, it clears the selector's modified marker; this also runs once on attach.
 */
#region Using Directives

using System;
using System.ComponentModel;
using Telnelin.Common;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.UIControlLibrary;

#endregion


namespace Alrotra.PlutoUI.Configuration
{

    /// <summary>
    /// Parameter-Panel für die Parameter aus dem Gesamtauftrag.
    /// </summary>
    public partial class ReflModParamCtrl : DivParamPanelBase
    {
        #region Fields

        private Ixmerix.UIControlLibrary.LeGroupBox m_gbReflMod;
        private DivSelectParamCtrl m_divReflModSelect;
        private IModelDataService m_configService;

        private Ixmerix.UIControlLibrary.GroupBoxLayout m_ReflModLayout;

        private Alrotra.RS.Common.EventClient m_eventClient;
        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Erzeugt ein neues ParameterPanel-Objekt.
        /// </summary>
        public ReflModParamCtrl(Lookup lookup) 
        : base(lookup)
        {
            if (m_lookup != null)
            {
                // Variation von Model: ModelDataService "Config" wird verwendet.
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
            }

            InitializeComponent();
            InitializeBinding();

            this.m_cultureSwitcher.ApplyLanguage(this);
        }
        #endregion

        #region Event-Handling

        /// <summary>
        /// Subscription and removal are tied to gaining and losing a parent, so a detached panel no
        /// longer reacts to saves.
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

        private void ResetAllValidModifiedStates()
        {
            // A dirty service means unsaved edits remain, so the marker is kept.
            if (!m_configService.IsDirty)
            {
                m_divReflModSelect.ParamStatus.Modified = false;
            }
        }

        #endregion

        #region Initialisierung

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
