using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    public class TreeNodeItemList : List<TreeNode>
    {
        public TreeNodeItemList()
        {
        }


        public TreeNodeItemList(int capacity)
            : base(capacity)
        {
        }

        public TreeNodeItemList(IEnumerable<TreeNode> collection)
            : base(collection)
        {
        }


        /// <summary>
        /// recursive search in all TreeNodeItems for a specific <Key>.Name
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public TreeNode Find(string key, bool recursiv)
        {
            TreeNode ti = null;
            TreeNode[] arti = null;

            foreach (TreeNode t in this)
            {
                // Name.Equals compares by exact, case-sensitive ordinal equality. A top-level node
                // is checked before its descendants, so it wins over a deeper match under the same
                // node.
                if (t.Name.Equals(key))
                {
                    ti = t;
                    break;
                }
                if (recursiv)
                {
                    // TreeNodeCollection.Find compares keys without regard to case, unlike the
                    // top-level comparison above.
                    arti = t.Nodes.Find(key, recursiv);
                    // Returns an array of TreeNode objects with the specified keys. 
                    // Return Value: An array of TreeNode objects that match the search criteria. If this method is unable to find any matches, it returns an empty array.
                    if (arti != null)
                    {
                        if (arti.Length > 0)
                        {
                            ti = arti[0];
                            break;
                        }
                    }
                }
            }
            return ti;
        }
    }
}
