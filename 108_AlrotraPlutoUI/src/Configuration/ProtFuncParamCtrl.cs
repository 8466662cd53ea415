/*
 * Shows the FR mode parameters as a select control and a read-only switch-time field inside a
 * group box. Construction fetches services from the lookup, builds the layout, binds the controls
 * and, for the first protection set, prepares back and next assistant buttons. When the panel gets
 * a parent, it finds the tree nodes for those buttons and adds the buttons to the action area. It
 * also subscribes to parameter-change and after-save events and adds a separator and an add-FR
 * item to the tool strip. When the parent is removed, it drops the subscriptions. A change of the
 * mode selection updates the switch-time control's enabled state and refreshes the assigned
 * signals.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.FieldEditor;
using Alrotra.RS.Common;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.Common.Crypt;
using Telnelin.Common;

#endregion


namespace Alrotra.PlutoUI.Configuration
{
    public partial class ProtFuncParamCtrl : DivParamPanelBase
    {
        #region Properties

        /// <summary>
        /// Raw parameter path that the assistant successor is built from; the lookup-only
        /// constructor leaves it empty.
        /// </summary>
        string m_IdBase = string.Empty;

        #endregion


        #region Construction

        /// <summary>
        /// Only this constructor creates the IOManager, which the FR selection check relies on.
        /// </summary>
        public ProtFuncParamCtrl(Lookup lookup, string IdBase, AssignedSignalsInfo assignedSignalsInfo = null) : base(lookup)
        {
            m_IdBase = IdBase;
            m_assignedSignalsInfo = assignedSignalsInfo;
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
                m_ioManager = new IOManager( m_lookup );
            }
            InitializeComponent();
            InitializeBinding();
            InitAssistence();
            m_cultureSwitcher.ApplyLanguage(this);
        }

        /// <summary>
        /// Leaves the base path empty and sets neither the IOManager nor the signals info.
        /// </summary>
        public ProtFuncParamCtrl(Lookup lookup) : base(lookup)
        {
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }
            InitializeComponent();
            InitializeBinding();
            InitAssistence();
            m_cultureSwitcher.ApplyLanguage(this);
        }

        /// <summary>
        /// When the base path's "ProtSet" instance is above 1, it returns early, so both references
        /// stay null and every later use skips them. The successor targets the FR with index 1
        /// under the base path, and the predecessor is named after OSSDParamCtrl. Watching the
        /// confirm button re-evaluates both buttons whenever its enabled state flips.
        /// </summary>
        private void InitAssistence()
        {
            Path idBasePath = null;
            PathTool.ConvertPath(m_IdBase, out idBasePath);
            if (idBasePath.GetInstance("ProtSet") > 1)
                return;
            m_successor = new AssistenceReference(m_configService.CreateRawPath(m_IdBase, m_parameterAccessProfile.ParameterFR, 1));
            m_successor.Button = new BtnNext(m_cultureSwitcher.Language);
            m_successor.Button.Click += m_successor.BtnAssistence_Click;
            m_predecessor = new AssistenceReference(typeof(OSSDParamCtrl).Name);
            m_predecessor.Button = new BtnBack(m_cultureSwitcher.Language);
            m_predecessor.Button.Click += m_predecessor.BtnAssistence_Click;
            m_btnConfirm.EnabledChanged += BtnConfirm_EnabledChanged;
        }

        private void BtnConfirm_EnabledChanged(object sender, EventArgs e)
        {
            SetBtnAssistenceEnabled(m_successor);
            SetBtnAssistenceEnabled(m_predecessor);
        }

        /// <summary>
        /// A sender that is not a ComboBox passes an empty selection; otherwise the shown item is
        /// turned into its enumeration string value before IOManager decides.
        /// </summary>
        private bool AcceptSignalsRelevantChangeFRSelection( object obj )
        {
            var changedCB = obj as ComboBox;
            var selection = string.Empty;
            if( changedCB != null )
            {
                selection = GetStringValueFromSelectedIndex( changedCB.SelectedItem.ToString(), m_divFRModSelect.Id );
            }
            return m_ioManager.AcceptSignalsRelevantChange( selection, string.Empty, string.Empty );
        }

        /// <summary>
        /// Looks through the parameter's enumeration by display name and throws when nothing
        /// matches, for example when the shown text is not one of the enumeration names.
        /// </summary>
        private string GetStringValueFromSelectedIndex(string selectedValue, string parameterID)
        {
            IParameter parameter = m_configService.GetParameterById(parameterID);
            foreach( var item in parameter.ParameterClass.GetLookup().LookFor<EnumParameterClass>().Enumeration )
            {
                if( item.Value.Name.Equals(selectedValue) )
                    return item.Value.StringValue;
            }
            throw new Exception( "Value " + selectedValue + " wasn't found in Parameter with ID "+ parameterID +"!" );
        }

        /// <summary>
        /// A null reference means InitAssistence returned early.
        /// </summary>
        private void SetBtnAssistenceEnabled(AssistenceReference reference)
        {
            if (reference == null)
            {
                return;
            }

            // The button is enabled only when its node was found while the confirm button is
            // disabled; in every other case it is disabled.
            if (reference.Node != null && !m_btnConfirm.Enabled)
            {
                reference.Button.Enabled = true;
            }
            else
            {
                reference.Button.Enabled = false;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (Parent != null)
            {
                if (AssignedNode != null)
                {
                    // The predecessor is searched once among the tree's top-level nodes. The
                    // successor is searched again on every attach among the assigned node's
                    // children, so it picks up nodes added since.
                    if (m_predecessor != null && m_predecessor.Node == null)
                    {
                        m_predecessor.Node = AssignedNode.TreeView.Nodes.Find(m_predecessor.Name, false).FirstOrDefault();
                    }

                    if (m_successor != null)
                    {
                        m_successor.Node = AssignedNode.Nodes.Find(m_successor.Name, false).FirstOrDefault();
                    }
                }

                if (m_parentAppPanel != null && m_parentAppPanel.ActionArea != null)
                {
                    if (m_successor != null)
                    {
                        m_parentAppPanel.ActionArea.Controls.Add(m_successor.Button);
                        SetBtnAssistenceEnabled(m_successor);
                    }
                    if (m_predecessor != null)
                    {
                        m_parentAppPanel.ActionArea.Controls.Add(m_predecessor.Button);
                        SetBtnAssistenceEnabled(m_predecessor);
                    }
                }

                // Each attach adds these handlers, and the else branch removes them on detach, so
                // a move between parents leaves one subscription.
                m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;

                m_configService.SetParamCtrlEnabled(m_divFRModSelect);
                m_configService.SetParamCtrlEnabled(m_divNumFRSwitchTim);
                ResetAllValidModifiedStates();

                // A new separator is added on every attach, while the add-FR item is created once
                // and reused.
                var separator = new LeToolStripSeparator {Name = "Sep2Left", Alignment = ToolStripItemAlignment.Left};
                m_toolStripService.Items.Add(separator);
                if (m_addFRItem == null)
                    m_addFRItem = new AddFRItem(m_lookup, AssignedNode);
                m_addFRItem.SetEnabled();
                m_toolStripService.Items.Add(m_addFRItem);
            }
            else
            {
                // Der ParentChanged Event wird auch aufgerufen, wenn ein (Sub)Panel gelöscht wird -> Parent = null. Dieser Fall muss abgefangen werden.
                // So wird hier die Config-Singitur entfernt und mit hinzufuegen wieder aufgenommen.
                m_eventClient.Config_ParameterValueChanged -= Parameter_ValueChanged;
                m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
            }

            SetAutoScrollMinWidth();
        }

        private void SetAutoScrollMinWidth()
        {
            // Only grows the minimum scroll width and keeps the height. A preferred width of 640
            // against a minimum of 500 gives 640; a preferred width of 400 leaves it at 500.
            var layoutWidth = m_layout.GetPreferredSize(Size.Empty).Width;

            if (layoutWidth > AutoScrollMinSize.Width)
            {
                AutoScrollMinSize = new Size(layoutWidth, AutoScrollMinSize.Height);
            }
        }

        private void Parameter_ValueChanged(IParameter parameter)
        {
            if (parameter == null) return;

            // Only the mode selection matters here, since the switch-time control's enabled state
            // is derived from it. Without signals info, the refresh is skipped.
            if (parameter.ID.RawPath.Equals(m_divFRModSelect.Id))
            {
                m_configService.SetParamCtrlEnabled( m_divNumFRSwitchTim );
                m_assignedSignalsInfo?.RefreshSignals(); 
            }

        }

        private void ResetAllValidModifiedStates()
        {
            // While the configuration has unsaved changes, the modified markers are kept.
            if (!m_configService.IsDirty)
            {
                m_divFRModSelect.ParamStatus.Modified = false;
                m_divNumFRSwitchTim.ParamStatus.Modified = false;
            }
        }

        #endregion

        #region Components

        private Ixmerix.UIControlLibrary.LeGroupBox m_gbFRMode;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divFRModSelect;
        private DivNumericParamCtrl m_divNumFRSwitchTim;
        private IModelDataService m_configService;
        private EventClient m_eventClient;
        private LeToolStrip m_toolStripService;
        private ParameterAccessProfile m_parameterAccessProfile;
        private AppContentLayout m_layout;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtFuncParamCtrl));
            this.m_gbFRMode = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_FRModeLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_divFRModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_divNumFRSwitchTim = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbFRMode.SuspendLayout();
            this.m_FRModeLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbFRMode
            // 
            resources.ApplyResources(this.m_gbFRMode, "m_gbFRMode");
            this.m_gbFRMode.Controls.Add(this.m_FRModeLayout);
            this.m_gbFRMode.Name = "m_gbFRMode";
            // 
            // m_FRModeLayout
            // 
            resources.ApplyResources(this.m_FRModeLayout, "m_FRModeLayout");
            this.m_FRModeLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_FRModeLayout.Controls.Add(this.m_divFRModSelect, 0, 0);
            this.m_FRModeLayout.Controls.Add(this.m_divNumFRSwitchTim, 0, 1);
            this.m_FRModeLayout.Name = "m_FRModeLayout";
            // 
            // m_divFRModSelect
            // 
            resources.ApplyResources(this.m_divFRModSelect, "m_divFRModSelect");
            this.m_divFRModSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divFRModSelect.BindHelpToControl = true;
            this.m_divFRModSelect.ConfirmRequired = false;
            this.m_divFRModSelect.DeEncoder = null;
            this.m_divFRModSelect.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            this.m_divFRModSelect.DisplayCtrlWidth = 300;
            this.m_divFRModSelect.Id = "";
            this.m_divFRModSelect.Language = new System.Globalization.CultureInfo("de-DE");
            this.m_divFRModSelect.Name = "m_divFRModSelect";
            this.m_divFRModSelect.ParamStatusLeft = 250;
            // 
            // m_divNumFRSwitchTim
            // 
            resources.ApplyResources(this.m_divNumFRSwitchTim, "m_divNumFRSwitchTim");
            this.m_divNumFRSwitchTim.BackColor = System.Drawing.Color.Transparent;
            this.m_divNumFRSwitchTim.BindHelpToControl = true;
            this.m_divNumFRSwitchTim.ConfirmRequired = false;
            this.m_divNumFRSwitchTim.DeEncoder = null;
            this.m_divNumFRSwitchTim.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            this.m_divNumFRSwitchTim.DisplayCtrlWidth = 100;
            this.m_divNumFRSwitchTim.Id = "";
            this.m_divNumFRSwitchTim.Language = new System.Globalization.CultureInfo("de-DE");
            this.m_divNumFRSwitchTim.Name = "m_divNumFRSwitchTim";
            this.m_divNumFRSwitchTim.ParamStatusLeft = 250;
            this.m_divNumFRSwitchTim.ReadOnly = true;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbFRMode, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // ProtFuncParamCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "ProtFuncParamCtrl";
            this.m_gbFRMode.ResumeLayout(false);
            this.m_gbFRMode.PerformLayout();
            this.m_FRModeLayout.ResumeLayout(false);
            this.m_FRModeLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        AddFRItem m_addFRItem;
        GroupBoxLayout m_FRModeLayout;
        private AssistenceReference m_successor;
        private AssistenceReference m_predecessor;

        /// <summary>
        /// Shows a fixed quick-help page whatever control is passed in.
        /// </summary>
        void DisplaySwitchTimHelp(Control m_divNumFRSwitchTim)
        {
            DisplayHelp(Telnelin.Help.HelpID.CreateQuickHtmlID("R-CModAset-FPInputModSet-FPInputModAset-FPSwitchTim"));
        }

        /// <summary>
        /// Set only by the constructor that takes a base path, and only when the lookup is not
        /// null.
        /// </summary>
        IOManager m_ioManager;
        private AssignedSignalsInfo m_assignedSignalsInfo;
    }
}
