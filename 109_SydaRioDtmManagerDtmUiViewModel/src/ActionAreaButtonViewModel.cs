namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents presentation of an action area button.
    /// </summary>
    public partial class ActionAreaButtonViewModel : ViewModelElement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionAreaButtonViewModel"/> class.
        /// </summary>
        public ActionAreaButtonViewModel()
        {
            // when new instance is created enable the button
            _enabled = true;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether a button is enabled.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                // SetProperty receives the name constant so listeners can match it against
                // PropertyNames.Enabled; renaming the property without the constant breaks that
                // match.
                SetProperty(ref _enabled, value, PropertyNames.Enabled);
            }
        }

        /// <summary>
        /// Gets or sets a button text.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                SetProperty(ref _text, value, PropertyNames.Text);
            }
        }

        #endregion Properties

        /// <summary>
        /// Set to true in the constructor, so a new button starts enabled until a caller turns it
        /// off.
        /// </summary>
        private bool _enabled;
        /// <summary>
        /// Stays null until Text is assigned.
        /// </summary>
        private string _text;
    }

    public partial class ActionAreaButtonViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="ActionAreaButtonViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="ActionAreaButtonViewModel.Enabled"/>
            /// </summary>
            public const string Enabled = "Enabled";

            /// <summary>
            /// <see cref="ActionAreaButtonViewModel.Text"/>
            /// </summary>
            public const string Text = "Text";
        }
    }
}
