/*
 * Edits an IP address parameter through one address box placed after the label and state icon,
 * followed by the unit label. Attaching a view model refreshes every property, subscribes to its
 * PropertyChanged, passes the model to the state icon and lays out the row; releasing reverses the
 * subscription and the icon link. Model changes reach the box through UpdateProperty. The user's
 * edits go back to the model only when Enter is pressed in the box or focus leaves it.
 */
namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using SydaRio.DtmManager.DtmUi.ViewModel;

    public partial class FdtIpAddressControl : FdtParameterControl, IDtmUiArea<SydaRio.DtmManager.DtmUi.ViewModel.IpAddressControlViewModel>
    {
        #region Public Constructors

        public FdtIpAddressControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public SydaRio.DtmManager.DtmUi.ViewModel.IpAddressControlViewModel ViewModelElement { get; private set; }

        #endregion

        #region Public Methods

        public void AttachViewModelElement(SydaRio.DtmManager.DtmUi.ViewModel.IpAddressControlViewModel viewModelElement)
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
        /// A null or empty name updates both the address and the enabled state. Any other name
        /// updates only the matching group.
        /// </summary>
        protected void OnIpParameterControlPropertyChanged(string propertyName)
        {
            bool isUpdateAll = string.IsNullOrEmpty(propertyName);
            if (isUpdateAll || propertyName == "Value")
            {
                _valueControl.IpAddress = ViewModelElement.Value;
            }

            if (isUpdateAll || propertyName == "Enabled" || propertyName == "ReadOnly")
            {
                // A read-only parameter disables the box entirely. The control is a tab stop only
                // while the box is enabled.
                _valueControl.Enabled = ViewModelElement.Enabled && !ViewModelElement.ReadOnly;
                this.TabStop = _valueControl.Enabled;
            }
        }

        #endregion

        #region Private Methods

        private void HandleKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the typed address to the model and marks the key handled so it goes no
            // further.
            if (e.KeyChar == '\r' || e.KeyChar == '\r')
            {
                ViewModelElement.Value = _valueControl.IpAddress;
                e.Handled = true;
            }
        }

        private void HandleLeave(object sender, System.EventArgs e)
        {
            // Leaving the box commits its current address every time, whether or not it changed.
            ViewModelElement.Value = _valueControl.IpAddress;
        }

        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Lays the row out left to right: label at the origin, a 16x16 icon right after it, then
        /// 10-pixel gaps before the 150x24 address box and the 50x24 unit label. For example, with
        /// the icon ending at 176, the box spans 186 to 336 and the unit spans 346 to 396. The
        /// control then becomes 396 wide and as tall as its tallest part.
        /// </summary>
        private void ResizeControls()
        {
            Label label = this.LabelControl;
            Label unit = this.UnitControl;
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

            // value control
            _valueControl.Left = stateIcon.Right + 10;
            _valueControl.Top = 0;
            _valueControl.Size = new Size(150, 24);
            maxHeight = maxHeight > _valueControl.Height ? maxHeight : _valueControl.Height;

            // unit label
            unit.Left = _valueControl.Right + 10;
            unit.Top = 0;
            unit.Size = new Size(50, 24);
            maxHeight = maxHeight > unit.Height ? maxHeight : unit.Height;

            // adjust this
            this.Size = new Size(unit.Right, maxHeight);
        }

        private void UpdateProperty(string propertyName)
        {
            OnControlPropertyChanged(ViewModelElement, propertyName);
            OnParameterControlPropertyChanged(ViewModelElement, propertyName);
            // The base handlers run first, then the address-specific step.
            OnIpParameterControlPropertyChanged(propertyName);
        }

        #endregion
    }
}
