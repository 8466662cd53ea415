using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telnelin.Services;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// The whole user interface of a DTM function: head area with identification and tabs, the
    /// tool strip, the client area (navigation tree, application panel, right column) and the
    /// status area.
    /// Checking a tab fills the navigation tree with the tab's nodes; selecting a node shows its
    /// contents (application content, information content, whole-area content) and puts its
    /// tool strip items into the tool strip; the nodes' own handlers are called from the tree.
    /// </summary>
    public partial class DtmArea : UserControl, IDtmArea, Lookup.IProvider
    {
        protected HeadArea m_HeadArea;
        protected LeToolStrip m_ToolStrip;
        protected DtmClientArea m_DtmClientArea;
        protected StatusArea m_StatusArea;

        private Lookup m_lookup;
        private TabReiter m_currentTab;
        private ToolStripItemList m_shownItems = new ToolStripItemList();
        private ToolStripItemList m_pageItems = new ToolStripItemList();
        private Control m_shownControl;
        private DtmAppContentBase m_activeContent;
        private Control m_defaultAppColumn;

        public HeadArea HeadArea
        {
            get { return m_HeadArea; }
        }

        public LeToolStrip ToolStrip
        {
            get { return m_ToolStrip; }
        }

        public DtmClientArea DtmClientArea
        {
            get { return m_DtmClientArea; }
        }

        public StatusArea StatusArea
        {
            get { return m_StatusArea; }
        }

        public DtmArea()
        {
            this.SuspendLayout();
            this.BackColor = Konstanten.colorBackPanel;
            this.Font = Konstanten.basisFont;

            m_DtmClientArea = new DtmClientArea();
            m_DtmClientArea.Name = "DtmClientArea";
            m_ToolStrip = new LeToolStrip();
            m_ToolStrip.Name = "ToolStrip";
            m_ToolStrip.Dock = DockStyle.Top;
            m_HeadArea = new HeadArea();
            m_HeadArea.Name = "HeadArea";
            m_StatusArea = new StatusArea();
            m_StatusArea.Name = "StatusArea";

            // Fill first, then the docked bars: the last added is docked first.
            this.Controls.Add(m_DtmClientArea);
            this.Controls.Add(m_StatusArea);
            this.Controls.Add(m_ToolStrip);
            this.Controls.Add(m_HeadArea);

            m_defaultAppColumn = m_DtmClientArea.AppColumn;

            LeTreeView tree = m_DtmClientArea.NavContent;
            tree.BeforeSelect += NavContent_BeforeSelect;
            tree.AfterSelect += NavContent_AfterSelect;
            tree.AfterCheck += NavContent_AfterCheck;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Services of this area (the area, its tool strip, help viewer and status area); views
        /// give their own lookup.
        /// </summary>
        public virtual Lookup GetLookup()
        {
            if (m_lookup == null)
            {
                LazyServiceLookup lookup = new LazyServiceLookup();
                lookup.Add(this, m_ToolStrip, m_DtmClientArea.HtmlHelpViewer, m_StatusArea);
                m_lookup = lookup;
            }
            return m_lookup;
        }

        #region IDtmArea

        public virtual void TabReiter_BeforeCheckChanged(object sender, CancelEventArgs e)
        {
            // A tab hidden or disabled by the user's permission cannot be selected.
            IPermission permission = sender as IPermission;
            if (permission != null && (!permission.VisibleByPermission || !permission.EnabledByPermission))
            {
                e.Cancel = true;
            }
        }

        public virtual void TabReiter_CheckedChanged(object sender, EventArgs e)
        {
            TabReiter tab = sender as TabReiter;
            if (tab == null || !tab.Checked)
            {
                return;
            }
            m_currentTab = tab;

            LeTreeView tree = m_DtmClientArea.NavContent;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (TreeNode node in tab.TreeNodes)
            {
                tree.Nodes.Add(node);
            }
            tree.EndUpdate();

            ShowToolStripItems(tab.Content.ToolStripItems, null);
            m_DtmClientArea.NavColumnHeadline = tab.Text;

            if (tree.Nodes.Count > 0)
            {
                tree.SelectedNode = tree.Nodes[0];
            }
            else
            {
                ShowNodeContent(null, tab.Content);
            }
        }

        #endregion

        #region navigation tree

        private void NavContent_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            LeTreeNode old = m_DtmClientArea.NavContent.SelectedNode as LeTreeNode;
            if (old != null && old != e.Node)
            {
                old.OnUnselect(sender, e);
            }
        }

        private void NavContent_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LeTreeNode node = e.Node as LeTreeNode;
            if (node == null)
            {
                return;
            }
            ShowNodeContent(node, node.Content);
            node.OnAfterSelect(sender, e);
        }

        private void NavContent_AfterCheck(object sender, TreeViewEventArgs e)
        {
            LeTreeNode node = e.Node as LeTreeNode;
            if (node != null)
            {
                node.OnAfterCheck(sender, e);
            }
        }

        /// <summary>
        /// Shows what a node (or a tab without nodes) brings: its whole-area control in place of
        /// the application panel, or its application content in the panel, its information
        /// content in the right column, and its tool strip items after the tab's.
        /// </summary>
        protected virtual void ShowNodeContent(LeTreeNode node, NodeContent content)
        {
            this.SuspendLayout();

            Control appControl = (content.AppContent != null) ? content.AppContent.Control : null;
            DtmAppContentBase appContent = appControl as DtmAppContentBase;
            if (appContent != null && node != null && appContent.AssignedNode != node)
            {
                appContent.AssignedNode = node;
            }

            Control areaControl = (content.AppArea != null) ? content.AppArea.Control : null;
            // A whole-area content, too, knows its node before it gets its parent, and is active
            // while it is shown.
            DtmAppContentBase areaContent = areaControl as DtmAppContentBase;
            if (areaContent != null && node != null) areaContent.AssignedNode = node;
            DtmAppContentBase shownContent = (areaControl != null) ? areaContent : appContent;

            if (m_activeContent != null && m_activeContent != shownContent)
            {
                m_activeContent.Active = false;
            }

            // A page puts its own items into the tool strip each time it gets its parent; they
            // leave with it, as its buttons leave the action area.
            Control shownControl = (areaControl != null) ? areaControl : appControl;
            if (shownControl != m_shownControl)
            {
                foreach (ToolStripItem item in m_pageItems)
                {
                    m_ToolStrip.Items.Remove(item);
                }
                m_pageItems = new ToolStripItemList();
                m_shownControl = shownControl;
            }
            ToolStripItem[] before = new ToolStripItem[m_ToolStrip.Items.Count];
            m_ToolStrip.Items.CopyTo(before, 0);

            if (areaControl != null)
            {
                areaControl.Dock = DockStyle.Fill;
                m_DtmClientArea.AppColumn = areaControl;
            }
            else
            {
                if (m_DtmClientArea.AppColumn != m_defaultAppColumn)
                {
                    m_DtmClientArea.AppColumn = m_defaultAppColumn;
                }
                m_DtmClientArea.AppPanel.Content = appControl;
                m_DtmClientArea.AppPanelHeadline = (node != null) ? node.Text : string.Empty;
            }

            Control informControl = (content.InformContent != null) ? content.InformContent.Control : null;
            if (informControl != null)
            {
                informControl.Dock = DockStyle.Fill;
            }
            // The panel is hidden while its content changes, so the contents taken out and put in
            // see their visibility change (they set the header and follow their editor while shown).
            m_DtmClientArea.RightColumn.TopPanelVisible = false;
            m_DtmClientArea.RightColumn.TopPanel.Content = informControl;
            m_DtmClientArea.RightColumn.TopPanelVisible = informControl != null;

            foreach (ToolStripItem item in m_ToolStrip.Items)
            {
                if (Array.IndexOf(before, item) < 0)
                {
                    m_pageItems.Add(item);
                }
            }

            ToolStripItemList tabItems = (m_currentTab != null) ? m_currentTab.Content.ToolStripItems : null;
            ShowToolStripItems(tabItems, (node != null) ? content.ToolStripItems : null);

            this.ResumeLayout(true);

            m_activeContent = shownContent;
            if (shownContent != null)
            {
                shownContent.Active = true;
            }
        }

        /// <summary>
        /// Takes the items shown for the previous tab and node out of the tool strip and puts the
        /// given ones in, after the view's own items.
        /// </summary>
        private void ShowToolStripItems(ToolStripItemList tabItems, ToolStripItemList nodeItems)
        {
            m_ToolStrip.SuspendLayout();
            foreach (ToolStripItem item in m_shownItems)
            {
                m_ToolStrip.Items.Remove(item);
            }
            m_shownItems = new ToolStripItemList();
            if (tabItems != null)
            {
                m_shownItems.AddRange(tabItems);
            }
            if (nodeItems != null)
            {
                m_shownItems.AddRange(nodeItems);
            }
            foreach (ToolStripItem item in m_shownItems)
            {
                m_ToolStrip.Items.Add(item);
            }
            m_ToolStrip.ResumeLayout(true);
        }

        #endregion
    }
}
