using System.Windows.Forms;

namespace Alrotra.PlutoUI
{
    /// <summary>
    /// An assistant (Next/Back) button and the tree node it selects, found by the node name.
    /// </summary>
    public class AssistenceReference
    {
        public string Name { get; private set; }

        public TreeNode Node { get; set; }

        public Button Button { get; set; }

        public AssistenceReference(string name)
        {
            Name = name;
        }

        public void BtnAssistence_Click(object sender, System.EventArgs e)
        {
            if (Node != null)
            {
                Node.TreeView.SelectedNode = Node;
            }
        }
    }
}
