namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    using SydaRio.DtmManager.DtmUi.ViewModel;

    /// <summary>
    /// The view part of the choice element. It sets the captions property mapping to the TextAlign.
    /// </summary>
    public class OptionRadioButton : RadioButton, IDtmUiArea<ChoiceViewModel>
    {
        #region Fields
        private IContainer _components;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionRadioButton"/> class.
        /// </summary>
        public OptionRadioButton()
            : base()
        {
            InitializeComponent();
            // Custom painting is added so the text of a disabled button is drawn in ForeColor
            // rather than the system's greyed text.
            Paint += HandleOptionRadioButtonPaint;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the viewmodel element.
        /// </summary>
        /// <value>The viewmodel element.</value>
        public ChoiceViewModel ViewModelElement { get; private set; }
        #endregion

        #region IDtmUiArea<ChoiceViewModel> Members
        // ------------------------------------------------------------

        /// <summary>
        /// Attaches the viewmodel element.
        /// </summary>
        /// <param name="viewModelElement">New viewmodel element.</param>
        public void AttachViewModelElement(ChoiceViewModel viewModelElement)
        {
            if (viewModelElement == null)
                throw new ArgumentNullException("viewModelElement");

            // Release prior viewmodel element.
            ReleaseViewModelElement();

            // Attach new viewmodel element.
            ViewModelElement = viewModelElement;
            UpdateProperty(null);
            ViewModelElement.PropertyChanged += HandlePropertyChanged;
        }

        /// <summary>
        /// Releases the viewmodel element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandlePropertyChanged;
                ViewModelElement = null;
            }
        }

        // ------------------------------------------------------------
        #endregion Methods

        #region Event Handler
        // ------------------------------------------------------------

        private void HandleOptionRadioButtonPaint(object sender, PaintEventArgs e)
        {
            if (!Enabled)
            {
                // System colors use the shared cached system brushes; any other color gets a new
                // SolidBrush.
                Brush foreColor = ForeColor.IsSystemColor ? SystemBrushes.FromSystemColor(ForeColor) : new SolidBrush(ForeColor);

                if (UseCompatibleTextRendering)
                {
                    // These offsets place the text beside the radio glyph; GDI+ and GDI text are
                    // drawn at slightly different points (15,1 and 16,2) to line up with how each
                    // renderer lays out text.
                    e.Graphics.DrawString(Text, Font, foreColor, 15, 1);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, Text, Font, new Point(16, 2), ForeColor);
                }
            }
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        // ------------------------------------------------------------
        #endregion Method

        #region Overrides
        /// <summary>
        /// Releases all resources used by this <see cref="OptionRadioButton"/> instance.
        /// </summary>
        /// <param name="disposing">
        /// 	<em>true</em> to release both managed and unmanaged resources; <em>false</em> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container created in InitializeComponent, then the base
            // control.
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            _components = new Container();
        }
        #endregion

        #region Methods
        // ------------------------------------------------------------

        /// <summary>
        /// Updates the property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
            // Null or empty means all properties changed, as on attach.
            bool all = string.IsNullOrEmpty(propertyName);

            if (all || propertyName == "Caption")
            {
                Text = ViewModelElement.Caption;
            }

            if (all || propertyName == "Tag")
            {
                // Mirrors the view model's Tag into the control's Tag, so code reading the control
                // can identify the option.
                Tag = ViewModelElement.Tag;
            }
        }

        // ------------------------------------------------------------
        #endregion
    }
}
