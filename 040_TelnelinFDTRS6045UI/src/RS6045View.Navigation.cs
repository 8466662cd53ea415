using System;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

namespace Telnelin.FDT.RS6045UI
{
    /// <summary>
    /// Members RS6045View.cs uses and does not hold (they repeat the tab handling of 043's
    /// DtmArea): the view's own tool strip items, the tab shown now, rebuilding the navigation tree
    /// of a tab, and showing a node's content again.
    /// </summary>
    public partial class RS6045View
    {
        private readonly ToolStripItemList m_toolStripItems = new ToolStripItemList(10);

        /// <summary>
        /// A Help drop-down item runs its Action itself when its click does not reach the split
        /// button: the button's own drop-down (LeToolStripDropDownMenu) does not make the button the
        /// items' owner under Mono, so the button never learns of the click. Where it does (the item
        /// has its owner), the button's click runs the Action.
        /// </summary>
        private void HelpMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            Action action = item != null && item.OwnerItem == null ? item.Tag as Action : null;
            if (action != null)
            {
                action();
            }
        }

        /// <summary>The checked tab (the one whose nodes the navigation tree shows), or null.</summary>
        private TabReiter m_selTab
        {
            get
            {
                return new TabReiter[] { m_tabIdent, m_tabProcess, m_tabConfig, m_tabDiagnosis, m_tabSettings, m_tabService, m_tabDevelopment }
                    .FirstOrDefault(tab => tab != null && tab.Checked);
            }
        }

        /// <summary>Replaces the navigation tree's nodes by <paramref name="nodes"/> under the headline.</summary>
        private void UpdateTreeView(TreeNode[] nodes, string headline)
        {
            LeTreeView tree = DtmClientArea.NavContent;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            tree.Nodes.AddRange(nodes);
            tree.EndUpdate();
            DtmClientArea.NavColumnHeadline = headline;
        }

        /// <summary>Shows the node's content again (after its text or content changed).</summary>
        private void UpdateDtmContent(LeTreeNode node, NodeContent content, string text, bool refresh)
        {
            node.Text = text;
            if (refresh)
            {
                ShowNodeContent(node, content);
            }
        }
    }
}
