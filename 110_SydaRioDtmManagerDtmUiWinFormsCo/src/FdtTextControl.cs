#region Using-Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

#endregion

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Presentation logic control handling text parameters.
    /// </summary>
    /// <threadsafety instance="false"/>
    [System.CodeDom.Compiler.GeneratedCode("Visual Studio", "9.0.0.0")]
    public class FdtTextControl : FdtParameterControl, IDtmUiArea<TextControlViewModel>
    {
        #region Fields

        /// <summary>
        /// Represents the maximal length of the text box content.
        /// </summary>
        private int _maxLength;

        /// <summary>
        /// Represents the default maximal length of the text box content.
        /// </summary>
        private readonly int _defaultMaxLength = 32767;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="FdtTextControl"/> class.
        /// </summary>
        public FdtTextControl()
        {
            InitializeComponent();
            _textBox.AutoSize = false;
        }

        #endregion Constructors

        #region Event handling

        /// <summary>
        /// Handles key press events occurring while the text box control is edited.
        /// </summary>
        /// <param name="e">Data describing the occurred event</param>
        /// <remarks>
        /// This default implementation can be extended by inheriting classes.
        /// </remarks>
        protected virtual void HandleKeyPress(KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Handles text changed event.
        /// </summary>
        /// <remarks>
        /// This default implementation can be extended by inheriting classes.
        /// </remarks>
        protected virtual bool HandleTextChanged()
        {
            return true;
        }

        /// <summary>
        /// Handles changes of the ViewModel Element properties.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property that changed or NULL if several
        /// properties changed.
        /// </param>
        protected void OnTextParameterControlPropertyChanged(string propertyName)
        {
            bool allProperties = string.IsNullOrEmpty(propertyName);

            if (allProperties || (propertyName == "Value"))
            {
                _textBox.Text = ViewModelElement.Value;
                _textBox.Modified = false;
                ValidateTextValue();
            }

            if (allProperties || (propertyName == "Enabled") || (propertyName == "ReadOnly"))
            {
                _textBox.ReadOnly = !ViewModelElement.Enabled || ViewModelElement.ReadOnly;
            }

            if (allProperties || (propertyName == "StringLength"))
            {
                MaxLength = ViewModelElement.StringLength;
            }
        }

        /// <summary>
        /// Validates the current value.
        /// </summary>
        protected void ValidateTextValue()
        {
            if (ViewModelElement.Validator != null)
            {
                bool valid = ViewModelElement.Validator.IsValid(_textBox.Text);
                ViewModelElement.ValidatorError = valid ? string.Empty : ViewModelElement.Validator.ErrorMessage;
                ViewModelElement.Valid = valid;
            }
        }

        /// <summary>
        /// Redirects to <see cref="ParameterControlViewModel.ApplyValueFromString">ApplyValueFromString</see>.
        /// </summary>
        private void DispatchValue()
        {
            // Set the value depending on the contents of the controls. If the contents of the
            // control do not differ from the current value, nothing will happen. If the current value
            // does not match the controls' content, the new value will be entered.
            if (ViewModelElement.Value != _textBox.Text)
            {
                ViewModelElement.ApplyValueFromString(_textBox.Text);
            }

            _textBox.Modified = false;
        }

        /// <summary>
        /// Handles the KeyPressEvent of TextBox. 
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        /// <remarks>
        /// If the return key is pressed and the user has changed
        /// the parameter, the value will be applied to the device.
        /// </remarks>
        private void HandleTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            HandleKeyPress(e);

            // If the user pressed the return key, dispatch the value if was changed.
            if (!e.Handled)
            {
                if ((e.KeyChar == '\r') && _textBox.Modified)
                {
                    DispatchValue();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles the Leave event of TextBox. 
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        private void HandleTextBoxLeave(object sender, EventArgs e)
        {
            if (_textBox.Modified)
            {
                DispatchValue();
            }
        }
        
        /// <summary>
        /// Handles the TextChanged event of TextBox. 
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        private void HandleTextBoxTextChanged(object sender, EventArgs e)
        {
            if (HandleTextChanged())
            {
                ValidateTextValue();
            }
        }

        /// <summary>
        /// Delegate for monitoring property changed events.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event parameters.</param>
        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        #endregion Event handling

        #region Helper routine

        /// <summary>
        /// Adapt positions and size of the various controls.
        /// </summary>
        private void ResizeControls()
        {
            Label labelControl = LabelControl;
            Label unitControl = UnitControl;
            ParameterStateIcon stateIconControl = StateIconControl;

            // Position the Label control at the top left corner;
            labelControl.Location = Point.Empty;
            labelControl.Size = CalculateLabelSize(160, 24);
            
            if (LabelLines > 1)
            {
                labelControl.TextAlign = ContentAlignment.TopLeft;
            }

            int calculatedHeight = labelControl.Height;

            // Position the LampPanel where it is needed and size it according to
            // the height of the text line.
            stateIconControl.Left = labelControl.Right;
            stateIconControl.Top = 0;
            stateIconControl.Size = new Size(16, 16);

            calculatedHeight = calculatedHeight > stateIconControl.Height ? calculatedHeight : stateIconControl.Height;

            // Make sure the text box control is of a reasonable width and extends.
            // If set in the device, also change the width and line height.
            int controlWidth = ControlWidth != 0 ? ControlWidth : 150;
            int textBoxWidth = controlWidth;

            if (TextBoxAutoSize && (MaxLength > 0))
            {
                // Calculate the width for the TextBox control.
                textBoxWidth = CalculateCharSize().Width * MaxLength;
                textBoxWidth = textBoxWidth > controlWidth ? textBoxWidth : controlWidth;
            }

            // Position and size the TextBox control.
            _textBox.Left = stateIconControl.Right + 10;
            _textBox.Top = 0;
            int controlHeight = ControlHeight != 0 ? ControlHeight : 24;

            _textBox.Size = new Size(textBoxWidth, controlHeight);

            calculatedHeight = calculatedHeight > _textBox.Height ? calculatedHeight : _textBox.Height;

            // Position and size the Unit control.
            unitControl.Left = _textBox.Right + 10;
            unitControl.Top = 0;
            unitControl.Size = new Size(50, 24);

            calculatedHeight = calculatedHeight > unitControl.Height ? calculatedHeight : unitControl.Height;

            // Adapt our own size.
            Size = new Size(unitControl.Right, calculatedHeight);
        }

        /// <summary>
        /// Updates the ui when a property of the Viewmodel has changed
        /// </summary>
        /// <param name="propertyName">The property name, can be NULL if unknown.</param>
        private void UpdateProperty(string propertyName)
        {
            OnControlPropertyChanged(ViewModelElement, propertyName);
            OnParameterControlPropertyChanged(ViewModelElement, propertyName);
            OnTextParameterControlPropertyChanged(propertyName);
        }

        #endregion Helper routine

        #region IDtmUiArea<TextControlViewModel> implementation

        /// <summary>
        /// Gets or sets the height of the text box control.
        /// </summary>
        public int ControlHeight
        { get; set; }

        /// <summary>
        /// Gets or sets the width of the text box control.
        /// </summary>
        public int ControlWidth
        { get; set; }

        /// <summary>
        /// Gets the default maximal text length.
        /// </summary>
        public int DefaultMaxLength
        {
            get { return _defaultMaxLength; }
        }

        /// <summary>
        /// Gets or sets the maximum number of characters that can be entered in the text box
        /// </summary>
        public int MaxLength
        {
            get
            {
                return _maxLength;
            }
            set
            {
                if (_maxLength != value)
                {
                    // Adapt the value for the text box control.
                    _maxLength = value;
                    _textBox.MaxLength = _maxLength > 0 ? _maxLength : _defaultMaxLength;
                }
            }
        }

        /// <summary>
        /// Gets or sets flag to determine whether the text box is adjusted in size
        /// </summary>
        public bool TextBoxAutoSize
        { get; set; }

        /// <summary>
        /// Gets the ViewModel element.
        /// </summary>
        public TextControlViewModel ViewModelElement
        { get; private set; }

        /// <summary>
        /// Sets the specified viewmodel element on the user component.
        /// </summary>
        /// <param name="viewModelElement">The ViewModelElement to set.</param>
        /// <exception cref="ArgumentNullException">Raised when <paramref name="viewModelElement"/> is NULL.</exception>
        public void AttachViewModelElement(TextControlViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            ReleaseViewModelElement();
            ViewModelElement = viewModelElement;
            UpdateProperty(null);

            // Register to the change notification.
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;

            StateIconControl.AttachViewModelElement(viewModelElement);

            TextBoxAutoSize = ViewModelElement.AutoSize;
            ControlHeight = ViewModelElement.ControlHeight;
            ControlWidth = ViewModelElement.ControlWidth;

            ResizeControls();
        }

        /// <summary>
        /// Releases referenced ViewModel element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                StateIconControl.ReleaseViewModelElement();
                
                // Unregister from the change notification
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;

                ViewModelElement = null;
            }
        }
        
        #endregion IDtmUiArea<TextControlViewModel> implementation

        #region Access to the derived class

        /// <summary>
        /// Gets the text box control.
        /// </summary>
        protected TextBox TextControl
        {
            get { return _textBox; }
        }

        #endregion Access to the derived class

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer _components;

        /// <summary>
        /// The text box holding the parameter value.
        /// </summary>
        private FdtTextBox _textBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this._textBox = new FdtTextBox();
            this.SuspendLayout();
            // 
            // _textBox
            // 
            this._textBox.Location = new System.Drawing.Point(186, 0);
            this._textBox.Name = "_textBox";
            this._textBox.Size = new System.Drawing.Size(150, 20);
            this._textBox.TabIndex = 1;
            this._textBox.TextChanged += new System.EventHandler(this.HandleTextBoxTextChanged);
            this._textBox.Leave += new System.EventHandler(this.HandleTextBoxLeave);
            this._textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleTextBoxKeyPress);
            // 
            // FdtTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textBox);
            this.Name = "FdtTextControl";
            this.Controls.SetChildIndex(this._textBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
