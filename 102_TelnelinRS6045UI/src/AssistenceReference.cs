/*
 * Ties a name to a tree node and a button, and serves as a click handler that selects that node in
 * its own tree view, doing nothing while no node is set.
 */
using System.Windows.Forms;

namespace Telnelin.RS6045UI
{
    public class AssistenceReference
    {
        public string Name { get; private set; }

        public TreeNode Node { get; set; }

        public Button Button { get; set; }

        public AssistenceReference(string name)
        {
            this.Name = name;
        }

        public void BtnAssistence_Click(object sender, System.EventArgs e)
        {
            if (this.Node != null)
            {
                this.Node.TreeView.SelectedNode = this.Node;
            }
        }
    }
}
