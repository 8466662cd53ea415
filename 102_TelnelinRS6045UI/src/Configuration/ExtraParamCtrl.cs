/*
 * A panel of extra parameters for the "windows configuration" command, holding one group box with
 * a single select-parameter control. The constructor gets the "Config" model data service and the
 * event client from the lookup before it builds the controls, then calls InitializeBinding and
 * applies the language. While the panel has a parent, it listens for the event client's after-save
 * notification. On that signal it clears the select control's modified flag once the config
 * service has no unsaved changes.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

using Telnelin.FieldEditor;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Alrotra.RS.Common;

namespace Telnelin.RS6045UI.Configuration
{
    /// <summary>
    /// Additional parameters for the cmd "windows configuration"
    /// </summary>
    public partial class ExtraParamCtrl : Telnelin.UIControlLibrary.DivParamPanelBase
    {
        private LeGroupBox m_gbWinManiMod;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divManiModSelect;
        private GroupBoxLayout m_WinManiModLayout;

        private IModelDataService m_configService = null;
        private EventClient m_eventClient = null;
        private string m_idExtra = "";

        /// <summary>
        /// Standard CTOR
        /// </summary>
        public ExtraParamCtrl(Lookup lookup, string id)
            : base(lookup)
        {
            m_idExtra = id;

            if (m_lookup != null)
            {
                m_configService = ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<EventClient>();
            }

            this.InitializeComponent();
            this.InitializeBinding();

            m_cultureSwitcher.ApplyLanguage(this);
        }

        //----------------------
        // reset necessary data
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                m_eventClient.OnAfterSave += new Action(ResetAllValidModifiedStates);
                ResetAllValidModifiedStates();
            }
            else
            {
                // A fresh delegate to the same instance method compares equal to the one added
                // earlier, so this removes the subscription made when the parent was set.
                m_eventClient.OnAfterSave -= new Action(ResetAllValidModifiedStates);
            }

            base.OnParentChanged(e);
        }

        private void ResetAllValidModifiedStates()
        {
            // While the config service is still dirty, the modified marker stays visible.
            if (m_configService.IsDirty == false)
            {
                m_divManiModSelect.ParamStatus.Modified = false;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtraParamCtrl));
            this.m_gbWinManiMod = new LeGroupBox();
            this.m_WinManiModLayout = new GroupBoxLayout();
            this.m_divManiModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_gbWinManiMod.SuspendLayout();
            this.m_WinManiModLayout.SuspendLayout();
            this.SuspendLayout();
            //
            // m_gbWinManiMod
            //
            resources.ApplyResources(this.m_gbWinManiMod, "m_gbWinManiMod");
            this.m_gbWinManiMod.Controls.Add(this.m_WinManiModLayout);
            this.m_gbWinManiMod.Name = "m_gbWinManiMod";
            //
            // m_WinManiModLayout
            //
            resources.ApplyResources(this.m_WinManiModLayout, "m_WinManiModLayout");
            this.m_WinManiModLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_WinManiModLayout.Controls.Add(this.m_divManiModSelect, 0, 0);
            this.m_WinManiModLayout.Name = "m_WinManiModLayout";
            //
            // m_divManiModSelect
            //
            resources.ApplyResources(this.m_divManiModSelect, "m_divManiModSelect");
            this.m_divManiModSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divManiModSelect.DeEncoder = null;
            this.m_divManiModSelect.DisplayCtrlWidth = 150;
            this.m_divManiModSelect.Id = "";
            this.m_divManiModSelect.Name = "m_divManiModSelect";
            this.m_divManiModSelect.ParamStatusLeft = 250;
            this.m_divManiModSelect.ConfirmRequired = false;
            //
            // ExtraParamCtrl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_gbWinManiMod);
            this.Name = "ExtraParamCtrl";
            this.m_gbWinManiMod.ResumeLayout(false);
            this.m_gbWinManiMod.PerformLayout();
            this.m_WinManiModLayout.ResumeLayout(false);
            this.m_WinManiModLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
