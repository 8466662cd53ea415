using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of a button control.
    /// </summary>
    public partial class ButtonControlViewModel : ControlViewModel, IActionControl
    {
        /// <summary>
        /// Gets or sets action associated with a button.
        /// </summary>
        public int ActionId
        {
            get
            {
                return _actionId;
            }
            set
            {
                SetProperty(ref _actionId, value, PropertyNames.ActionId);
            }
        }

        /// <summary>
        /// Gets or sets tooltip assigned to a button.
        /// </summary>
        public string Tooltip
        {
            get
            {
                return _tooltip;
            }
            set
            {
                SetProperty(ref _tooltip, value, PropertyNames.Tooltip);
            }
        }

        /// <summary>
        /// Notifies an action control that button clicked.
        /// </summary>
        /// <remarks>
        /// See also <seealso cref="Clicked"/>.
        /// </remarks>
        public void Click()
        {
            // Tag and ActionId are read at the moment of the click.
            InvokeClicked(new ActionControlClickedEventArgs(Tag, ActionId));
        }

        /// <summary>
        /// Notifies that button is clicked.
        /// </summary>
        public event EventHandler<ActionControlClickedEventArgs> Clicked;

        private int _actionId;
        private string _tooltip;

        private void InvokeClicked(ActionControlClickedEventArgs e)
        {
            // The delegate is copied first, so a concurrent unsubscribe cannot cause a null call.
            EventHandler<ActionControlClickedEventArgs> handler = Clicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    public partial class ButtonControlViewModel : ControlViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="ButtonControlViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="ButtonControlViewModel.ActionId"/>
            /// </summary>
            public const string ActionId = "ActionId";

            /// <summary>
            /// <see cref="ButtonControlViewModel.Tooltip"/>
            /// </summary>
            public const string Tooltip = "Tooltip";
        }
    }
}
