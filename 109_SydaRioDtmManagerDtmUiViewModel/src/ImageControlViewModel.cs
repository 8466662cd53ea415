using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of an image control.
    /// </summary>
    public partial class ImageControlViewModel : ControlViewModel, IActionControl
    {
        /// <summary>
        /// Gets or sets action associated with an image.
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
        /// Gets or sets image height.
        /// </summary>
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                SetProperty(ref _height, value, PropertyNames.Height);
            }
        }

        /// <summary>
        /// Gets or sets image width.
        /// </summary>
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                SetProperty(ref _width, value, PropertyNames.Width);
            }
        }

        /// <summary>
        /// Gets or sets image path.
        /// </summary>
        public string ImagePath
        {
            get
            {
                return _imagePath;
            }
            set
            {
                SetProperty(ref _imagePath, value, PropertyNames.ImagePath);
            }
        }

        /// <summary>
        /// Gets or sets image resource ID.
        /// </summary>
        public string ResourceId
        {
            get
            {
                return _resourceId;
            }
            set
            {
                SetProperty(ref _resourceId, value, PropertyNames.ResourceId);
            }
        }

        /// <summary>
        /// Notifies an action control that image clicked.
        /// </summary>
        /// <remarks>
        /// See also <seealso cref="Clicked"/>.
        /// </remarks>
        public void Click()
        {
            // Image and button raise the same event args, so one handler can serve either kind of
            // IActionControl.
            InvokeClicked(new ActionControlClickedEventArgs(Tag, ActionId));
        }

        /// <summary>
        /// Notifies that image is clicked.
        /// </summary>
        public event EventHandler<ActionControlClickedEventArgs> Clicked;

        private int _actionId;
        private int _height;
        private string _imagePath;
        private string _resourceId;
        private int _width;

        /// <summary>
        /// The delegate is copied to a local before the null check, for the same reason as in
        /// ButtonControlViewModel.
        /// </summary>
        private void InvokeClicked(ActionControlClickedEventArgs e)
        {
            EventHandler<ActionControlClickedEventArgs> handler = Clicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    public partial class ImageControlViewModel : ControlViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="ImageControlViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="ImageControlViewModel.ActionId"/>
            /// </summary>
            public const string ActionId = "ActionId";

            /// <summary>
            /// <see cref="ImageControlViewModel.Height"/>
            /// </summary>
            public const string Height = "Height";

            /// <summary>
            /// <see cref="ImageControlViewModel.ImagePath"/>
            /// </summary>
            public const string ImagePath = "ImagePath";

            /// <summary>
            /// <see cref="ImageControlViewModel.ResourceId"/>
            /// </summary>
            public const string ResourceId = "ResourceId";

            /// <summary>
            /// <see cref="ImageControlViewModel.Width"/>
            /// </summary>
            public const string Width = "Width";
        }
    }
}
