// CR1xxView's tool strip item list that ConfigureToolBar fills, the selected tab and the tree
// refresh that the user-level change uses; and the update reasons the view switches on.
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

namespace Alrotra.FDT.CR1xxUI
{
    public partial class CR1xxView
    {
        private readonly ToolStripItemList m_toolStripItems = new ToolStripItemList(10);

        /// <summary>The head area tab that is checked (Identification when none is).</summary>
        private TabReiter SelTab
        {
            get
            {
                foreach (TabReiter tab in new TabReiter[] { m_tabIdent, m_tabConfig, m_tabDiagnosis, m_tabMaintenance })
                {
                    if (tab != null && tab.Checked)
                    {
                        return tab;
                    }
                }
                return m_tabIdent;
            }
        }

        /// <summary>
        /// Shows the given nodes in the navigation tree under the headline, as selecting a tab does,
        /// and selects the first one.
        /// </summary>
        private void UpdateTreeView(TreeNode[] nodes, string headline)
        {
            LeTreeView tree = m_DtmClientArea.NavContent;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            tree.Nodes.AddRange(nodes);
            tree.EndUpdate();
            m_DtmClientArea.NavColumnHeadline = headline;
            if (tree.Nodes.Count > 0)
            {
                tree.SelectedNode = tree.Nodes[0];
            }
        }
    }

    /// <summary>
    /// The update reasons CR1xxView switches on: the numbers 105's DTM sends through
    /// UILookupHandler.UpdateUI (UILookupWorkItem.eUIEvents) and the two user-level reasons of
    /// Interop.dtmMANAGERSatellite_01.eUIRequest that its authentication service sends. The DTM
    /// sends none of the others; they keep numbers of their own.
    /// </summary>
    internal enum dmComUpdateReason
    {
        UserLevelChange = 1,
        ApplicationLevelTimeout = 2,
        CustomEvent = 3,
        ConnectionStateTransitionFinished = 4,
        SUMParamValueChanged = 5,
        ParamValueChanged = 6,
        Refresh = 7,
        SettingCreated = 8,
        SettingDeleted = 9,
        SettingsChanged = 10,
    }
}
