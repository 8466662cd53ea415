// Stand-in for Aga.Controls.Tree.Node and Aga.Controls.Tree.TreeModel (Aga.Controls, TreeViewAdv),
// which no registry here serves. A model node with text, tag and children; every change of the
// children tells the model, which tells the views that show it.
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class Node
    {
        private readonly NodeCollection m_nodes;

        public Node()
            : this(string.Empty)
        {
        }

        public Node(string text)
        {
            Text = text;
            m_nodes = new NodeCollection(this);
        }

        /// <summary>
        /// Setting Text notifies no one in this stub, whereas the library's Node setter makes its
        /// model raise NodesChanged so the views redraw the row.
        /// </summary>
        public virtual string Text { get; set; }

        public object Tag { get; set; }

        public Node Parent { get; internal set; }

        public Collection<Node> Nodes
        {
            get { return m_nodes; }
        }

        public virtual bool IsLeaf
        {
            get { return false; }
        }

        /// <summary>The model this node belongs to (set on the model's root).</summary>
        internal TreeModel Model { get; set; }

        internal TreeModel FindModel()
        {
            Node node = this;
            while (node.Parent != null)
                node = node.Parent;
            return node.Model;
        }

        public override string ToString()
        {
            return Text;
        }

        private sealed class NodeCollection : Collection<Node>
        {
            private readonly Node m_owner;

            public NodeCollection(Node owner)
            {
                m_owner = owner;
            }

            protected override void InsertItem(int index, Node item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                if (item.Parent != null && item.Parent != m_owner)
                    item.Parent.Nodes.Remove(item);
                item.Parent = m_owner;
                base.InsertItem(index, item);
                Changed();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                Changed();
            }

            protected override void SetItem(int index, Node item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                this[index].Parent = null;
                item.Parent = m_owner;
                base.SetItem(index, item);
                Changed();
            }

            protected override void ClearItems()
            {
                foreach (Node node in this)
                    node.Parent = null;
                base.ClearItems();
                Changed();
            }

            private void Changed()
            {
                TreeModel model = m_owner.FindModel();
                // Every insert, remove, replace or clear raises the one whole-tree
                // StructureChanged event here, where the library's TreeModel reports insertions
                // and removals through its NodesInserted and NodesRemoved events.
                if (model != null)
                    model.OnStructureChanged();
            }
        }
    }

    /// <summary>Tree model made of <see cref="Node"/>s under an invisible root.</summary>
    public class TreeModel
    {
        private readonly Node m_root;

        public TreeModel()
        {
            m_root = new Node();
            m_root.Model = this;
        }

        public Node Root
        {
            get { return m_root; }
        }

        public Collection<Node> Nodes
        {
            get { return m_root.Nodes; }
        }

        /// <summary>Raised after any node was added or removed anywhere in the tree.</summary>
        public event EventHandler StructureChanged;

        internal void OnStructureChanged()
        {
            EventHandler handler = StructureChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
