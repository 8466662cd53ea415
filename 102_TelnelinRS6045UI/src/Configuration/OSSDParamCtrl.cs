/*
 * Panel for six parameters in two designer-built groups, with back and next buttons that jump to
 * neighbouring top-level tree nodes. When the panel gains a parent, it resolves the navigation
 * targets, puts the buttons in the host's action area, subscribes to config change and after-save
 * events and refreshes which dependent controls are enabled. When it loses its parent, it
 * unsubscribes. A change of the first selector re-evaluates the second selector, the delay field
 * and the next target, while a change of the second selector re-evaluates only the delay. The
 * navigation buttons follow the confirm button's enabled state.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045UI.Fields;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class OSSDParamCtrl : DivParamPanelBase
    {
        private IModelDataService m_configService;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_funcModeLayout;
        private GroupBoxLayout m_edmLayout;

        /// <summary>
        /// Source of the value-change and after-save events, which are subscribed only while the
        /// panel has a parent.
        /// </summary>
        private Alrotra.RS.Common.EventClient m_eventClient;
        /// <summary>
        /// Only names are set at construction; each Node is found later by searching the tree for
        /// that name.
        /// </summary>
        private AssistenceReference m_successor;
        private AssistenceReference m_predecessor;

        public OSSDParamCtrl(Lookup lookup)
            : base(lookup)
        {
            if (m_lookup != null)
            {
                // Model
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");

                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
            }


            InitializeComponent();
            InitializeBinding();

            InitAssistence();

            // apply language
            m_cultureSwitcher.ApplyLanguage(this);
        }

        private void InitAssistence()
        {
            // The successor is named by a raw config path, so a top-level tree node with that
            // exact name must exist for the next button to work.
            m_successor = new AssistenceReference(m_configService.CreateRawPath("R:1[1].CModAset:1[1]", "ProtSet", 1));
            m_successor.Button = new BtnNext(m_cultureSwitcher.Language);
            m_successor.Button.Click += new EventHandler(m_successor.BtnAssistence_Click);

            m_predecessor = new AssistenceReference("AdmParamCtrl");
            m_predecessor.Button = new BtnBack(m_cultureSwitcher.Language);
            m_predecessor.Button.Click += new EventHandler(m_predecessor.BtnAssistence_Click);

            // Watching the confirm button keeps back and next disabled while unconfirmed edits are
            // pending.
            m_btnConfirm.EnabledChanged += new EventHandler(BtnConfirm_EnabledChanged);
        }

        /// <summary>
        /// Asks before a change only when the stored value differs from the model's inactive value,
        /// and returns true only if the user answers Yes. A missing parameter, or one that is
        /// already inactive, is accepted without asking.
        /// </summary>
        public bool AcceptProtModChange(object obj)
        {
            var item = m_configService.GetParameterById(m_divProtModSelect.Id);
            if (item != null && !item.Data.StringValue.Equals(m_configService.Inactive))
            {
                System.Resources.ResourceManager res = Telnelin.RS6045UI.Properties.Resources.ResourceManager;

                return MessageBox.Show(this,
                        res.GetString("MsgAcceptChange", m_cultureSwitcher.Language) + System.Environment.NewLine +
                        res.GetString("MsgAcceptChange2", m_cultureSwitcher.Language),
                        m_divProtModSelect.ParamNameCtrl.Text,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes;
            }
            return true;
        }

        private void BtnConfirm_EnabledChanged(object sender, EventArgs e)
        {
            this.SetBtnAssistenceEnabled(m_successor);
            this.SetBtnAssistenceEnabled(m_predecessor);
        }

        private void SetBtnAssistenceEnabled(AssistenceReference reference)
        {
            // For example, a found target with confirm disabled enables the button, while a
            // missing target or a pending confirm disables it.
            if (reference.Node != null && !m_btnConfirm.Enabled)
                reference.Button.Enabled = true;
            else
                reference.Button.Enabled = false;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.Parent != null)
            {
                if (this.AssignedNode != null)
                {
                    // The predecessor is looked up once, but the successor is searched again each
                    // time, as in Parameter_ValueChanged. Find with false checks only the
                    // top-level nodes.
                    if (m_predecessor.Node == null)
                        m_predecessor.Node = AssignedNode.TreeView.Nodes.Find(m_predecessor.Name, false).FirstOrDefault();
                    m_successor.Node = AssignedNode.TreeView.Nodes.Find(m_successor.Name, false).FirstOrDefault();
                }

                if (m_parentAppPanel != null && m_parentAppPanel.ActionArea != null)
                {
                    m_parentAppPanel.ActionArea.Controls.Add(m_successor.Button);
                    this.SetBtnAssistenceEnabled(m_successor);

                    m_parentAppPanel.ActionArea.Controls.Add(m_predecessor.Button);
                    this.SetBtnAssistenceEnabled(m_predecessor);
                }

                // Removing with a new delegate works because delegates to the same method and
                // target compare equal, so the handlers never stack across re-parenting.
                m_eventClient.Config_ParameterValueChanged += new Action<Telnelin.Parameter.IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave += new Action(ResetAllValidModifiedStates);

                m_configService.SetParamCtrlEnabled(m_divStopModSelect);
                m_configService.SetParamCtrlEnabled(m_divNumStopDelay);
                this.ResetAllValidModifiedStates();
            }
            else
            {
                m_eventClient.Config_ParameterValueChanged -= new Action<Telnelin.Parameter.IParameter>(Parameter_ValueChanged);
                m_eventClient.OnAfterSave -= new Action(ResetAllValidModifiedStates);
            }

            this.SetAutoScrollMinWidth();
        }

        private void SetAutoScrollMinWidth()
        {
            // The minimum scroll width only ever grows to the layout's preferred width and never
            // shrinks.
            var width = m_layout.GetPreferredSize(Size.Empty).Width;
            if (width > this.AutoScrollMinSize.Width)
            {
                this.AutoScrollMinSize = new Size(width, this.AutoScrollMinSize.Height);
            }
        }

        private void Parameter_ValueChanged(Telnelin.Parameter.IParameter parameter)
        {
            if (parameter == null)
                return;

            // Changes are matched to controls by comparing raw paths with the control Ids.
            if (parameter.ID.RawPath.Equals(m_divProtModSelect.Id))
            {
                m_configService.SetParamCtrlEnabled(m_divStopModSelect);
                m_configService.SetParamCtrlEnabled(m_divNumStopDelay);

                if (this.AssignedNode != null)
                    m_successor.Node = AssignedNode.TreeView.Nodes.Find(m_successor.Name, false).FirstOrDefault();

                this.SetBtnAssistenceEnabled(m_successor);
            }
            else if (parameter.ID.RawPath.Equals(m_divStopModSelect.Id))
            {
                m_configService.SetParamCtrlEnabled(m_divNumStopDelay);
            }
        }

        private void ResetAllValidModifiedStates()
        {
            // Modified flags are cleared only when the model holds no unsaved changes, both after
            // a save and when the panel is shown.
            if (!m_configService.IsDirty)
            {
                m_divProtModSelect.ParamStatus.Modified = false;
                m_divStopModSelect.ParamStatus.Modified = false;
                m_divNumStopDelay.ParamStatus.Modified = false;
                m_divEDMASelect.ParamStatus.Modified = false;
                m_divEDMBSelect.ParamStatus.Modified = false;
                m_divOssdEnableSelect.ParamStatus.Modified = false;
            }
        }
    }
}
