namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents presentation of an action areas custom button.
    /// </summary>
    public partial class ActionAreaCustomButtonViewModel : ActionAreaButtonViewModel
    {
        /// <summary>
        /// Gets or sets custom button state represented by object.
        /// </summary>
        public object State
        {
            get
            {
                return _state;
            }
            set
            {
                // The state is opaque here; it is handed back unchanged when a custom button is
                // raised through ActionAreaViewModel.InvokeCustomButtonActivated.
                SetProperty(ref _state, value, PropertyNames.State);
            }
        }

        /// <summary>
        /// The class declares PropertyNames with new, which hides the base constants; the inherited
        /// Enabled and Text names must be reached through ActionAreaButtonViewModel.PropertyNames.
        /// </summary>
        private object _state;
    }

    public partial class ActionAreaCustomButtonViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="ActionAreaCustomButtonViewModel"/> properties.
        /// </summary>
        public static new class PropertyNames
        {
            /// <summary>
            /// <see cref="ActionAreaCustomButtonViewModel.State"/>
            /// </summary>
            public const string State = "State";
        }
    }
}
