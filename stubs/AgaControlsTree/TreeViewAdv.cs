// Stand-in for Aga.Controls.Tree.TreeViewAdv and TreeNodeAdv (Aga.Controls, TreeViewAdv), which no
// registry here serves. A multi-column tree list that shows a TreeModel: column headers, one row per
// visible node, the first column indented with a +/- box per level, grid lines, row selection by
// mouse and keys, expand/collapse, scrolling. Only the members the DTMs (036, 102, 108) call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>A row of the view: stands for one model node (its Tag).</summary>
    public class TreeNodeAdv
    {
        private readonly List<TreeNodeAdv> m_children = new List<TreeNodeAdv>();
        private readonly ReadOnlyCollection<TreeNodeAdv> m_readOnlyChildren;
        private bool m_isExpanded;

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            Tree = tree;
            Tag = tag;
            m_readOnlyChildren = new ReadOnlyCollection<TreeNodeAdv>(m_children);
        }

        public TreeViewAdv Tree { get; private set; }

        /// <summary>The model node this row shows.</summary>
        public object Tag { get; private set; }

        public TreeNodeAdv Parent { get; private set; }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get { return m_readOnlyChildren; }
        }

        internal List<TreeNodeAdv> ChildList
        {
            get { return m_children; }
        }

        public int Level
        {
            get
            {
                int level = -1;
                for (TreeNodeAdv node = Parent; node != null; node = node.Parent)
                    level++;
                return level;
            }
        }

        /// <summary>
        /// A row is a leaf here exactly when it has no child rows, whereas the library takes IsLeaf
        /// from the model.
        /// </summary>
        public bool IsLeaf
        {
            get { return m_children.Count == 0; }
        }

        public bool IsExpanded
        {
            get { return m_isExpanded; }
            set
            {
                if (m_isExpanded == value)
                    return;
                m_isExpanded = value;
                Tree.OnExpandedChanged(this);
            }
        }

        public void Expand()
        {
            IsExpanded = true;
        }

        public void Collapse()
        {
            IsExpanded = false;
        }

        public void ExpandAll()
        {
            Tree.SetExpandedRecursive(this, true);
        }

        public void CollapseAll()
        {
            Tree.SetExpandedRecursive(this, false);
        }

        internal void AddChild(TreeNodeAdv child)
        {
            child.Parent = this;
            m_children.Add(child);
        }

        internal void SetExpandedSilently(bool value)
        {
            m_isExpanded = value;
        }

        public override string ToString()
        {
            return Tag == null ? string.Empty : Tag.ToString();
        }
    }

    public class TreeViewAdv : Control
    {
        private const int IndentWidth = 16;
        private readonly TreeColumnCollection m_columns;
        private readonly NodeControlCollection m_nodeControls;
        private readonly VScrollBar m_vScroll = new VScrollBar();
        private readonly HScrollBar m_hScroll = new HScrollBar();
        private readonly Dictionary<object, bool> m_expanded = new Dictionary<object, bool>();
        private readonly List<TreeNodeAdv> m_rows = new List<TreeNodeAdv>();
        private TreeModel m_model;
        private TreeNodeAdv m_root;
        private TreeNodeAdv m_selectedNode;
        private int m_updateCount;
        private bool m_structureDirty;
        private bool m_useColumns;
        private BorderStyle m_borderStyle = BorderStyle.Fixed3D;
        private GridLineStyle m_gridLineStyle;
        private readonly ToolTip m_toolTip = new ToolTip();
        private string m_shownToolTip;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            m_columns = new TreeColumnCollection(this);
            m_nodeControls = new NodeControlCollection(this);
            m_root = new TreeNodeAdv(this, null);
            m_root.SetExpandedSilently(true);
            m_vScroll.Dock = DockStyle.Right;
            m_hScroll.Dock = DockStyle.Bottom;
            m_vScroll.Visible = false;
            m_hScroll.Visible = false;
            m_vScroll.ValueChanged += (s, e) => Invalidate();
            m_hScroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(m_vScroll);
            Controls.Add(m_hScroll);
            LineColor = SystemColors.ControlDark;
            GridLineColor = SystemColors.Control;
            DragDropMarkColor = Color.Black;
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// Typed as TreeModel here and read through Node.Nodes, while the library's Model property
        /// takes any ITreeModel.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeModel Model
        {
            get { return m_model; }
            set
            {
                if (m_model == value)
                    return;
                // Only StructureChanged is followed, and any change rebuilds the whole tree; the
                // library's tree also follows the model's NodesChanged, NodesInserted and
                // NodesRemoved events.
                if (m_model != null)
                    m_model.StructureChanged -= OnModelStructureChanged;
                m_model = value;
                m_expanded.Clear();
                if (m_model != null)
                    m_model.StructureChanged += OnModelStructureChanged;
                RebuildTree();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<TreeColumn> Columns
        {
            get { return m_columns; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<NodeControl> NodeControls
        {
            get { return m_nodeControls; }
        }

        [Browsable(false)]
        public TreeNodeAdv Root
        {
            get { return m_root; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNodeAdv SelectedNode
        {
            // Only one node can be selected here, while the library also keeps a SelectedNodes
            // list and supports multi-selection modes.
            get { return m_selectedNode; }
            set
            {
                if (value != null && value.Tree != this)
                    throw new ArgumentException("The node belongs to another tree.");
                if (m_selectedNode == value)
                    return;
                m_selectedNode = value;
                if (value != null)
                {
                    for (TreeNodeAdv parent = value.Parent; parent != null && parent != m_root; parent = parent.Parent)
                        SetExpanded(parent, true);
                    RebuildRows();
                    EnsureVisible(value);
                }
                Invalidate();
                OnSelectionChanged();
            }
        }

        [DefaultValue(false)]
        public bool UseColumns
        {
            get { return m_useColumns; }
            set { m_useColumns = value; UpdateScrollBars(); Invalidate(); }
        }

        [DefaultValue(false)]
        public bool ShowNodeToolTips { get; set; }

        [DefaultValue(false)]
        public bool FullRowSelect { get; set; }

        /// <summary>
        /// Stored but never read: every row keeps RowHeight here, while the library sizes rows to
        /// their content when this is set.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoRowHeight { get; set; }

        /// <summary>
        /// Used here only for the outline of the expander box; the stub draws no lines between
        /// nodes, which the library draws in this color.
        /// </summary>
        public Color LineColor { get; set; }

        public Color GridLineColor { get; set; }

        /// <summary>
        /// Never read, as the stub has no drag and drop; the library draws its drop mark in this
        /// color.
        /// </summary>
        public Color DragDropMarkColor { get; set; }

        [DefaultValue(GridLineStyle.None)]
        public GridLineStyle GridLineStyle
        {
            get { return m_gridLineStyle; }
            set { m_gridLineStyle = value; Invalidate(); }
        }

        [DefaultValue(null)]
        public IToolTipProvider DefaultToolTipProvider { get; set; }

        [DefaultValue(BorderStyle.Fixed3D)]
        public BorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; Invalidate(); }
        }

        /// <summary>
        /// Read-only and always the font height plus 4 here, while the library's RowHeight is a
        /// settable property.
        /// </summary>
        [Browsable(false)]
        public int RowHeight
        {
            get { return Font.Height + 4; }
        }

        private int HeaderHeight
        {
            get { return m_useColumns ? Font.Height + 6 : 0; }
        }

        private int BorderWidth
        {
            get { return m_borderStyle == BorderStyle.None ? 0 : 1; }
        }

        public void BeginUpdate()
        {
            m_updateCount++;
        }

        public void EndUpdate()
        {
            if (m_updateCount > 0)
                m_updateCount--;
            if (m_updateCount == 0)
            {
                if (m_structureDirty)
                    RebuildTree();
                else
                    Invalidate();
            }
        }

        public void ExpandAll()
        {
            SetExpandedRecursive(m_root, true);
        }

        public void CollapseAll()
        {
            SetExpandedRecursive(m_root, false);
        }

        /// <summary>Scrolls so that the row of <paramref name="node"/> is in view.</summary>
        public void EnsureVisible(TreeNodeAdv node)
        {
            int index = m_rows.IndexOf(node);
            if (index < 0 || !m_vScroll.Visible)
                return;
            int visibleRows = VisibleRowCount;
            if (index < m_vScroll.Value)
                m_vScroll.Value = index;
            else if (index >= m_vScroll.Value + visibleRows)
                m_vScroll.Value = Math.Min(MaxScroll(m_vScroll), index - visibleRows + 1);
        }

        /// <summary>The row at a point of the control, or null.</summary>
        public TreeNodeAdv GetNodeAt(Point point)
        {
            int y = point.Y - BorderWidth - HeaderHeight;
            if (y < 0)
                return null;
            int index = y / RowHeight + FirstRow;
            return index >= 0 && index < m_rows.Count ? m_rows[index] : null;
        }

        internal void OnColumnsChanged()
        {
            UpdateScrollBars();
            Invalidate();
        }

        internal void OnExpandedChanged(TreeNodeAdv node)
        {
            if (node.Tag != null)
                m_expanded[node.Tag] = node.IsExpanded;
            RebuildRows();
        }

        internal void SetExpandedRecursive(TreeNodeAdv node, bool expanded)
        {
            SetExpandedDeep(node, expanded);
            RebuildRows();
        }

        private void SetExpandedDeep(TreeNodeAdv node, bool expanded)
        {
            if (node != m_root)
                SetExpanded(node, expanded);
            foreach (TreeNodeAdv child in node.ChildList)
                SetExpandedDeep(child, expanded);
        }

        private void SetExpanded(TreeNodeAdv node, bool expanded)
        {
            node.SetExpandedSilently(expanded);
            if (node.Tag != null)
                m_expanded[node.Tag] = expanded;
        }

        protected virtual void OnSelectionChanged()
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void OnModelStructureChanged(object sender, EventArgs e)
        {
            if (m_updateCount > 0)
                m_structureDirty = true;
            else if (InvokeRequired)
                BeginInvoke(new MethodInvoker(RebuildTree));
            else
                RebuildTree();
        }

        /// <summary>Builds the rows anew from the model, keeping expansion and selection by model node.</summary>
        private void RebuildTree()
        {
            m_structureDirty = false;
            object selectedTag = m_selectedNode == null ? null : m_selectedNode.Tag;
            m_root = new TreeNodeAdv(this, m_model == null ? null : m_model.Root);
            m_root.SetExpandedSilently(true);
            TreeNodeAdv newSelection = null;
            var alive = new HashSet<object>();
            if (m_model != null)
                AddChildren(m_root, m_model.Root, selectedTag, alive, ref newSelection);
            foreach (object key in new List<object>(m_expanded.Keys))
            {
                if (!alive.Contains(key))
                    m_expanded.Remove(key);
            }
            bool selectionLost = m_selectedNode != null && newSelection == null;
            m_selectedNode = newSelection;
            RebuildRows();
            if (selectionLost)
                OnSelectionChanged();
        }

        private void AddChildren(TreeNodeAdv parent, Node modelNode, object selectedTag, HashSet<object> alive, ref TreeNodeAdv selection)
        {
            foreach (Node child in modelNode.Nodes)
            {
                var node = new TreeNodeAdv(this, child);
                alive.Add(child);
                bool expanded;
                if (m_expanded.TryGetValue(child, out expanded))
                    node.SetExpandedSilently(expanded);
                parent.AddChild(node);
                if (selectedTag != null && ReferenceEquals(child, selectedTag))
                    selection = node;
                AddChildren(node, child, selectedTag, alive, ref selection);
            }
        }

        private void RebuildRows()
        {
            m_rows.Clear();
            AddRows(m_root);
            UpdateScrollBars();
            Invalidate();
        }

        private void AddRows(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.ChildList)
            {
                m_rows.Add(child);
                if (child.IsExpanded)
                    AddRows(child);
            }
        }

        private int FirstRow
        {
            get { return m_vScroll.Visible ? m_vScroll.Value : 0; }
        }

        private int VisibleRowCount
        {
            get
            {
                int height = ClientSize.Height - 2 * BorderWidth - HeaderHeight - (m_hScroll.Visible ? m_hScroll.Height : 0);
                return Math.Max(1, height / RowHeight);
            }
        }

        private int ContentWidth
        {
            get
            {
                int width = 0;
                foreach (TreeColumn column in m_columns)
                {
                    if (column.IsVisible)
                        width += column.Width;
                }
                return width;
            }
        }

        private static int MaxScroll(ScrollBar bar)
        {
            return Math.Max(bar.Minimum, bar.Maximum - bar.LargeChange + 1);
        }

        private void UpdateScrollBars()
        {
            int width = ClientSize.Width - 2 * BorderWidth;
            bool needH = m_useColumns && ContentWidth > width;
            m_hScroll.Visible = needH;
            int visibleRows = VisibleRowCount;
            bool needV = m_rows.Count > visibleRows;
            m_vScroll.Visible = needV;
            if (needV)
            {
                m_vScroll.Minimum = 0;
                m_vScroll.LargeChange = visibleRows;
                m_vScroll.SmallChange = 1;
                m_vScroll.Maximum = m_rows.Count - 1;
                if (m_vScroll.Value > MaxScroll(m_vScroll))
                    m_vScroll.Value = MaxScroll(m_vScroll);
            }
            else
            {
                m_vScroll.Value = 0;
            }
            if (needH)
            {
                int visibleWidth = Math.Max(1, width - (needV ? m_vScroll.Width : 0));
                m_hScroll.Minimum = 0;
                m_hScroll.LargeChange = visibleWidth;
                m_hScroll.SmallChange = 20;
                m_hScroll.Maximum = ContentWidth - 1;
                if (m_hScroll.Value > MaxScroll(m_hScroll))
                    m_hScroll.Value = MaxScroll(m_hScroll);
            }
            else
            {
                m_hScroll.Value = 0;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateScrollBars();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateScrollBars();
        }

        /// <summary>The x ranges of the node controls: by column, or one after the other without columns.</summary>
        private List<KeyValuePair<NodeControl, Rectangle>> LayoutRow(TreeNodeAdv node, Graphics g, Rectangle rowRect, out Rectangle expander)
        {
            var result = new List<KeyValuePair<NodeControl, Rectangle>>();
            int indent = node.Level * IndentWidth;
            expander = Rectangle.Empty;
            if (m_useColumns)
            {
                int x = rowRect.X;
                TreeColumn first = null;
                var columnRects = new Dictionary<TreeColumn, Rectangle>();
                foreach (TreeColumn column in m_columns)
                {
                    if (!column.IsVisible)
                        continue;
                    var rect = new Rectangle(x, rowRect.Y, column.Width, rowRect.Height);
                    if (first == null)
                    {
                        first = column;
                        expander = new Rectangle(x + indent, rowRect.Y, IndentWidth, rowRect.Height);
                        rect = new Rectangle(x + indent + IndentWidth, rowRect.Y, Math.Max(0, column.Width - indent - IndentWidth), rowRect.Height);
                    }
                    columnRects[column] = rect;
                    x += column.Width;
                }
                foreach (NodeControl control in m_nodeControls)
                {
                    Rectangle rect;
                    if (control.ParentColumn != null && columnRects.TryGetValue(control.ParentColumn, out rect))
                        result.Add(new KeyValuePair<NodeControl, Rectangle>(control, rect));
                }
            }
            else
            {
                expander = new Rectangle(rowRect.X + indent, rowRect.Y, IndentWidth, rowRect.Height);
                int x = expander.Right;
                foreach (NodeControl control in m_nodeControls)
                {
                    int width = control.MeasureWidth(node, g, Font);
                    result.Add(new KeyValuePair<NodeControl, Rectangle>(control, new Rectangle(x, rowRect.Y, width, rowRect.Height)));
                    x += width;
                }
            }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int border = BorderWidth;
            int xOffset = border - (m_hScroll.Visible ? m_hScroll.Value : 0);
            int clientWidth = ClientSize.Width - 2 * border - (m_vScroll.Visible ? m_vScroll.Width : 0);
            int clientBottom = ClientSize.Height - border - (m_hScroll.Visible ? m_hScroll.Height : 0);
            g.Clear(BackColor);
            g.SetClip(new Rectangle(border, border, Math.Max(0, clientWidth), Math.Max(0, clientBottom - border)));

            int y = border;
            if (m_useColumns)
            {
                int x = xOffset;
                foreach (TreeColumn column in m_columns)
                {
                    if (!column.IsVisible)
                        continue;
                    var rect = new Rectangle(x, y, column.Width, HeaderHeight);
                    ControlPaint.DrawButton(g, rect, ButtonState.Normal);
                    TextRenderer.DrawText(g, column.Header, Font, Rectangle.Inflate(rect, -3, 0), ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine
                        | (column.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                           : column.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left));
                    x += column.Width;
                }
                y += HeaderHeight;
            }

            int rowHeight = RowHeight;
            int rowWidth = m_useColumns ? Math.Max(ContentWidth, clientWidth) : clientWidth;
            using (var linePen = new Pen(LineColor))
            using (var gridPen = new Pen(GridLineColor))
            {
                for (int i = FirstRow; i < m_rows.Count && y < clientBottom; i++, y += rowHeight)
                {
                    TreeNodeAdv node = m_rows[i];
                    var rowRect = new Rectangle(xOffset, y, rowWidth, rowHeight);
                    Rectangle expander;
                    var layout = LayoutRow(node, g, rowRect, out expander);
                    bool selected = node == m_selectedNode;
                    Color foreColor = ForeColor;
                    if (selected)
                    {
                        Rectangle selRect = rowRect;
                        if (!FullRowSelect && layout.Count > 0)
                            selRect = Rectangle.FromLTRB(layout[0].Value.Left, rowRect.Top, layout[layout.Count - 1].Value.Right, rowRect.Bottom);
                        g.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.ControlLight, selRect);
                        if (Focused)
                            foreColor = SystemColors.HighlightText;
                    }
                    if (!node.IsLeaf)
                    {
                        var box = new Rectangle(expander.X + (expander.Width - 9) / 2, expander.Y + (expander.Height - 9) / 2, 8, 8);
                        g.FillRectangle(SystemBrushes.Window, box);
                        g.DrawRectangle(linePen, box);
                        int midY = box.Y + 4;
                        g.DrawLine(linePen, box.X + 2, midY, box.Right - 2, midY);
                        if (!node.IsExpanded)
                            g.DrawLine(linePen, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                    }
                    foreach (var item in layout)
                    {
                        Region oldClip = g.Clip;
                        g.IntersectClip(item.Value);
                        item.Key.Draw(node, g, item.Value, Font, foreColor);
                        g.Clip = oldClip;
                    }
                    if ((m_gridLineStyle & GridLineStyle.Horizontal) != 0)
                        g.DrawLine(gridPen, rowRect.Left, rowRect.Bottom - 1, rowRect.Right, rowRect.Bottom - 1);
                }
            }
            if (m_useColumns && (m_gridLineStyle & GridLineStyle.Vertical) != 0)
            {
                int x = xOffset;
                foreach (TreeColumn column in m_columns)
                {
                    if (!column.IsVisible)
                        continue;
                    x += column.Width;
                    using (var pen = new Pen(GridLineColor, Math.Max(1f, column.GridLineWidth)))
                        g.DrawLine(pen, x - 1, border + HeaderHeight, x - 1, clientBottom);
                }
            }
            g.ResetClip();
            if (m_borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder3D(g, ClientRectangle, m_borderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // A click on the header finds no node and does nothing, while the library resizes
            // columns by mouse and reports header clicks through ColumnClicked.
            TreeNodeAdv node = GetNodeAt(e.Location);
            if (node == null)
                return;
            Rectangle expander;
            int index = m_rows.IndexOf(node);
            int xOffset = BorderWidth - (m_hScroll.Visible ? m_hScroll.Value : 0);
            var rowRect = new Rectangle(xOffset, BorderWidth + HeaderHeight + (index - FirstRow) * RowHeight, ContentWidth, RowHeight);
            using (Graphics g = CreateGraphics())
                LayoutRow(node, g, rowRect, out expander);
            if (e.Button == MouseButtons.Left && !node.IsLeaf && expander.Contains(e.Location))
                node.IsExpanded = !node.IsExpanded;
            else
                SelectedNode = node;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeNodeAdv node = GetNodeAt(e.Location);
            if (node != null && !node.IsLeaf && e.Button == MouseButtons.Left)
                node.IsExpanded = !node.IsExpanded;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!ShowNodeToolTips)
                return;
            string text = null;
            if (m_useColumns && e.Y < BorderWidth + HeaderHeight)
            {
                int x = BorderWidth - (m_hScroll.Visible ? m_hScroll.Value : 0);
                foreach (TreeColumn column in m_columns)
                {
                    if (!column.IsVisible)
                        continue;
                    if (e.X >= x && e.X < x + column.Width)
                        text = column.TooltipText;
                    x += column.Width;
                }
            }
            else if (DefaultToolTipProvider != null)
            {
                TreeNodeAdv node = GetNodeAt(e.Location);
                if (node != null)
                    text = DefaultToolTipProvider.GetToolTip(node, null);
            }
            if (text != m_shownToolTip)
            {
                m_shownToolTip = text;
                m_toolTip.SetToolTip(this, text);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!m_vScroll.Visible)
                return;
            int value = m_vScroll.Value - Math.Sign(e.Delta) * 3;
            m_vScroll.Value = Math.Max(0, Math.Min(MaxScroll(m_vScroll), value));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (m_rows.Count == 0)
                return;
            int index = m_selectedNode == null ? -1 : m_rows.IndexOf(m_selectedNode);
            switch (e.KeyCode)
            {
                case Keys.Down:
                    SelectedNode = m_rows[Math.Min(m_rows.Count - 1, index + 1)];
                    break;
                case Keys.Up:
                    SelectedNode = m_rows[Math.Max(0, index - 1)];
                    break;
                case Keys.Home:
                    SelectedNode = m_rows[0];
                    break;
                case Keys.End:
                    SelectedNode = m_rows[m_rows.Count - 1];
                    break;
                case Keys.Right:
                    if (m_selectedNode != null)
                        m_selectedNode.IsExpanded = true;
                    break;
                case Keys.Left:
                    if (m_selectedNode != null)
                    {
                        if (m_selectedNode.IsExpanded)
                            m_selectedNode.IsExpanded = false;
                        else if (m_selectedNode.Parent != null && m_selectedNode.Parent != m_root)
                            SelectedNode = m_selectedNode.Parent;
                    }
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Model = null;
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class TreeColumnCollection : Collection<TreeColumn>
        {
            private readonly TreeViewAdv m_owner;

            public TreeColumnCollection(TreeViewAdv owner)
            {
                m_owner = owner;
            }

            protected override void InsertItem(int index, TreeColumn item)
            {
                item.Owner = m_owner;
                base.InsertItem(index, item);
                m_owner.OnColumnsChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Owner = null;
                base.RemoveItem(index);
                m_owner.OnColumnsChanged();
            }

            protected override void SetItem(int index, TreeColumn item)
            {
                this[index].Owner = null;
                item.Owner = m_owner;
                base.SetItem(index, item);
                m_owner.OnColumnsChanged();
            }

            protected override void ClearItems()
            {
                foreach (TreeColumn column in this)
                    column.Owner = null;
                base.ClearItems();
                m_owner.OnColumnsChanged();
            }
        }

        private sealed class NodeControlCollection : Collection<NodeControl>
        {
            private readonly TreeViewAdv m_owner;

            public NodeControlCollection(TreeViewAdv owner)
            {
                m_owner = owner;
            }

            protected override void InsertItem(int index, NodeControl item)
            {
                item.Parent = m_owner;
                base.InsertItem(index, item);
                m_owner.OnColumnsChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                m_owner.OnColumnsChanged();
            }

            protected override void SetItem(int index, NodeControl item)
            {
                this[index].Parent = null;
                item.Parent = m_owner;
                base.SetItem(index, item);
                m_owner.OnColumnsChanged();
            }

            protected override void ClearItems()
            {
                foreach (NodeControl control in this)
                    control.Parent = null;
                base.ClearItems();
                m_owner.OnColumnsChanged();
            }
        }
    }
}
