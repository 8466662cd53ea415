/*
 * Edits one node's protection-function parameters: a description text plus FP mode, FP switch mode
 * and FP switch time controls, all backed by the "Config" model service. Attaching the control to
 * a parent hooks parameter-change and after-save events, refreshes enabled states, checks whether
 * switch mode FP5Sel is allowed, and adds a separator and an AddKB item to the shared tool strip;
 * detaching unhooks the events. For the first ProtSet only, next and back buttons lead to the
 * first Bank child and the OSSD node.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telnelin.Common.Crypt;
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.RS6045UI.Properties;

namespace Telnelin.RS6045UI.Configuration {
  public partial class ProtFuncParamCtrl : DivParamPanelBase {

    private Telnelin.ModelDataService.IModelDataService m_configService;
    private Alrotra.RS.Common.EventClient m_eventClient;
    private Ixmerix.UIControlLibrary.LeToolStrip m_toolStripService;
    private Telnelin.FieldEditor.ParameterAccessProfile m_parameterAccessProfile;
    private AssistenceReference m_successor;
    private AssistenceReference m_predecessor;
    private String m_IdBase = string.Empty;
    /// <summary>
    /// Cached FP5Sel permission. It starts true so nothing is flagged before the first check runs.
    /// </summary>
    private bool m_switchModFP5SelPermitted = true;
    /// <summary>
    /// Holds a resource key, not display text; CheckFPSwitchMod looks it up in the RS6045
    /// resources.
    /// </summary>
    private String m_switchModFP5SelErrorMessage = "";
    private AddKBItem m_addKBItem;

    public ProtFuncParamCtrl(Lookup lookup, String IdBase): base(lookup) {
      m_IdBase = IdBase;
      if ( null != m_lookup ) {
        m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
        m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
        m_toolStripService = m_lookup.LookFor<Ixmerix.UIControlLibrary.LeToolStrip>();
        m_parameterAccessProfile = m_lookup.LookFor<Telnelin.FieldEditor.ParameterAccessProfile>();
      }
      this.InitializeComponent();
      this.InitializeBinding();
      this.InitAssistence();
      m_cultureSwitcher.ApplyLanguage(this);
    }

    /// <summary>
    /// ProtSet instance 2 or higher gets no assistant buttons and no confirm handlers, so both
    /// references stay null, and every later use checks for that. Each reference only names its
    /// target (the raw path of Bank 1 below m_IdBase, or the OSSDParamCtrl type name);
    /// OnParentChanged resolves the name to a tree node.
    /// </summary>
    private void InitAssistence() {
      Telnelin.Parameter.Path path = null;
      PathTool.ConvertPath(m_IdBase, out path);
      if ( path.GetInstance("ProtSet") > 1L )
        return;
      m_successor = new AssistenceReference(m_configService.CreateRawPath(m_IdBase, "Bank", 1L));
      m_successor.Button = new BtnNext(m_cultureSwitcher.Language);
      m_successor.Button.Click += m_successor.BtnAssistence_Click;
      m_predecessor = new AssistenceReference(typeof(OSSDParamCtrl).Name);
      m_predecessor.Button = new BtnBack(m_cultureSwitcher.Language);
      m_predecessor.Button.Click += m_predecessor.BtnAssistence_Click;
      
      m_btnConfirm.EnabledChanged += BtnConfirm_EnabledChanged;
      m_btnConfirm.Click += ConfirmButtonClick;
    }

    private void BtnConfirm_EnabledChanged(Object sender, EventArgs e) {
      SetBtnAssistenceEnabled(m_successor);
      SetBtnAssistenceEnabled(m_predecessor);
    }

    /// <summary>
    /// A button is enabled only when its node was found and confirm is disabled. For example, a
    /// found node with confirm enabled gives a disabled button.
    /// </summary>
    private void SetBtnAssistenceEnabled(AssistenceReference reference) {
      if ( reference == null ) return;
      if ( reference.Node != null && !m_btnConfirm.Enabled) {
        reference.Button.Enabled = true;
        return;
      }
      reference.Button.Enabled = false;
    }

    protected override void OnParentChanged(EventArgs e) {
      base.OnParentChanged(e);
      if ( null != Parent ) {
        if ( null != AssignedNode ) {
          // The predecessor is searched once among the tree's root nodes. The successor is
          // searched again on every attach among the assigned node's direct children.
          if ( null != m_predecessor && null == m_predecessor.Node )
            m_predecessor.Node = AssignedNode.TreeView.Nodes.Find(m_predecessor.Name, false).FirstOrDefault();
          if ( null != m_successor )
            m_successor.Node = AssignedNode.Nodes.Find(m_successor.Name, false).FirstOrDefault();
        }
        if ( null != m_parentAppPanel && null != m_parentAppPanel.ActionArea ) {
          if ( null != m_successor ) {
            m_parentAppPanel.ActionArea.Controls.Add(m_successor.Button);
            SetBtnAssistenceEnabled(m_successor);
          }            
          if ( null != m_predecessor ) {
            m_parentAppPanel.ActionArea.Controls.Add(m_predecessor.Button);
            SetBtnAssistenceEnabled(m_predecessor);
          }            
        }

        // These handlers are added on each attach and removed on detach. Repeated attaches without
        // a detach in between would add them more than once.
        m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
        m_eventClient.OnAfterSave += ResetAllValidModifiedStates;
        m_configService.SetParamCtrlEnabled(m_divFPModSelect);
        // The permission is recomputed after the switch-mode control is enabled and before
        // CheckFPSwitchMod reads it.
        m_switchModFP5SelPermitted = ConfigModelValidator.IsSwitchModFP5SelPermitted(m_configService, m_IdBase, out m_switchModFP5SelErrorMessage);
        m_configService.SetParamCtrlEnabled(m_divFPSwitchModSelect);
        CheckFPSwitchMod(m_divFPSwitchModSelect);
        m_configService.SetParamCtrlEnabled(m_divNumFPSwitchTim);        
        ResetAllValidModifiedStates();
        // A new separator is added on every attach, while the AddKB item is created once and
        // reused.
        Ixmerix.UIControlLibrary.LeToolStripSeparator leToolStripSeparator = new Ixmerix.UIControlLibrary.LeToolStripSeparator();
        leToolStripSeparator.Name = "Sep2Left";
        leToolStripSeparator.Alignment = ToolStripItemAlignment.Left;
        m_toolStripService.Items.Add(leToolStripSeparator); 
        if ( null == m_addKBItem ) {
          m_addKBItem = new AddKBItem(m_lookup, AssignedNode);
        }
        m_addKBItem.SetEnabled();
        m_toolStripService.Items.Add(m_addKBItem);
      } else {
        m_eventClient.Config_ParameterValueChanged -= Parameter_ValueChanged;
        m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
      }
      SetAutoScrollMinWidth();
    }

    /// <summary>
    /// Each call refreshes the permission first. When FP5Sel is not permitted, the FP5Sel item
    /// returns true only if paramValue is also FP5Sel; every other item returns true.
    /// </summary>
    private bool InspectFPSwitchModCB(string itemKey, string paramValue) {
      CheckFP5SelPermitted();
      if ( !m_switchModFP5SelPermitted ) {
        string paramName = ParameterPath.CreateFromPathItem(itemKey).Item;
        if ( paramName.Equals("FP5Sel") ) {
          if ( paramValue.Equals(paramName) ) {
            return true;
          } else {
            return false;
          }
        }
      }
      return true;
    }

    private void ConfirmButtonClick(Object sender, EventArgs e) {
      CheckFP5SelPermitted();
    }

    private void CheckFP5SelPermitted() {
      m_switchModFP5SelPermitted = ConfigModelValidator.IsSwitchModFP5SelPermitted(m_configService, m_IdBase, out m_switchModFP5SelErrorMessage);
      CheckFPSwitchMod(m_divFPSwitchModSelect);
    }

    private void CheckFPSwitchMod(Telnelin.UIControlLibrary.DivSelectParamCtrl fpSwitchModParamCtrl) {
      var fpSwitchModParam = m_configService.GetParameterById(fpSwitchModParamCtrl.Id);
      CheckFPSwitchMod(fpSwitchModParamCtrl, fpSwitchModParam);
    }

    /// <summary>
    /// Marks the control invalid only if the parameter is active, set to FP5Sel and not permitted.
    /// The message fills the stored resource format with three values: the switch-mode name, the
    /// protection-mode name, and the Fp5SelPermittableProtMods entry for that mode (an empty string
    /// if it has none). Any other case clears the invalid flag.
    /// </summary>
    private void CheckFPSwitchMod(Telnelin.UIControlLibrary.DivSelectParamCtrl fpSwitchModParamCtrl, Telnelin.Parameter.IParameter fpSwitchModParam) {
      if ( null != fpSwitchModParam && fpSwitchModParam.Active && fpSwitchModParam.Data.StringValue.Equals("FP5Sel") && !m_switchModFP5SelPermitted ) {
        EnumParameterClass enumParamClassBasic = null;
        var protModParam = ConfigModelValidator.ReadProtMod(m_configService, ref enumParamClassBasic);
        var protMod = protModParam.Data.StringValue;
        var enumParamClassFPSwitchMode = fpSwitchModParam.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
        var msg = String.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString(m_switchModFP5SelErrorMessage, m_cultureSwitcher.Language),
          enumParamClassFPSwitchMode.Data2Item(fpSwitchModParam.Data).Name,
          enumParamClassBasic.Data2Item(protModParam.Data).Name,
          Constants.Fp5SelPermittableProtMods.ContainsKey(protMod) ? Constants.Fp5SelPermittableProtMods[protMod].ToString() : String.Empty);
        fpSwitchModParamCtrl.ParamStatus.SetInvalidModified(msg, m_cultureSwitcher.Language);
      } else {
        fpSwitchModParamCtrl.ParamStatus.InvalidModified = false;
      }
    }

    /// <summary>
    /// Only grows the minimum scroll width, never shrinks it. For example, a preferred width of 620
    /// over 500 sets 620, while 400 keeps 500.
    /// </summary>
    private void SetAutoScrollMinWidth() {
      int width = m_layout.GetPreferredSize(System.Drawing.Size.Empty).Width;
      if ( width > this.AutoScrollMinSize.Width ) {
        this.AutoScrollMinSize = new System.Drawing.Size(width, this.AutoScrollMinSize.Height);
      }
    }

    /// <summary>
    /// Dispatches on the raw path: a description change marks it modified, and an FP mode change
    /// re-enables and re-checks the dependent controls. Any parameter whose item is BankMod
    /// refreshes the AddKB item, and when its value is active the code looks up the successor node
    /// again.
    /// </summary>
    private void Parameter_ValueChanged(Telnelin.Parameter.IParameter parameter) {
      if ( null == parameter )
        return;
      if ( parameter.ID.RawPath.Equals(m_txtProtFuncDesc.Id) ) {
        m_txtProtFuncDesc.ParamStatus.Modified = true;
      } else if ( parameter.ID.RawPath.Equals(m_divFPModSelect.Id) ) {
        m_configService.SetParamCtrlEnabled(m_divFPSwitchModSelect);
        CheckFPSwitchMod(m_divFPSwitchModSelect);
        m_configService.SetParamCtrlEnabled(m_divNumFPSwitchTim);
      } else if ( parameter.ID.RawPath.Equals(m_divFPSwitchModSelect.Id) ) {
        CheckFPSwitchMod(m_divFPSwitchModSelect, parameter);
      } else if ( parameter.ID.Item.Equals("BankMod") ) {
        m_addKBItem.SetEnabled();
        if ( parameter.Data.StringValue.Equals("active") && null != m_successor && null != AssignedNode ) {
          m_successor.Node = AssignedNode.Nodes.Find(m_successor.Name, false).FirstOrDefault();
          SetBtnAssistenceEnabled(m_successor);
        }
      }
    }

    /// <summary>
    /// Modified markers are cleared only when the config service has no pending changes.
    /// </summary>
    private void ResetAllValidModifiedStates() {
      if ( !m_configService.IsDirty ) {
        m_txtProtFuncDesc.ParamStatus.Modified = false;
        m_divFPModSelect.ParamStatus.Modified = false;
        m_divFPSwitchModSelect.ParamStatus.Modified = false;
        m_divNumFPSwitchTim.ParamStatus.Modified = false;
      }
    }
  }
}
