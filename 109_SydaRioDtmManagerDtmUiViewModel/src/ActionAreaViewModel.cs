using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents presentation of an action area control.
    /// </summary>
    public partial class ActionAreaViewModel : ViewModelElement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionAreaViewModel"/> class.
        /// </summary>
        public ActionAreaViewModel()
        {
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Notifies that custom action button activated.
        /// </summary>
        public event EventHandler<CustomButtonActivatedEventArgs> CustomButtonActivated;

        /// <summary>
        /// Notifies that help button activated.
        /// </summary>
        public event EventHandler HelpActivated;

        /// <summary>
        /// Notifies that standard action button activated.
        /// </summary>
        public event EventHandler<StandardButtonActivatedEventArgs> StandardButtonActivated;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets custom buttons. If control doesn't support custom buttons then null is be returned.
        /// </summary>
        public ReadOnlyCollection<ActionAreaCustomButtonViewModel> CustomButtons
        {
            get
            {
                // Null until SetCustomButtons is given a list, and null again after
                // SetCustomButtons(null); callers must check before enumerating.
                return _customButtons;
            }
        }

        /// <summary>
        /// Gets or sets a value which determines whether help button visible.
        /// </summary>
        public bool ShowHelpButton
        {
            get
            {
                return _showHelpButton;
            }
            set
            {
                SetProperty(ref _showHelpButton, value, PropertyNames.ShowHelpButton);
            }
        }

        /// <summary>
        /// Gets standard buttons.
        /// </summary>
        public ReadOnlyCollection<ActionAreaStandardButtonViewModel> StandardButtons
        {
            get
            {
                // Null until SetStandardButtons is called, like CustomButtons.
                return _standardButtons;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Process <see cref="CustomButtonActivated"/> event.
        /// </summary>
        /// <param name="state">State associated with fired event.</param>
        public void InvokeCustomButtonActivated(object state)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot leave a null to invoke.
            EventHandler<CustomButtonActivatedEventArgs> handler = CustomButtonActivated;
            if (handler != null)
            {
                // A new args object is built per call, and the state is passed through unchanged,
                // null included.
                handler(this, new CustomButtonActivatedEventArgs(state));
            }
        }

        /// <summary>
        /// Process <see cref="HelpActivated"/> event.
        /// </summary>
        public void InvokeHelpActivated()
        {
            EventHandler handler = HelpActivated;
            if (handler != null)
            {
                // Help carries no data, so the shared EventArgs.Empty is used.
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Process <see cref="StandardButtonActivated"/> event.
        /// </summary>
        /// <param name="buttonId">Standard button associated with fired event.</param>
        public void InvokeStandardButtonActivated(StandardActionButtonId buttonId)
        {
            EventHandler<StandardButtonActivatedEventArgs> handler = StandardButtonActivated;
            if (handler != null)
            {
                handler(this, new StandardButtonActivatedEventArgs(buttonId));
            }
        }

        /// <summary>
        /// Sets custom buttons.
        /// </summary>
        /// <param name="customButtons">Custom buttons.</param>
        public void SetCustomButtons(IList<ActionAreaCustomButtonViewModel> customButtons)
        {
            if (customButtons != null)
            {
                // The input is copied into a new List before wrapping, so later changes to the
                // caller's list do not show through the exposed collection.
                var newCollection = new ReadOnlyCollection<ActionAreaCustomButtonViewModel>(
                    new List<ActionAreaCustomButtonViewModel>(customButtons));
                // A new collection instance is built even when the contents match, so SetProperty
                // sees a new reference and listeners are notified on each call.
                SetProperty(ref _customButtons, newCollection, PropertyNames.CustomButtons);
            }
            else
            {
                // Null input clears the collection instead of storing an empty one.
                SetProperty(ref _customButtons, null, PropertyNames.CustomButtons);
            }
        }

        /// <summary>
        /// Sets standard buttons.
        /// </summary>
        /// <param name="standardButtons">Standard buttons.</param>
        public void SetStandardButtons(IList<ActionAreaStandardButtonViewModel> standardButtons)
        {
            if (standardButtons != null)
            {
                // Copied for the same reason as the custom buttons: the exposed read-only view
                // must not track the caller's list.
                ReadOnlyCollection<ActionAreaStandardButtonViewModel> newCollection =
                    new ReadOnlyCollection<ActionAreaStandardButtonViewModel>(
                        new List<ActionAreaStandardButtonViewModel>(standardButtons));
                SetProperty(ref _standardButtons, newCollection, PropertyNames.StandardButtons);
            }
            else
            {
                SetProperty(ref _standardButtons, null, PropertyNames.StandardButtons);
            }
        }

        #endregion Methods

        #region Fields

        private ReadOnlyCollection<ActionAreaCustomButtonViewModel> _customButtons;
        private bool _showHelpButton;
        private ReadOnlyCollection<ActionAreaStandardButtonViewModel> _standardButtons;

        #endregion Fields
    }

    public partial class ActionAreaViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="ActionAreaViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="ActionAreaViewModel.CustomButtons"/>
            /// </summary>
            public const string CustomButtons = "CustomButtons";

            /// <summary>
            /// <see cref="ActionAreaViewModel.ShowHelpButton"/>
            /// </summary>
            public const string ShowHelpButton = "ShowHelpButton";

            /// <summary>
            /// <see cref="ActionAreaViewModel.StandardButtons"/>
            /// </summary>
            public const string StandardButtons = "StandardButtons";
        }
    }
}
