using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Event arguments for CustomButtonActivated event.
    /// </summary>
    public class CustomButtonActivatedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomButtonActivatedEventArgs"/> class.
        /// </summary>
        /// <param name="state">State associated with fired event.</param>
        public CustomButtonActivatedEventArgs(object state)
        {
            // The state is stored as given, null included.
            State = state;
        }

        /// <summary>
        /// Gets state associated with fired event.
        /// </summary>
        public object State { get; private set; }
    }
}
