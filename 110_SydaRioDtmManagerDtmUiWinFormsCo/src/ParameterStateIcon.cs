namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using SydaRio.DtmManager.DtmUi.ViewModel;
    using SydaRio.DtmManager.DtmUi.Resources.Icons;

    /// <summary>
    /// Represents state icon for a element viewmodel.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Visual Studio", "9.0.0.0")]
    public class ParameterStateIcon : PictureBox, IDtmUiArea<ParameterControlViewModel>
    {
        /// <summary>
        /// Specifies the state of the parameter state icon.
        /// </summary>
        private ParameterState _state;

        /// <summary>
        /// Contains designer components.
        /// </summary>
        private IContainer _components;

        /// <summary>
        /// Contains state message text.
        /// </summary>
        private string _stateMessage = string.Empty;

        /// <summary>
        /// Fires when <see cref="StateMessage"/> has changed its value.
        /// </summary>
        public event EventHandler<TooltipChangedEventArgs> TooltipChanged;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterStateIcon"/> class.
        /// </summary>
        public ParameterStateIcon()
            : base()
        {
            InitializeComponent();
            UpdateStateIcon();
        }

        /// <summary>
        /// Gets or sets the value of <see cref="ParameterState"/>.
        /// </summary>
        /// <value>The state.</value>
        public ParameterState State
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
                UpdateStateIcon();
            }
        }

        /// <summary>
        /// Gets or sets the state message.
        /// </summary>
        /// <value>The state message.</value>
        public string StateMessage
        {
            get
            {
                return _stateMessage;
            }

            set
            {
                _stateMessage = value;
                InvokeTooltipChanged(new TooltipChangedEventArgs(this, _stateMessage));
            }
        }

        /// <summary>
        /// Gets the viewmodel element.
        /// </summary>
        /// <value>The viewmodel element.</value>
        public ParameterControlViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Attaches the viewmodel element.
        /// </summary>
        /// <param name="viewModelElement">New viewmodel element.</param>
        public void AttachViewModelElement(ParameterControlViewModel viewModelElement)
        {
            if (viewModelElement == null)
                throw new ArgumentNullException("viewModelElement");

            // Release prior viewmodel element.
            ReleaseViewModelElement();

            // Attach new viewmodel element.
            ViewModelElement = viewModelElement;
            UpdateProperty(null);
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }

        /// <summary>
        /// Releases the viewmodel element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Handles the property changed event of the viewmodel element.
        /// </summary>
        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Raises the <see cref="TooltipChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="TooltipChangedEventArgs"/> instance containing the event data.</param>
        private void InvokeTooltipChanged(TooltipChangedEventArgs e)
        {
            EventHandler<TooltipChangedEventArgs> handler = TooltipChanged;

            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Updates the property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
            bool all = string.IsNullOrEmpty(propertyName);

            if (all || propertyName == "State")
            {
                State = ViewModelElement.State;
            }

            if (all || propertyName == "StateMessage")
            {
                StateMessage = ViewModelElement.StateMessage;
            }
        }

        /// <summary>
        /// Updates the state icon.
        /// </summary>
        private void UpdateStateIcon()
        {
            Bitmap stateIcon = StateBitmapManager.Instance.Transparent;

            switch (_state)
            {
                case ParameterState.Normal:
                    stateIcon = StateBitmapManager.Instance.Transparent;

                    break;

                case ParameterState.Modified:
                    stateIcon = StateBitmapManager.Instance.Modified;
                    break;

                case ParameterState.Invalid:
                    stateIcon = StateBitmapManager.Instance.Invalid;
                    break;

                case ParameterState.Refreshing:
                    stateIcon = StateBitmapManager.Instance.Dynamic;
                    break;

                case ParameterState.Unavailable:
                    stateIcon = StateBitmapManager.Instance.Insecure;
                    break;
            }

            Image = stateIcon;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="ParameterStateIcon"/> instance.
        /// </summary>
        /// <param name="disposing">
        /// 	<em>true</em> to release both managed and unmanaged resources; <em>false</em> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Class responsible for loading icons.
        /// </summary>
        private sealed class StateBitmapManager
        {
            private static volatile StateBitmapManager _instance;

            private StateBitmapManager()
            {
                LoadIcons();
            }

            /// <summary>
            /// Gets the singleton instance.
            /// </summary>
            public static StateBitmapManager Instance
            {
                get
                {
                    if (_instance == null)
                        _instance = new StateBitmapManager();

                    return _instance;
                }
            }

            /// <summary>
            /// Dynamic state bitmap.
            /// </summary>
            public Bitmap Dynamic { get; private set; }

            /// <summary>
            /// Insecure state bitmap.
            /// </summary>
            public Bitmap Insecure { get; private set; }
            
            /// <summary>
            /// Invalid state bitmap.
            /// </summary>
            public Bitmap Invalid { get; private set; }

            /// <summary>
            /// Modified state bitmap.
            /// </summary>
            public Bitmap Modified { get; private set; }

            /// <summary>
            /// Transparent state bitmap.
            /// </summary>
           public Bitmap Transparent { get; private set; }

            /// <summary>
            /// Load all icons.
            /// </summary>
            private void LoadIcons()
            {
                try
                {
                    Transparent = null;
                    Modified = StatusIcons.ValueIsChangedByUser;
                    Insecure = StatusIcons.InsecureValue;
                    Dynamic = StatusIcons.DynamicValue;
                    Invalid = StatusIcons.InvalidValue;
                }
                catch (Exception exceptionCaught)
                {
                    throw new SydaRio.DtmManager.DtmUi.WinFormsControls.Exceptions.ResourceException(exceptionCaught);
                }
            }
        }
    
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ParameterStateIcon
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(16, 16);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
