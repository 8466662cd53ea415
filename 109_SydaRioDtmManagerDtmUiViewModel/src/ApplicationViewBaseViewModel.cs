namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of an application view.
    /// </summary>
    public abstract partial class ApplicationViewBaseViewModel : ViewModelElement
    {
        #region Properties

        /// <summary>
        /// Gets or sets application view id.
        /// </summary>
        public string ApplicationViewId
        {
            get
            {
                return _applicationViewId;
            }
            set
            {
                // Each setter passes its own name constant, so binding code can tell which
                // property changed.
                SetProperty(ref _applicationViewId, value, PropertyNames.ApplicationViewId);
            }
        }

        /// <summary>
        /// Gets or sets the identifier that should be shown in help when context-sensitive
        /// help is invoked.
        /// </summary>
        public virtual string HelpContextId
        {
            get
            {
                return _helpContextId;
            }
            set
            {
                // The property is virtual, so a derived view may replace how the help id is stored
                // or returned.
                SetProperty(ref _helpContextId, value, PropertyNames.HelpContextId);
            }
        }

        /// <summary>
        /// Gets or sets label.
        /// </summary>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                SetProperty(ref _label, value, PropertyNames.Label);
            }
        }

        /// <summary>
        /// Gets or sets parameter state.
        /// </summary>
        public ParameterState State
        {
            get
            {
                return _state;
            }
            // The setter is protected, so only derived views decide the parameter state; outside
            // code can only read it.
            protected set
            {
                SetProperty(ref _state, value, PropertyNames.State);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Finds controls specified by tag.
        /// </summary>
        /// <param name="tag">Control tag to look for.</param>
        /// <returns>Found array of controls.</returns>
        public abstract ControlViewModel[] FindControlsByTag(string tag);

        #endregion Methods

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationViewBaseViewModel"/> class.
        /// </summary>
        protected ApplicationViewBaseViewModel()
        {
        }

        #endregion Constructors

        #region Fields

        private string _applicationViewId;
        private string _helpContextId;
        private string _label;
        private ParameterState _state;

        #endregion Fields
    }

    public abstract partial class ApplicationViewBaseViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="ApplicationViewBaseViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="ApplicationViewBaseViewModel.ApplicationViewId"/>
            /// </summary>
            public const string ApplicationViewId = "ApplicationViewId";

            /// <summary>
            /// <see cref="ApplicationViewBaseViewModel.HelpContextId"/>
            /// </summary>
            public const string HelpContextId = "HelpContextId";

            /// <summary>
            /// <see cref="ApplicationViewBaseViewModel.Label"/>
            /// </summary>
            public const string Label = "Label";

            /// <summary>
            /// <see cref="ApplicationViewBaseViewModel.State"/>
            /// </summary>
            public const string State = "State";
        }
    }
}
