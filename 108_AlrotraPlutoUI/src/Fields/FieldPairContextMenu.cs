using System;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Fields
{
  /// <summary>
  /// This class shows the FP-ContextMenu.
  /// </summary>
  public class FieldPairContextMenu : ContextMenu
  {
    private IFieldControl m_fieldControl;
    private FieldTreeNode m_assignedNode;
    private Lookup m_lookup;
    private CultureSwitcher m_cultureSwitcher;
    private IModelDataService m_configService;
    private ParameterAccessProfile m_parameterAccessProfile;

    /// <summary>
    /// Initializes a new instance of the <see cref="FieldPairContextMenu"/> class.
    /// </summary>
    /// <param name="lookup">The lookup.</param>
    /// <param name="assignedNode">The assigned node.</param>
    /// <param name="fieldControl">The field control.</param>
    public FieldPairContextMenu(Lookup lookup, TreeNode assignedNode, IFieldControl fieldControl)
    {
      // The cast yields null for a node that is not a FieldTreeNode; the delete handler then fails
      // when it reads FieldRecordIdent.
      this.m_assignedNode = assignedNode as FieldTreeNode;
      this.m_fieldControl = fieldControl;
      this.m_lookup = lookup;
      // Without a lookup the switcher, service and profile stay null, and OnPopup fails on the
      // culture switcher's language.
      if (this.m_lookup != null)
      {
        this.m_cultureSwitcher = this.m_lookup.LookFor<CultureSwitcher>();
        this.m_configService = ModelServiceSelector.LookFor(lookup, "Config");
        this.m_parameterAccessProfile = this.m_lookup.LookFor<ParameterAccessProfile>();
      }
    }

    /// <summary>
    /// The OnPopup method gets called before the context menu is displayed
    /// </summary>
    /// <param name="e">Not used</param>
    protected override void OnPopup(EventArgs e)
    {
      base.OnPopup(e);

      // Items are rebuilt on every popup so the texts follow the current language and handlers are
      // not added twice.
      this.MenuItems.Clear();

      // Show dialog for autocontour
      MenuItem menuItem = new MenuItem(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("CreateAutocontour", this.m_cultureSwitcher.Language));
      menuItem.Click += new EventHandler(this.m_fieldControl.ShowAutoContourDlg_Click);
      this.MenuItems.Add(menuItem);

      // A caption of "-" renders as a separator line between the two actions.
      this.MenuItems.Add(new MenuItem("-"));
      
      // Delete the protective field pair in software
      menuItem = new MenuItem(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("DeleteFR", this.m_cultureSwitcher.Language));
      menuItem.Click += new EventHandler(this.DeleteFieldGroup_Click);
      this.MenuItems.Add(menuItem);
    }

    /// <summary>
    /// Handles the Click event of the DeleteFieldGroup control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    public void DeleteFieldGroup_Click(object sender, EventArgs e)
    {
      // Deletion goes through the config service with the access profile, so the pair is removed
      // from the model and not only from the tree.
      RemoveFRItem.RemoveFR(this.m_configService, this.m_fieldControl, this.m_assignedNode.FieldRecordIdent, this.m_cultureSwitcher.Language, this.m_parameterAccessProfile);
    }
  }
}
