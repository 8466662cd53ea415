using System;
using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Data of a changed tooltip: the control it belongs to and its new text.
    /// </summary>
    public class TooltipChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TooltipChangedEventArgs"/> class.
        /// </summary>
        /// <param name="control">The control whose tooltip changed.</param>
        /// <param name="tooltip">The new tooltip text.</param>
        public TooltipChangedEventArgs(Control control, string tooltip)
        {
            Control = control;
            Tooltip = tooltip;
        }

        /// <summary>
        /// Gets the control whose tooltip changed.
        /// </summary>
        public Control Control { get; private set; }

        /// <summary>
        /// Gets the new tooltip text.
        /// </summary>
        public string Tooltip { get; private set; }
    }
}
