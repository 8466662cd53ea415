using System;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    public partial class DtmArea
    {
        /// <summary>
        /// Click on the area split button: runs the ToggleVisibility of the area item the button
        /// shows (the item is the button's Tag, the delegate the item's Tag). An item whose area
        /// reports no VisibleChanged (e.g. "all areas") takes its check from the result: checked
        /// while hidden.
        /// </summary>
        public virtual void AreaVisibility_Click(object sender, EventArgs e)
        {
            ToolStripItem button = sender as ToolStripItem;
            ToolStripMenuItem item = button != null ? button.Tag as ToolStripMenuItem : null;
            ToggleVisibility toggle = item != null ? item.Tag as ToggleVisibility : null;
            if (toggle != null)
            {
                item.Checked = !toggle();
            }
        }
    }
}
