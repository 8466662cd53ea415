using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Tree node of the DTM navigation tree: carries the content shown for it (NodeContent), an
    /// action run after it was selected, and whether it shows a checkbox in a LeTreeView.
    /// The DTM area calls OnAfterSelect, OnUnselect and OnAfterCheck from the tree's events.
    /// </summary>
    [Serializable]
    public class LeTreeNode : TreeNode
    {
        private NodeContent m_content = new NodeContent();

        public NodeContent Content
        {
            get { return m_content; }
        }

        /// <summary>Run after the node was selected, after the node's own handling.</summary>
        public Action<TreeViewEventArgs> AfterSelectAction { get; set; }

        /// <summary>
        /// Run before another node is selected; setting Cancel keeps this node selected.
        /// </summary>
        public Action<TreeViewCancelEventArgs> UnselectAction { get; set; }

        /// <summary>Only nodes with ShowCheckBox show a checkbox in a LeTreeView with CheckBoxes.</summary>
        public bool ShowCheckBox { get; set; }

        /// <summary>
        /// The node's name as the configuration encodes it (IParameterSet.EncodedName), for nodes of
        /// safety parameter sets (PlutoView's field record and reflector area nodes, 040's protective-function
        /// nodes, FieldTreeNode).
        /// </summary>
        public byte[] EncodedName { get; set; }

        public LeTreeNode() : base() { }

        public LeTreeNode(string text) : base(text) { }

        public LeTreeNode(string text, TreeNode[] children) : base(text, children) { }

        public LeTreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex) { }

        public LeTreeNode(string text, int imageIndex, int selectedImageIndex, TreeNode[] children)
            : base(text, imageIndex, selectedImageIndex, children) { }

        protected LeTreeNode(SerializationInfo serializationInfo, StreamingContext context)
            : base(serializationInfo, context) { }

        public virtual void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (AfterSelectAction != null)
            {
                AfterSelectAction(e);
            }
        }

        public virtual void OnUnselect(object sender, TreeViewCancelEventArgs e)
        {
            if (UnselectAction != null)
            {
                UnselectAction(e);
            }
        }

        public virtual void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
        }

        public override object Clone()
        {
            LeTreeNode node = (LeTreeNode)base.Clone();
            node.m_content = m_content;
            node.AfterSelectAction = AfterSelectAction;
            node.UnselectAction = UnselectAction;
            node.ShowCheckBox = ShowCheckBox;
            return node;
        }
    }
}
