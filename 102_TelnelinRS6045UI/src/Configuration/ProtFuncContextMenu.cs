/*
 * Builds a right-click menu for one tree node with a single item that adds a KB entry under that
 * node. Both the check for inactive KBs and the click action go to AddKBItem helpers, which use
 * the "Config" model service.
 */
using System;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.I18N;
using Telnelin.RS6045UI.Properties;

namespace Telnelin.RS6045UI.Configuration {

  public class ProtFuncContextMenu : ContextMenu {
    private Lookup m_lookup;
    private TreeNode m_assignedNode;
    private CultureSwitcher m_cultureSwitcher;
    private IModelDataService m_configService;
    private String m_Id = string.Empty;

    public ProtFuncContextMenu(Lookup lookup, TreeNode assignedNode) {
      m_lookup = lookup;
      m_Id = assignedNode.Name;
      m_assignedNode = assignedNode;
      if ( null != m_lookup ) {
        m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
        m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
      }
    }
    protected override void OnPopup(EventArgs e) {
      base.OnPopup(e);
      // The item list is rebuilt on every popup so its enabled state matches the current config;
      // without Clear, items would pile up on each opening.
      this.MenuItems.Clear();
      MenuItem addKBContextMenuItem = new MenuItem(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AddKB", m_cultureSwitcher.Language));

      var availObjects = AddKBItem.GetInactiveKBs(m_configService, m_assignedNode.Name);
      // With no inactive KBs left, the item is still shown but disabled.
      if ( 0 == availObjects.Length ) {
        addKBContextMenuItem.Enabled = false;
      }
      addKBContextMenuItem.Click += AddKBItem_Click;
      this.MenuItems.Add(addKBContextMenuItem);
    }

    public void AddKBItem_Click(Object sender, EventArgs e) {
      AddKBItem.AddKBItem_Click(m_configService, m_assignedNode);
    }
  }
}
