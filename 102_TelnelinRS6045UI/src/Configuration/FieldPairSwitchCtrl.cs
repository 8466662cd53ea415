/*
 * Lets the user pick a protection set (or, in common protection mode, a merged pair of sets) and
 * then one active field-pair source, and passes the chosen parameter(s) to one or two
 * FPFollowerCtrl instances. When the control is attached to a parent it reads the ProtMod
 * parameter, builds or hides a second "common" follower group, and queues the filling of the
 * protection-function combo box. Choosing a protection function fills the FP source combo box, and
 * choosing a source drives the followers. Any follower edit locks both combo boxes until
 * ConfirmChanges runs. CheckParamConfirmation keeps the user on this panel while a switch matrix
 * has unconfirmed edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045;
using Telnelin.RS6045.ModelDesc;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;
using Alrotra.RS.Common;
using EventClient = Alrotra.RS.Common.EventClient;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class FieldPairSwitchCtrl : DivParamPanelBase
    {
        /// <summary>
        /// Extra pixels added on the right when FPFollowersPreferredWidthChanged grows
        /// AutoScrollMinSize.
        /// </summary>
        private const int AutoScrollMarginRight = 25;

        /// <summary>
        /// Config model service, event client and access profile are resolved from the lookup in
        /// the constructor and stay null when no lookup is given; InitializeBinding does nothing
        /// without the config service.
        /// </summary>
        private IModelDataService m_configService;
        private EventClient m_eventClient;
        private ParameterAccessProfile m_parameterAccessProfile;
        /// <summary>
        /// The common-follower group, its layout, labels and follower are created lazily by
        /// DisplayCommonFollowerCtrl and stay null until a common ProtMod is seen, which is why
        /// callers test m_fpFollowerCtrlCommon for null.
        /// </summary>
        private LeGroupBox m_gbFollowerCommon;
        private GroupBoxLayout m_commonLayout;
        private TableLayoutLabel m_lblCommon1;
        private TableLayoutLabel m_lblCommon2;
        private FPFollowerCtrl m_fpFollowerCtrlCommon;

        #region construction
        /// <summary>
        /// Services are looked up before InitializeComponent, but follower wiring must come after
        /// it because m_fpFollowerCtrl only exists once the designer code has run; language is
        /// applied last so it covers the texts set in InitializeBinding.
        /// </summary>
        public FieldPairSwitchCtrl(Lookup lookup)
            : base(lookup)
        {
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }
            InitializeComponent();

            m_fpFollowerCtrl.SetService(lookup);
            m_fpFollowerCtrl.FPFollowerChanged += FPFollowersChanged;
            m_fpFollowerCtrl.PreferredWidthChanged += FPFollowersPreferredWidthChanged;

            InitializeBinding();
            m_cultureSwitcher.ApplyLanguage(this);
        }
        #endregion

        #region properties
        /// <summary>
        /// Fixed path of the ProtMod parameter read by InitializeContents; the same set path is
        /// used by InititializeProtFunc.
        /// </summary>
        public string ProtModId
        {
            get { return PathTool.JoinPath("R:1[1].CModAset:1[1]", "ProtMod"); }
        }
        #endregion

        #region methods
        #region event handler

        /// <summary>
        /// Attaching to a parent reloads the contents and subscribes to value-change and after-save
        /// events; detaching unsubscribes so the handlers stop firing while the control is out of
        /// the tree.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                InitializeContents();
                m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;
                ResetAllValidModifiedStates();
            }
            else
            {
                m_eventClient.Config_ParameterValueChanged -= Parameter_ValueChanged;
                m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// Initialize the binding to data
        /// </summary>
        private void InitializeBinding()
        {
            // Without a config service the combo boxes get no labels or handlers, so selection
            // changes have no effect.
            if (m_configService == null)
            {
                return;
            }

            m_protFuncSelect.ParamNameCtrl.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("SwitchParam_ProtFunction", m_cultureSwitcher.Language);
            m_protFuncSelect.EditCtrl.SelectedIndexChanged += ProtectFunction_SelectedIndexChanged;

            m_FPSourceSelect.ParamNameCtrl.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("SwitchParam_FPSource", m_cultureSwitcher.Language);
            m_FPSourceSelect.EditCtrl.SelectedIndexChanged += FPSource_SelectedIndexChanged;

            // The follower's inspection selector is bound both to the config service and to this
            // panel's own parameter handling.
            m_fpFollowerCtrl.DivInspectionSelect.Id = FPFollowerCtrl.GetFPSeqModMetaId(m_parameterAccessProfile);
            m_configService.BindParamCtrl(m_fpFollowerCtrl.DivInspectionSelect);
            this.BindParamCtrl(m_fpFollowerCtrl.DivInspectionSelect);
        }

        /// <summary>
        /// Navigation is cancelled only after the base check has passed; then either switch matrix
        /// holding unconfirmed edits cancels it and shows a tip asking for confirmation.
        /// </summary>
        public override void CheckParamConfirmation(TreeViewCancelEventArgs e)
        {
            base.CheckParamConfirmation(e);
            if (!e.Cancel)
            {
                if (m_fpFollowerCtrl.Switch2Matrix.UnconfirmedModified 
                   || (m_fpFollowerCtrlCommon != null && m_fpFollowerCtrlCommon.Switch2Matrix.UnconfirmedModified))
                {
                    e.Cancel = true;
                    ShowClickableTipPanel(Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("MsgConfirmParameter", m_cultureSwitcher.Language));
                }
            }
        }

        /// <summary>
        /// A change to the FR sequence-mode parameter locks the selectors just like a follower
        /// edit; every change is then forwarded to the followers.
        /// </summary>
        private void Parameter_ValueChanged(IParameter parameter)
        {
            if (parameter.ID.Item.Equals(m_parameterAccessProfile.ParameterFRSeqMod))
            {
                SetFPSrcSelectionEnabled(false);
            }

            m_fpFollowerCtrl.Parameter_ValueChanged(parameter);
            if (m_fpFollowerCtrlCommon != null)
            {
                m_fpFollowerCtrlCommon.Parameter_ValueChanged(parameter);
            }
        }

        /// <summary>
        /// Clearing the unconfirmed flags lets CheckParamConfirmation allow navigation again, and
        /// the selectors locked by follower edits are re-enabled.
        /// </summary>
        protected override void ConfirmChanges()
        {
            base.ConfirmChanges();
            m_fpFollowerCtrl.Switch2Matrix.UnconfirmedModified = false;
            if (m_fpFollowerCtrlCommon != null)
            {
                m_fpFollowerCtrlCommon.Switch2Matrix.UnconfirmedModified = false;
            }
            SetFPSrcSelectionEnabled(true);
        }

        /// <summary>
        /// Runs after a save and on each attach, resetting the valid/modified marks of both
        /// followers.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            m_fpFollowerCtrl.ResetAllValidModifiedStates();
            if (m_fpFollowerCtrlCommon != null)
            {
                m_fpFollowerCtrlCommon.ResetAllValidModifiedStates();
            }
        }

        /// <summary>
        /// Nothing happens when ProtMod is unavailable. The main follower's rows are rebuilt only
        /// when the ProtMod string differs from the last one seen, while the common follower is
        /// re-initialized on every call. Filling the combo boxes is deferred with BeginInvoke so it
        /// runs after the current message has been handled.
        /// </summary>
        private void InitializeContents()
        {
            IParameter protMod = m_configService.GetParameterById(ProtModId);
            if (protMod.IsAvailable())
            {
                if (!m_protMod.Equals(protMod.Data.StringValue))
                {
                    m_fpFollowerCtrl.InitTableRows(protMod);
                }

                DisplayCommonFollowerCtrl(protMod);
                m_protMod = protMod.Data.StringValue;
                BeginInvoke(new Action<IParameter>(InititializeProtFunc), protMod);
            }
        }

        /// <summary>
        /// Last ProtMod string seen; starting with "inactive" means a first ProtMod of "inactive"
        /// does not rebuild the main follower rows.
        /// </summary>
        private string m_protMod = "inactive";

        /// <summary>
        /// In common mode the group is built once and then placed in row 1 of m_layout on each
        /// call; otherwise the group is removed if it is showing. Label widths copy the group
        /// width, which copies the switch-selection group width at creation time.
        /// </summary>
        private void DisplayCommonFollowerCtrl(IParameter protMod)
        {
            if (ConfigModelValidator.IsCommonProtMod(protMod))
            {
                if (m_gbFollowerCommon == null)
                {
                    #region create group, layout
                    m_gbFollowerCommon = new LeGroupBox();
                    m_gbFollowerCommon.Margin = Padding.Empty;
                    m_gbFollowerCommon.Width = m_gbSwitchSelection.Width;
                    m_gbFollowerCommon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    m_gbFollowerCommon.AutoSize = true;
                    m_gbFollowerCommon.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                    m_commonLayout = new GroupBoxLayout();
                    m_commonLayout.ResumeLayout();
                    m_commonLayout.Dock = DockStyle.Fill;
                    m_commonLayout.AutoSize = true;
                    m_commonLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    m_commonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                    m_commonLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    m_commonLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    m_commonLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    m_commonLayout.Margin = Padding.Empty;
                    m_commonLayout.Padding = Padding.Empty;
                    #endregion

                    #region create label1
                    m_lblCommon1 = new TableLayoutLabel();
                    m_lblCommon1.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("SwitchCommonLabel1", m_cultureSwitcher.Language);
                    m_lblCommon1.Margin = new Padding(10, 13, 8, 10);            
                    m_lblCommon1.Width = m_gbFollowerCommon.Width;
                    m_lblCommon1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    m_lblCommon1.AutoSize = true;

                    m_commonLayout.Controls.Add(m_lblCommon1, 0, 0);
                    #endregion

                    #region create label2
                    m_lblCommon2 = new TableLayoutLabel();
                    m_lblCommon2.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("SwitchCommonLabel2", m_cultureSwitcher.Language);
                    m_lblCommon2.Margin = new Padding(10, 5, 8, 10);
                    m_lblCommon2.Width = m_gbFollowerCommon.Width;
                    m_lblCommon2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    m_lblCommon2.AutoSize = true;

                    m_commonLayout.Controls.Add(m_lblCommon2, 0, 1);
                    #endregion

                    #region create FPFollowerCtrl and add it to group
                    m_fpFollowerCtrlCommon = new FPFollowerCtrl();          
                    m_fpFollowerCtrlCommon.Dock = DockStyle.Fill;
                    m_fpFollowerCtrlCommon.SetService(m_lookup);
                    m_fpFollowerCtrlCommon.FPFollowerChanged += FPFollowersChanged;
                    m_fpFollowerCtrlCommon.PreferredWidthChanged += FPFollowersPreferredWidthChanged;
                    m_fpFollowerCtrlCommon.DivInspectionSelect.Id = FPFollowerCtrl.GetFPSeqModMetaId(m_parameterAccessProfile);
                    m_configService.BindParamCtrl(m_fpFollowerCtrlCommon.DivInspectionSelect);
                    this.BindParamCtrl(m_fpFollowerCtrlCommon.DivInspectionSelect);

                    m_commonLayout.Controls.Add(m_fpFollowerCtrlCommon, 0, 2);
                    #endregion
                    m_commonLayout.ResumeLayout();
                    m_commonLayout.PerformLayout();
                    m_gbFollowerCommon.Controls.Add(m_commonLayout);                
                }

                // The title stays empty until a common FP source is chosen in
                // FPSource_SelectedIndexChanged.
                m_gbFollowerCommon.Text = string.Empty;
                m_fpFollowerCtrlCommon.InitTableRows(protMod);
                m_layout.SuspendLayout();
                m_layout.Controls.Add(m_gbFollowerCommon, 0, 1);
                m_layout.ResumeLayout();
                m_layout.PerformLayout();
            }
            else if (IsCommonFollowerVisible())
            {
                // The group is only removed, not disposed, so m_fpFollowerCtrlCommon stays
                // non-null and keeps receiving forwarded calls.
                m_layout.Controls.Remove(m_gbFollowerCommon);
            }
        }

        /// <summary>
        /// In common mode every ProtSet child is merged into one item whose display joins the
        /// instance displays with "&amp;", so displays A and B give "A&amp;B". Otherwise each
        /// ProtSet child becomes its own item. With no items a placeholder string is added and both
        /// followers are reset. Since the list was just cleared, selecting index 0 raises
        /// SelectedIndexChanged and fills the FP sources.
        /// </summary>
        private void InititializeProtFunc(IParameter protMod)
        {
            m_protFuncSelect.EditCtrl.Items.Clear();

            ////{R:1.CModAset:1}
            IParameterSet protFuncSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protFuncSet != null)
            {
                if (ConfigModelValidator.IsCommonProtMod(protMod))
                {
                    #region  common switch(merge Set1 and Set2 into 1 item)
                    List<Path> commonSetPath = new List<Path>(2);
                    string commonDisplay = string.Empty;
                    
                    foreach (IParameterSet childSet in protFuncSet.ParameterSets)
                    {
                        if (childSet.ID.Path.Last().Scope.Equals("ProtSet"))
                        {
                            if (commonSetPath.Count == 0)
                            {
                                commonDisplay = childSet.ID.Path.GetInstanceDisplay("ProtSet");
                            }
                            else
                            {
                                commonDisplay = commonDisplay + "&" + childSet.ID.Path.GetInstanceDisplay("ProtSet");
                            }

                            commonSetPath.Add(childSet.ID.Path);
                        }
                    }

                    m_protFuncSelect.EditCtrl.Items.Add(new ComboBoxItem<Path[]>(commonSetPath.ToArray(), commonDisplay));
                    #endregion
                }
                else
                {
                    #region regular switch
                    foreach (IParameterSet childSet in protFuncSet.ParameterSets)
                    {
                        ////{R:1.CModAset:1.ProtSetX:1}
                        if (childSet.ID.Path.Last().Scope.Equals("ProtSet"))
                        {
                            m_protFuncSelect.EditCtrl.Items.Add(
                                new ComboBoxItem<Path[]>(new Path[] { childSet.ID.Path }, childSet.ID.Path.GetInstanceDisplay("ProtSet")));
                        }
                    }
                    #endregion
                }
            }

            if (m_protFuncSelect.EditCtrl.Items.Count <= 0)
            {
                // The placeholder is a plain string, so ProtectFunction_SelectedIndexChanged
                // passes null on to InitializeFPSource, which then shows the placeholder too.
                m_protFuncSelect.EditCtrl.Items.Add(Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager.GetString("EmptyItem", m_cultureSwitcher.Language));
                ResetContents();
            }

            m_protFuncSelect.EditCtrl.SelectedIndex = 0;
       }

        private void ResetContents()
        {
            m_fpFollowerCtrl.ResetContents();
            if (m_fpFollowerCtrlCommon != null)
            {
                m_fpFollowerCtrlCommon.ResetContents();
            }
        }

        /// <summary>
        /// Value_changed event of the component
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProtectFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeFPSource(m_protFuncSelect.EditCtrl.SelectedItem as ComboBoxItem<Path[]>);
        }

        /// <summary>
        /// One path lists that set's active FPs. Several paths merge the lists of the first two
        /// only, with a display made of both set displays run together. An empty result gets the
        /// placeholder and resets the followers, and selecting index 0 then triggers
        /// FPSource_SelectedIndexChanged.
        /// </summary>
        private void InitializeFPSource(ComboBoxItem<Path[]> cmbItem)
        {
            m_FPSourceSelect.EditCtrl.Items.Clear();  
            if (cmbItem != null && cmbItem.Content != null)
            {
                Path[] pathes = cmbItem.Content;
                if (pathes.Length == 1)
                {
                    IParameter[] followerParams = EnumerateFPs(pathes[0].ToString());
                    // EnumerateFPs returns null when the service or the set is missing, so the
                    // list is then left empty.
                    if (followerParams != null)
                    {
                        m_FPSourceSelect.EditCtrl.Items.AddRange(EnumerateActiveFPs(followerParams));
                    }              
                }
                else if (pathes.Length > 1)
                {
                    IParameter[] fPListA = EnumerateFPs(pathes[0].ToString());
                    IParameter[] fPListB = EnumerateFPs(pathes[1].ToString());
                    string display = pathes[0].GetInstanceDisplay("ProtSet") + pathes[1].GetInstanceDisplay("ProtSet");

                    ComboBoxItem<IParameter[]>[] commonFPs= MergeFPLists(display, fPListA, fPListB);
                    m_FPSourceSelect.EditCtrl.Items.AddRange(commonFPs);
                }
            }

            if (m_FPSourceSelect.EditCtrl.Items.Count <= 0)
            {
                m_FPSourceSelect.EditCtrl.Items.Add(Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager.GetString("EmptyItem", m_cultureSwitcher.Language));
                ResetContents();
            }

            m_FPSourceSelect.EditCtrl.SelectedIndex = 0;
        }

        /// <summary>
        /// Walks the set's "Bank" children, then their children whose last scope is the profile's
        /// FR name, and collects parameters whose item equals the FR-mode name. Returns null
        /// without a service or when the set is not found, and an empty array when nothing matches.
        /// </summary>
        private IParameter[] EnumerateFPs(string idProtSet)
        {
            IParameter[] fPParams = null;
            if (m_configService == null)
            {
                return fPParams;
            }

            IParameterSet protFuncBankSet = m_configService.GetParameterSetById(idProtSet);
            if (protFuncBankSet != null && protFuncBankSet.ParameterSets != null)
            {
                fPParams = protFuncBankSet.ParameterSets.Where(childSet => childSet.ID.Path.Last().Scope.Equals("Bank"))
                    .SelectMany(childSet => childSet.ParameterSets, (childSet, childSet2) => new { childSet, childSet2 })
                    .Where(b => b.childSet2.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR))
                    .SelectMany(b => b.childSet2.Parameters, (b, param) => new { b, param })
                    .Where(b => b.param.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod))
                    .Select(b => b.param).ToArray();
            }

            return fPParams;
        }

        /// <summary>
        /// Keeps only parameters whose value string is exactly "active", shown by parameter name.
        /// </summary>
        private ComboBoxItem<IParameter>[] EnumerateActiveFPs(IEnumerable<IParameter> fPList)
        {
            return fPList.Where(fp =>fp.Data.StringValue.Equals("active")).Select(fp => new ComboBoxItem<IParameter>(fp, fp.Name)).ToArray();
        }

        /// <summary>
        /// Active items from both lists are unioned with FPDispInstanceComparer and sorted by Bank
        /// instance, then FR instance. For each item, the full lists A and B are searched by FR
        /// instance display only, so the first match in each is taken. Either entry may be null
        /// when that list lacks the instance. Each item is shown as the set display followed by the
        /// FR instance display.
        /// </summary>
        private ComboBoxItem<IParameter[]>[] MergeFPLists(string display, IEnumerable<IParameter> fPListA, IEnumerable<IParameter> fPListB)
        {
            ComboBoxItem<IParameter>[] activeFPListA = EnumerateActiveFPs(fPListA);
            ComboBoxItem<IParameter>[] activeFPListB = EnumerateActiveFPs(fPListB);
            ComboBoxItem<IParameter>[] commonActiveFPList = activeFPListA.Union(activeFPListB, new FPDispInstanceComparer(m_parameterAccessProfile))
                .ToArray().OrderBy(cmbItem=> cmbItem.Content.ID.Path.GetInstance("Bank"))
                .ThenBy(cmbItem=> cmbItem.Content.ID.Path.GetInstance(m_parameterAccessProfile.ParameterFR)).ToArray();

            IParameter[] fPParams = null;
            IParameter fPParamA = null;
            IParameter fPParamB = null;
            return commonActiveFPList.Select(item =>
                {
                    fPParamA = fPListA.Select(itemA => itemA).Where(itemA => itemA.ID.Path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR)
                        .Equals(item.Content.ID.Path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR))).FirstOrDefault();
                    fPParamB = fPListB.Select(itemB => itemB).Where(itemB => itemB.ID.Path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR)
                        .Equals(item.Content.ID.Path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR))).FirstOrDefault();
                    fPParams = new IParameter[] { fPParamA, fPParamB };
                    return new ComboBoxItem<IParameter[]>(fPParams, display + item.Content.ID.Path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR));
                }).ToArray();
        }

        /// <summary>
        /// A single-parameter item drives the main follower, and a visible common group then shows
        /// an error because the kinds do not match. A merged item sends entry 0 to the main
        /// follower and entry 1, which may be null, to the common follower, or shows an error when
        /// no common group is visible. The placeholder string matches neither branch.
        /// </summary>
        private void FPSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem<IParameter> item = null;
            ComboBoxItem<IParameter[]> commonFollower = null;
            if ((item = m_FPSourceSelect.EditCtrl.SelectedItem as ComboBoxItem<IParameter>) != null)
            {
                m_fpFollowerCtrl.FPSource_SelectedIndexChanged(item.Content);
                if (IsCommonFollowerVisible())
                {
                    ShowErrorMsg(string.Format(Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("MsgSafeParamDisplayError", m_cultureSwitcher.Language), item.DisplayMember));
                }
            }
            else if ((commonFollower = m_FPSourceSelect.EditCtrl.SelectedItem as ComboBoxItem<IParameter[]>) != null)
            {
                m_fpFollowerCtrl.FPSource_SelectedIndexChanged(commonFollower.Content[0]);  
                if (IsCommonFollowerVisible())
                {
                    IParameter commonPrm = commonFollower.Content[1];
                    m_gbFollowerCommon.Text = string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("SwitchCommonGB", m_cultureSwitcher.Language),
                                                                            commonPrm != null ? commonPrm.Name : string.Empty);
                    m_fpFollowerCtrlCommon.FPSource_SelectedIndexChanged(commonPrm);
                }
                else
                {
                    ShowErrorMsg(string.Format(Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("MsgSafeParamDisplayError", m_cultureSwitcher.Language), commonFollower.DisplayMember));
                }
            }
        }

        /// <summary>
        /// True only when the common group has been created, is attached to a parent and is
        /// visible.
        /// </summary>
        private bool IsCommonFollowerVisible()
        {
            return m_gbFollowerCommon != null && m_gbFollowerCommon.Parent != null && m_gbFollowerCommon.Visible;
        }

        /// <summary>
        /// When follower changed, enable confirm button and disable switch source selection
        /// </summary>
        private void FPFollowersChanged()
        {
            // The selectors stay locked until ConfirmChanges re-enables them.
            SetFPSrcSelectionEnabled(false);
            if (!m_btnConfirm.Enabled)
            {
                m_btnConfirm.Enabled = true;
            }
        }

        private void SetFPSrcSelectionEnabled(bool enabled)
        {
            m_protFuncSelect.EditCtrl.Enabled = enabled;
            m_FPSourceSelect.EditCtrl.Enabled = enabled;
        }

        /// <summary>
        /// Modal error box with a localized caption, owned by this control.
        /// </summary>
        private void ShowErrorMsg(string message)
        {
            MessageBox.Show(this, message,
                Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("MsgSafeParamCaption", m_cultureSwitcher.Language),
                MessageBoxButtons.OK, MessageBoxIcon.Error);        
        }

        /// <summary>
        /// The scroll area only ever grows. With group left 10, layout left 5, control left 3 and
        /// preferred width 600, the needed width is 10+5+3+600+25 = 643; a current minimum of 500
        /// becomes 643, while a current 700 is kept.
        /// </summary>
        private void FPFollowersPreferredWidthChanged(FPFollowerCtrl control, int preferredWidth)
        {
            // comparing the total width of controls on AutoScrollpanel should use groupbox size
            if (m_gbSwitchSelection.Left + m_switchSelectionLayout.Left + control.Left + preferredWidth + AutoScrollMarginRight > this.AutoScrollMinSize.Width)
            {
                Size size = this.AutoScrollMinSize;
                size.Width = m_gbSwitchSelection.Left + m_switchSelectionLayout.Left + control.Left + preferredWidth + AutoScrollMarginRight;
                this.AutoScrollMinSize = size;
            }
        }

        #endregion
        #endregion
    }
}
