using System.Drawing;
using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// A control as a layout manager places it.
    /// </summary>
    public interface ILayoutItem
    {
        /// <summary>
        /// Gets the column the item asks for (0 is the first).
        /// </summary>
        int Column { get; }

        /// <summary>
        /// Gets the control to place.
        /// </summary>
        Control Control { get; }

        /// <summary>
        /// Gets the position the item gives itself, used where the layout places nothing.
        /// </summary>
        Point LayoutLocation { get; }

        /// <summary>
        /// Gets whether the item starts a new row.
        /// </summary>
        bool NewRow { get; }
    }
}
