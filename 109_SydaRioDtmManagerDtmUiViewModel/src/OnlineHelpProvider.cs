namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;

    /// <summary>
    /// Provides the context id of the current online help.
    /// </summary>
    public class OnlineHelpProvider
    {
        //
        // Events
        public event EventHandler<OnlineHelpRequestedEventArgs> HelpRequest;

        //
        // Members
        //
        private DtmUiViewModel _viewModel;

        //
        // Methods
        //
        public void Initialize(DtmUiViewModel viewModel)
        {
            this._viewModel = viewModel;
        }

        /// <summary>
        /// Does nothing when there are no subscribers, no owner, or no current view. This assumes
        /// the owner's ApplicationArea is set.
        /// </summary>
        public void RequestHelp()
        {
            EventHandler<OnlineHelpRequestedEventArgs> temp = HelpRequest;
            if (temp != null && this._viewModel != null)
            {
                // Get help context id from current view
                var view = this._viewModel.ApplicationArea.FindCurrentView();
                if (view != null)
                {
                    temp(this, new OnlineHelpRequestedEventArgs(view.HelpContextId));
                }
            }
        }
    }
}
