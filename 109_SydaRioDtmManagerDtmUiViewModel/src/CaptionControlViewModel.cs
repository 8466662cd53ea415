namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of a caption control.
    /// </summary>
    public partial class CaptionControlViewModel : ControlViewModel
    {
        /// <summary>
        /// Gets or sets control height.
        /// </summary>
        public int ControlHeight
        {
            get
            {
                return _controlHeight;
            }
            set
            {
                // The value is stored as given; no range check is made.
                SetProperty(ref _controlHeight, value, PropertyNames.ControlHeight);
            }
        }

        /// <summary>
        /// Gets or sets control width.
        /// </summary>
        public int ControlWidth
        {
            get
            {
                return _controlWidth;
            }
            set
            {
                SetProperty(ref _controlWidth, value, PropertyNames.ControlWidth);
            }
        }

        private int _controlHeight;
        private int _controlWidth;
    }

    public partial class CaptionControlViewModel : ControlViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="CaptionControlViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="CaptionControlViewModel.ControlHeight"/>
            /// </summary>
            public const string ControlHeight = "ControlHeight";

            /// <summary>
            /// <see cref="CaptionControlViewModel.ControlWidth"/>
            /// </summary>
            public const string ControlWidth = "ControlWidth";
        }
    }
}
