namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;

    /// <summary>
    /// Provides information if the user wants to see the online help
    /// </summary>
    public class OnlineHelpRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// The help context id comes from the current view and may be null.
        /// </summary>
        public OnlineHelpRequestedEventArgs(String helpContextId)
        {
            HelpContextId = helpContextId;
        }

        public String HelpContextId { get; private set; }
    }
}
