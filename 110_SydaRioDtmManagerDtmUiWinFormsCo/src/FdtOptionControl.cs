/*
 * Edits a choice parameter as a label, a state icon and a vertical column of radio buttons, one
 * per choice, with the unit label hidden. Attaching a model runs a full refresh that builds the
 * buttons from the model's choices, sets their enabled state and checks the one matching the
 * current value, in that order. It then subscribes, hands the model to the state icon and lays
 * out. When the user changes the selection, CheckedChanged sends the checked button's Tag text to
 * the model through ApplyValueFromString. Model changes come back through UpdateProperty.
 */
namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SydaRio.DtmManager.DtmUi.ViewModel;

    public partial class FdtOptionControl : FdtParameterControl, IDtmUiArea<SydaRio.DtmManager.DtmUi.ViewModel.OptionControlViewModel>
    {
        #region Private Fields

        /// <summary>
        /// Declared as RadioButton but filled with OptionRadioButton instances. It stays null until
        /// choices arrive and ReleaseViewModelElement does not clear it, so buttons built for the
        /// first model's choices stay in place across later attaches.
        /// </summary>
        private RadioButton[] _buttons;

        #endregion

        #region Public Constructors

        public FdtOptionControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public SydaRio.DtmManager.DtmUi.ViewModel.OptionControlViewModel ViewModelElement { get; private set; }

        #endregion

        #region Public Methods

        public void AttachViewModelElement(SydaRio.DtmManager.DtmUi.ViewModel.OptionControlViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            // Releasing first ensures the handler is not left attached to a previous model.
            ReleaseViewModelElement();
            ViewModelElement = viewModelElement;
            UpdateProperty(null);
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
            StateIconControl.AttachViewModelElement(viewModelElement);
            ResizeControls();
        }

        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                StateIconControl.ReleaseViewModelElement();
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ViewModelElement = null;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// On a full refresh the order matters: the buttons must exist before they are enabled or
        /// checked, because both steps do nothing while the array is null.
        /// </summary>
        protected void OnOptionParameterControlPropertyChanged(string propertyName)
        {
            bool isUpdateAll = string.IsNullOrEmpty(propertyName);
            if (isUpdateAll || propertyName == "Choices")
            {
                SetChoices(ViewModelElement.Choices);
            }

            if (isUpdateAll || propertyName == "Enabled" || propertyName == "ReadOnly")
            {
                SetEnabled(ViewModelElement.Enabled && !ViewModelElement.ReadOnly);
            }

            if (isUpdateAll || propertyName == "Value")
            {
                SetValue(ViewModelElement.Value);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes back only when the selection differs from the model's value. A selection that
        /// already matches, as after SetValue checks the matching button, is not reapplied.
        /// </summary>
        private void DispatchValue()
        {
            string value = GetValue();
            if (ViewModelElement.Value != value)
            {
                ViewModelElement.ApplyValueFromString(value);
            }
        }

        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Returns the Tag text of the checked button, taking the last one if several are checked.
        /// It returns an empty string when no button is checked or no buttons exist.
        /// </summary>
        private string GetValue()
        {
            string value = string.Empty;

            if (_buttons != null)
            {
                foreach (RadioButton b in _buttons)
                {
                    if (b.Checked)
                    {
                        value = b.Tag.ToString();
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// A selection change can raise this for both the button being unchecked and the one being
        /// checked. The comparison in DispatchValue limits what reaches the model.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            DispatchValue();
        }

        private void ResizeControls()
        {
            Label label = this.LabelControl;
            ParameterStateIcon stateIcon = this.StateIconControl;

            label.Location = Point.Empty;
            label.Size = CalculateLabelSize(160, 24);

            if (this.LabelLines > 1)
            {
                label.TextAlign = ContentAlignment.TopLeft;
            }

            int maxHeight = label.Height;

            // state icon
            stateIcon.Left = label.Right;
            stateIcon.Top = 0;
            stateIcon.Size = new Size(16, 16);
            maxHeight = maxHeight > stateIcon.Height ? maxHeight : stateIcon.Height;

            int buttonWidth = 0;
            // value
            if (_buttons != null)
            {
                foreach (RadioButton b in _buttons)
                {
                    Size s = Utility.MeasureButtonBaseString(b, b.Text);
                    if (s.Width > buttonWidth)
                    {
                        buttonWidth = s.Width;
                    }
                }
                // Button width is the widest text but never less than 160, plus 30. Text 120 wide
                // gives 190-pixel buttons; text 200 wide gives 230.
                if (160 > buttonWidth)
                {
                    buttonWidth = 160;
                }
                int left = stateIcon.Right + 10;
                int top = 0;

                // Buttons stack with 10-pixel gaps. Four buttons 16 high leave top at 104, and the
                // column height becomes 94 once the trailing gap is removed.
                foreach (RadioButton b in _buttons)
                {
                    b.Left = left;
                    b.Top = top;
                    b.Size = new Size(buttonWidth + 30, 16);

                    top += b.Height + 10;
                }
                int controlHeight = top - 10;
                maxHeight = maxHeight > controlHeight ? maxHeight : controlHeight;
            }

            // unit
            this.UnitControl.Visible = false;

            // adjust this
            Control refControl = (_buttons == null || _buttons.Length == 0) ? stateIcon : _buttons[0];
            // Width runs to the right edge of the first button, or of the state icon when there
            // are none. All buttons share left and width, so the first one stands for the column.
            this.Size = new Size(refControl.Right, maxHeight);
        }

        private void SetChoices(IList<ChoiceViewModel> choices)
        {
            // Buttons are built only once, from the first non-null choices. Later Choices
            // notifications leave the existing buttons as they are.
            if (((_buttons == null) && (choices != null)))
            {
                _buttons = new RadioButton[choices.Count];

                for (int i = 0; (i < choices.Count); i++)
                {
                    OptionRadioButton button = new OptionRadioButton();
                    button.AttachViewModelElement(choices[i]);
                    _buttons[i] = button;
                    button.CheckedChanged += RadioButtonCheckedChanged;
                }

                this.Controls.AddRange(_buttons);
            }
        }

        private void SetEnabled(bool enabled)
        {
            if (_buttons != null)
            {
                foreach (RadioButton b in _buttons)
                {
                    b.Enabled = enabled;
                }
            }

            // TabStop follows the same flag even when there are no buttons.
            this.TabStop = enabled;
        }

        private void SetValue(string value)
        {
            if (_buttons != null)
            {
                // value
                foreach (RadioButton b in _buttons)
                {
                    // Exactly the buttons whose Tag text equals the value end up checked. A value
                    // that matches none, such as an empty string, leaves all of them unchecked.
                    b.Checked = (b.Tag.ToString() == value);
                }
            }
        }

        private void UpdateProperty(string propertyName)
        {
            OnControlPropertyChanged(ViewModelElement, propertyName);
            OnParameterControlPropertyChanged(ViewModelElement, propertyName);
            // The base handlers run first, then the option-specific step.
            OnOptionParameterControlPropertyChanged(propertyName);
        }

        #endregion
    }
}
