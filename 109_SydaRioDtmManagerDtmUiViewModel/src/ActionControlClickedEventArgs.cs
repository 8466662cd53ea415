using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Event arguments for <see cref="IActionControl.Clicked"/> event.
    /// </summary>
    public class ActionControlClickedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionControlClickedEventArgs"/> class.
        /// </summary>
        /// <param name="tag">A tag of clicked control.</param>
        /// <param name="actionId">An action id of clicked control.</param>
        public ActionControlClickedEventArgs(string tag, int actionId)
        {
            // Both values are captured at click time, so later changes to the control's Tag or
            // ActionId do not alter an event already raised.
            Tag = tag;
            ActionId = actionId;
        }

        /// <summary>
        /// Gets an action id of clicked control.
        /// </summary>
        public int ActionId { get; private set; }

        /// <summary>
        /// Gets a tag of clicked control.
        /// </summary>
        public string Tag { get; private set; }
    }
}
