/*
 * Shows one bank's configuration parameters in five group boxes and keeps two read-only fields,
 * the application text and the maximum radius, in step with the config service. The constructor
 * looks up its services, builds the controls and optionally creates back/next assistance
 * references. OnParentChanged does the real setup each time the panel is attached: it resolves
 * navigation nodes, refreshes the derived displays and status flags, adds toolbar items and
 * subscribes to event-client notifications, then unsubscribes on detach. Parameter_ValueChanged
 * and Config_ChecksumChanged then route each change to the matching refresh, and the two Accept
 * methods can ask the user to confirm certain value changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telnelin.Parameter;

namespace Telnelin.RS6045UI.Configuration {
    public partial class KBParamCtrl : Telnelin.UIControlLibrary.DivParamPanelBase {
        /// <summary>
        /// These strings are compared against the StringValue of the resolution enum item in
        /// UpdateApplicationText. They must match exactly, or no case is chosen and the application
        /// text stays empty.
        /// </summary>
        public const string ResolD30mm = "D30mm";
        public const string ResolD40mm = "D40mm";
        public const string ResolD50mm = "D50mm";
        public const string ResolD60mm = "D60mm";
        public const string ResolD70mm = "D70mm";
        public const string ResolD150mm = "D150mm";

        private Ixmerix.UIControlLibrary.LeGroupBox m_gbApplication;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_txtBankDesc;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divSelectResol;
        private Telnelin.UIControlLibrary.DivNumericParamCtrl m_divNumRelVelocity;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbStartMod;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divSelectStartMod;
        private Telnelin.UIControlLibrary.DivNumericParamCtrl m_divNumAutoRestTime;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbRespTim;
        private Telnelin.UIControlLibrary.DivNumericParamCtrl m_divNumRespTime;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_txtApplication;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbSigMod;
        private Ixmerix.UIControlLibrary.SelectParamCtrl m_selectSigMod;
        /// <summary>
        /// Taken from the lookup under the "Config" key. Every parameter read, Id resolution, dirty
        /// check and enable update in this class goes through it.
        /// </summary>
        private Telnelin.ModelDataService.IModelDataService m_configService;
        private Alrotra.RS.Common.EventClient m_eventClient;
        private Ixmerix.UIControlLibrary.LeToolStrip m_toolStripService;
        private Telnelin.FieldEditor.ParameterAccessProfile m_parameterAccessProfile;
        private RemoveKBItem m_removeKBItem;
        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_ApplLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_RespTimeLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_startModLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_SigModLayout;
        private AddFPItem m_addFPItem;
        /// <summary>
        /// Both references stay null when InitAssistence returns early, and every later use checks
        /// for null before touching them.
        /// </summary>
        private AssistenceReference m_successor;
        private AssistenceReference m_predecessor;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_txtMaxRadius;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbFieldPairType;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_FieldPairTypeLayout;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divSelectFieldPairType;
        /// <summary>
        /// Raw path of the bank, passed in by the caller. InitAssistence uses it to decide whether
        /// assistance applies, and UpdatMaxRange uses it to read the radius limit.
        /// </summary>
        private string m_IdBase = string.Empty;
        /// <summary>
        /// Read only by CheckStartMod. While this flag is true, no start mode is ever marked
        /// invalid.
        /// </summary>
        private bool m_protSetSupportsStartButton = true;

        public KBParamCtrl(Telnelin.Services.Lookup lookup, string IdBase) : base(lookup) {
            m_IdBase = IdBase;
            if (m_lookup != null) {
                m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
                m_toolStripService = m_lookup.LookFor<Ixmerix.UIControlLibrary.LeToolStrip>();
                m_parameterAccessProfile = m_lookup.LookFor<Telnelin.FieldEditor.ParameterAccessProfile>();
            }
            // Must run before the calls below, because they use the control fields this method
            // creates.
            InitializeComponent();
            InitializeBinding();
            InitAssistence();
            m_cultureSwitcher.ApplyLanguage(this);
            m_txtApplication.ParamNameCtrl.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("KBParam_Application", m_cultureSwitcher.Language);
            m_txtMaxRadius.ParamNameCtrl.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("KBParam_MaxRadius", m_cultureSwitcher.Language);
            m_txtMaxRadius.Unit.Text = "mm";
        }

        /// <summary>
        /// Assistance buttons are created only for the first ProtSet and first Bank instance. For
        /// example, an IdBase whose Bank instance is 2 makes GetInstance return 2, which is above
        /// 1, so the method returns and no back/next buttons appear. The successor points at a
        /// fixed raw path built from the given base, item and instance 1. The predecessor starts
        /// with an empty name, and its node is filled in later from the tree parent.
        /// </summary>
        private void InitAssistence() {
            Telnelin.Parameter.Path path = null;
            PathTool.ConvertPath(m_IdBase, out path);
            if (path.GetInstance("ProtSet") > 1L || path.GetInstance("Bank") > 1L) {
                return;
            }
            m_successor = new AssistenceReference(m_configService.CreateRawPath("R:1[1].CModAset:1[1]", "OutpModASet", 1L));
            m_successor.Button = new BtnNext(m_cultureSwitcher.Language);
            m_successor.Button.Click += m_successor.BtnAssistence_Click;
            m_predecessor = new AssistenceReference(string.Empty);
            m_predecessor.Button = new BtnBack(m_cultureSwitcher.Language);
            m_predecessor.Button.Click += m_predecessor.BtnAssistence_Click;
            // The EnabledChanged hook is added only when assistance exists, so button enabling
            // follows the confirm button only in that case.
            m_btnConfirm.EnabledChanged += BtnConfirm_EnabledChanged;
        }

        /// <summary>
        /// Resolves the Id to a parameter and passes the parameter's path to the validator.
        /// </summary>
        private bool ProtSetSupportsStartButton(string idStartMod) {
            IParameter parameter = m_configService.GetParameterById(idStartMod);
            return Telnelin.RS6045.ModelDesc.ConfigModelValidator.ProtSetSupportsStartButton(m_configService, parameter.ID.Path);
        }

        /// <summary>
        /// Keeps the last item of the key's path. If that item needs a start button, it is accepted
        /// only when it equals the current value; any other item is always accepted. For example,
        /// with item X needing a button, a value of X gives true and a value of Y gives false.
        /// </summary>
        private bool InspectStartModCB(string itemKey, string paramValue) {
            string item = ParameterPath.CreateFromPathItem(itemKey).Item;
            if (Telnelin.RS6045.ModelDesc.ConfigModelValidator.StartModRequiresStartButton(item)) {
                return paramValue.Equals(item);
            }
            return true;
        }

        private void CheckStartMod() {
            IParameter startModParam = m_configService.GetParameterById(m_divSelectStartMod.Id);
            CheckStartMod(startModParam);
        }

        /// <summary>
        /// When the start mode is invalid, it is flagged with a message that shows the enum item's
        /// display Name. In every other case the flag is cleared, so each call reflects only the
        /// current value.
        /// </summary>
        private void CheckStartMod(IParameter startModParam) {
            if (!m_protSetSupportsStartButton && Telnelin.RS6045.ModelDesc.ConfigModelValidator.StartModRequiresStartButton(startModParam.Data.StringValue)) {
                EnumParameterClass enumClass = startModParam.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                string message = string.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgStartModInvalid", m_cultureSwitcher.Language), enumClass.Data2Item(startModParam.Data).Name);
                m_divSelectStartMod.ParamStatus.SetInvalidModified(message, m_cultureSwitcher.Language);
                return;
            }
            m_divSelectStartMod.ParamStatus.InvalidModified = false;
        }

        /// <summary>
        /// A missing or inactive velocity parameter leaves the value at 0, which selects the
        /// stationary texts below.
        /// </summary>
        private void UpdateApplicationText() {
            long maxRelVelocity = 0L;
            IParameter parameter = m_configService.GetParameterById(m_divNumRelVelocity.Id);
            if (parameter != null && parameter.Active) {
                maxRelVelocity = parameter.Data.GetLookup().LookFor<LongData>().Value;
            }
            UpdateApplicationText(maxRelVelocity);
        }

        /// <summary>
        /// D30/D40 always gives point-of-operation text. D50–D70 gives stationary text at 0 or
        /// below and mobile text otherwise. D150 gives mobile side text above 0 and stationary text
        /// otherwise. For example, D60mm at 0 gives stationary text, and D150mm at 1600 gives
        /// mobile side text. A missing or inactive resolution, or an unlisted item, writes an empty
        /// string.
        /// </summary>
        private void UpdateApplicationText(long maxRelVelocity) {
            string text = string.Empty;
            IParameter parameter = m_configService.GetParameterById(m_divSelectResol.Id);
            if (parameter != null && parameter.Active) {
                string resol = parameter.ParameterClass.GetLookup().LookFor<EnumParameterClass>().Data2Item(parameter.Data).StringValue;
                switch (resol) {
                case ResolD30mm:
                case ResolD40mm:
                    text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("KBParam_AppPointOfOperationGuarding", m_cultureSwitcher.Language);
                    break;
                case ResolD50mm:
                case ResolD60mm:
                case ResolD70mm:
                    if (maxRelVelocity <= 0L) {
                        text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("KBParam_AppStatDangerZoneGuarding", m_cultureSwitcher.Language);
                    } else {
                        text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("KBParam_AppMobileDangerZoneGuarding", m_cultureSwitcher.Language);
                    }
                    break;
                case ResolD150mm:
                    if (maxRelVelocity > 0L) {
                        text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("KBParam_AppMobileSideGuarding", m_cultureSwitcher.Language);
                    } else {
                        text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("KBParam_AppStatDangerZoneGuarding", m_cultureSwitcher.Language);
                    }
                    break;
                }
            }
            m_txtApplication.EditCtrl.Text = text;
        }

        /// <summary>
        /// Re-evaluates both navigation buttons whenever the confirm button changes state.
        /// </summary>
        private void BtnConfirm_EnabledChanged(object sender, EventArgs e) {
            SetBtnAssistenceEnabled(m_successor);
            SetBtnAssistenceEnabled(m_predecessor);
        }

        /// <summary>
        /// A button is enabled only when its reference has a target node and the confirm button is
        /// disabled. While confirm is enabled, or while the node is unresolved, the button stays
        /// disabled.
        /// </summary>
        private void SetBtnAssistenceEnabled(AssistenceReference reference) {
            if (reference == null) {
                return;
            }
            if (reference.Node != null && !m_btnConfirm.Enabled) {
                reference.Button.Enabled = true;
                return;
            }
            reference.Button.Enabled = false;
        }

        /// <summary>
        /// Each attach adds handlers with +=, so the detach branch must remove them. Without that,
        /// re-attaching the panel would register each handler twice.
        /// </summary>
        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);
            if (Parent != null) {
                if (AssignedNode != null) {
                    // Nodes are resolved only once, while still null. The predecessor becomes the
                    // tree parent of the assigned node.
                    if (m_predecessor != null && m_predecessor.Node == null) {
                        m_predecessor.Node = AssignedNode.Parent;
                    }
                    if (m_successor != null && m_successor.Node == null) {
                        // The search covers only the top-level tree nodes (searchAllChildren is
                        // false). If no node matches, the node stays null and the next button
                        // stays disabled.
                        m_successor.Node = AssignedNode.TreeView.Nodes.Find(m_successor.Name, false).FirstOrDefault();
                    }
                }
                if (m_parentAppPanel != null && m_parentAppPanel.ActionArea != null) {
                    if (m_successor != null) {
                        m_parentAppPanel.ActionArea.Controls.Add(m_successor.Button);
                        SetBtnAssistenceEnabled(m_successor);
                    }
                    if (m_predecessor != null) {
                        m_parentAppPanel.ActionArea.Controls.Add(m_predecessor.Button);
                        SetBtnAssistenceEnabled(m_predecessor);
                    }
                }
                // Refreshes the derived displays and status flags before subscribing, so values
                // changed while the panel was detached are shown correctly.
                UpdateApplicationText();
                UpdatMaxRange();
                m_configService.SetParamCtrlEnabled(m_divNumAutoRestTime);
                ResetAllValidModifiedStates();
                CheckStartMod();
                // A new separator is created on each attach, while the remove and add items are
                // created once and then reused.
                Ixmerix.UIControlLibrary.LeToolStripSeparator separator = new Ixmerix.UIControlLibrary.LeToolStripSeparator();
                separator.Name = "Sep2Left";
                separator.Alignment = ToolStripItemAlignment.Left;
                m_toolStripService.Items.Add(separator);
                // The remove item is offered only when the node name passes IsKBRemovable.
                if (RemoveKBItem.IsKBRemovable(AssignedNode.Name)) {
                    if (m_removeKBItem == null) {
                        m_removeKBItem = new RemoveKBItem(m_lookup, AssignedNode);
                    }
                    m_toolStripService.Items.Add(m_removeKBItem);
                }
                if (m_addFPItem == null) {
                    m_addFPItem = new AddFPItem(m_lookup, AssignedNode);
                }
                m_addFPItem.SetEnabled();
                m_toolStripService.Items.Add(m_addFPItem);
                m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
                m_eventClient.Config_ChecksumChanged += Config_ChecksumChanged;
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;
            } else {
                // Detaching removes exactly the three handlers added in the attach branch.
                m_eventClient.Config_ParameterValueChanged -= Parameter_ValueChanged;
                m_eventClient.Config_ChecksumChanged -= Config_ChecksumChanged;
                m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
            }
            SetAutoScrollMinWidth();
        }

        /// <summary>
        /// The width only ever grows to the layout's preferred width; it is never reduced, and the
        /// height is left as it was.
        /// </summary>
        private void SetAutoScrollMinWidth() {
            int width = m_layout.GetPreferredSize(System.Drawing.Size.Empty).Width;
            if (width > AutoScrollMinSize.Width) {
                AutoScrollMinSize = new System.Drawing.Size(width, AutoScrollMinSize.Height);
            }
        }

        /// <summary>
        /// Handles the first matching control and returns. Bank description and signal mode only
        /// mark themselves modified. Resolution refreshes both derived fields. Start mode updates
        /// the auto-restart field's enabled state and rechecks validity against the changed
        /// parameter. The last test matches on the Item name instead of the raw path, so any
        /// parameter with that item refreshes the add item.
        /// </summary>
        private void Parameter_ValueChanged(IParameter parameter) {
            if (parameter == null) {
                return;
            }
            if (parameter.ID.RawPath.Equals(m_txtBankDesc.Id)) {
                m_txtBankDesc.ParamStatus.Modified = true;
                return;
            }
            if (parameter.ID.RawPath.Equals(m_divSelectResol.Id)) {
                UpdateApplicationText();
                UpdatMaxRange();
                return;
            }
            if (parameter.ID.RawPath.Equals(m_divSelectStartMod.Id)) {
                m_configService.SetParamCtrlEnabled(m_divNumAutoRestTime);
                CheckStartMod(parameter);
                return;
            }
            if (parameter.ID.RawPath.Equals(m_selectSigMod.Id)) {
                m_selectSigMod.ParamStatus.Modified = true;
                return;
            }
            if (parameter.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod)) {
                m_addFPItem.SetEnabled();
            }
        }

        private void UpdatMaxRange() {
            // The limit is read per bank and formatted in the panel's current UI culture.
            long maxRadius = Alrotra.RS.Common.ModelDesc.FieldValidator.ReadFieldRadiusMaxByBank(m_configService, m_IdBase);
            m_txtMaxRadius.EditCtrl.Text = string.Format(m_cultureSwitcher.Language, "{0}", maxRadius);
        }

        /// <summary>
        /// Relative velocity changes are handled here, not in Parameter_ValueChanged. The edit
        /// control's current value is preferred, and the stored LongData value is used only when
        /// there is no edit control.
        /// </summary>
        private void Config_ChecksumChanged(ChecksumChangedArgs args) {
            if (args.Parameter == null) {
                return;
            }
            if (args.Parameter.ID.RawPath.Equals(m_divNumRelVelocity.Id)) {
                long maxRelVelocity = 0L;
                if (m_divNumRelVelocity.EditCtrl != null) {
                    maxRelVelocity = Convert.ToInt64(m_divNumRelVelocity.EditCtrl.Value);
                } else {
                    maxRelVelocity = m_configService.GetValueById<LongData>(m_divNumRelVelocity.Id).Value;
                }
                UpdateApplicationText(maxRelVelocity);
            }
        }

        /// <summary>
        /// Flags are cleared only when the config service reports no unsaved changes; otherwise
        /// they are kept. The two read-only derived text fields are not in this list.
        /// </summary>
        private void ResetAllValidModifiedStates() {
            if (!m_configService.IsDirty) {
                m_txtBankDesc.ParamStatus.Modified = false;
                m_divSelectResol.ParamStatus.Modified = false;
                m_divNumRelVelocity.ParamStatus.Modified = false;
                m_divNumRespTime.ParamStatus.Modified = false;
                m_divSelectStartMod.ParamStatus.Modified = false;
                m_divNumAutoRestTime.ParamStatus.Modified = false;
                m_selectSigMod.ParamStatus.Modified = false;
                m_divSelectFieldPairType.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// A confirmation is asked only when the selected item's Order is lower than the current
        /// item's Order. For example, with current Order 3 and selected Order 1 the dialog appears,
        /// and any answer except Yes returns false. An equal or higher Order, no combo selection,
        /// or a missing parameter returns true without asking.
        /// </summary>
        public bool AcceptResolChange(object obj) {
            IParameter parameter = m_configService.GetParameterById(m_divSelectResol.Id);
            if (parameter != null) {
                EnumItem currentItem = parameter.ParameterClass.GetLookup().LookFor<EnumParameterClass>().Data2Item(parameter.Data);
                Ixmerix.UIControlLibrary.Utils.ComboBoxItem<string> selectedItem = null;
                ComboBox comboBox = m_divSelectResol.EditCtrl;
                if (comboBox != null) {
                    selectedItem = comboBox.SelectedItem as Ixmerix.UIControlLibrary.Utils.ComboBoxItem<string>;
                }
                if (selectedItem != null && selectedItem.Order < currentItem.Order && MessageBox.Show(this, Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgAcceptChange", m_cultureSwitcher.Language) + Environment.NewLine + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgAcceptChange2", m_cultureSwitcher.Language), m_divSelectResol.ParamNameCtrl.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A confirmation is asked only when the stored value equals the service's Inactive string,
        /// and any answer except Yes rejects the change. Any other stored value, or a missing
        /// parameter, accepts without asking.
        /// </summary>
        public bool AcceptFieldPairTypeChange(object obj) {
            IParameter parameter = m_configService.GetParameterById(m_divSelectFieldPairType.Id);
            if (parameter != null && parameter.Data.StringValue.Equals(m_configService.Inactive) && MessageBox.Show(this, Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgAcceptChangeFieldPairType", m_cultureSwitcher.Language) + Environment.NewLine + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgAcceptChange2", m_cultureSwitcher.Language), m_divSelectFieldPairType.ParamNameCtrl.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                return false;
            }
            return true;
        }
    }
}
