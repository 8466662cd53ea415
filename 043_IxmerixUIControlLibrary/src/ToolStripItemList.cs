using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Tool strip items that a tab or a tree node brings into the DTM tool strip while it is shown.
    /// </summary>
    public class ToolStripItemList : List<ToolStripItem>
    {
        public ToolStripItemList()
        {
        }

        public ToolStripItemList(int capacity)
            : base(capacity)
        {
        }
    }
}
