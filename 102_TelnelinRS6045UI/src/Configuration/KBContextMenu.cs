/*
 * Builds a tree node's right-click menu anew each time it pops up. The first entry opens a dialog
 * for adding items and is disabled when the config model reports no inactive items for the node. A
 * delete entry appears only when the node's name passes the removability check. Services come from
 * the lookup once in the constructor, and the dialog is created on first use and then reused.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.Geometric;

using Ixmerix.UIControlLibrary.Utils;
using Telnelin.RS6045UI.Fields;

namespace Telnelin.RS6045UI.Configuration
{
    public class KBContextMenu : System.Windows.Forms.ContextMenu
    {
        private Lookup m_lookup;
        private TreeNode m_assignedNode;
        private IModelDataService m_configService;
        private Telnelin.I18N.CultureSwitcher m_cultureSwitcher;
        private Telnelin.FieldEditor.ParameterAccessProfile m_parameterAccessProfile;
        private string m_Id = string.Empty;

        private FieldControl m_fieldControl;
        private AddFPDlg m_addFPDlg;

        public KBContextMenu(Lookup lookup, TreeNode assignedNode, FieldControl fieldControl)
        {
            m_lookup = lookup;
            m_Id = Telnelin.Parameter.PathTool.JoinPath(assignedNode.Name, "BankMod");
            m_fieldControl = fieldControl;

            m_assignedNode = assignedNode;
            // Services are resolved only when a lookup is given, yet OnPopup and both click
            // handlers read them, so the menu relies on a non-null lookup.
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
                m_parameterAccessProfile = m_lookup.LookFor<Telnelin.FieldEditor.ParameterAccessProfile>();
            }
        }

        protected override void OnPopup(EventArgs e)
        {
            base.OnPopup(e);
            // Entries are added again on every popup, so clearing first stops duplicates and lets
            // the enabled state follow the current model.
            this.MenuItems.Clear();

            MenuItem menuItem = new MenuItem(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AddFP", m_cultureSwitcher.Language));
            var result = AddFPDlg.GetInactiveFPs(m_configService, m_assignedNode.Name, m_parameterAccessProfile);
            // A null result and an empty array both mean nothing can be added; the entry stays
            // visible but greyed out.
            if (result == null || result.Length == 0)
                menuItem.Enabled = false;
            menuItem.Click += new EventHandler(ShowAddFPDlg_Click);
            this.MenuItems.Add(menuItem);

            if (RemoveKBItem.IsKBRemovable(m_assignedNode.Name))
            {
                menuItem = new MenuItem(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("DeleteKB", m_cultureSwitcher.Language));
                menuItem.Click += new EventHandler(RemoveKB_Click);
                this.MenuItems.Add(menuItem);
            }
        }

        private void ShowAddFPDlg_Click(object sender, EventArgs e)
        {
            // The dialog is created lazily and kept, so later clicks reuse the instance bound to
            // the node given at first use.
            if (m_addFPDlg == null)
                m_addFPDlg = new AddFPDlg(m_lookup, m_assignedNode);

            // The dialog is modal, with the field control's parent as its owner.
            m_addFPDlg.ShowDialog(m_fieldControl.Parent);
        }

        private void RemoveKB_Click(object sender, EventArgs e)
        {
            // The node name identifies the item to remove, and its display text and the current
            // language are passed along with it.
            RemoveKBItem.RemoveKB(m_configService, m_assignedNode.Name, m_assignedNode.Text, m_cultureSwitcher.Language);
        }
    }
}
