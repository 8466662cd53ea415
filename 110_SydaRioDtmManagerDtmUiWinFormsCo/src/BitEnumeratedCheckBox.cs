using System;
using System.ComponentModel;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// The check box of one bit enumerator: checked while its bits are set in the value; checking
    /// or clearing it sets or clears them.
    /// </summary>
    public class BitEnumeratedCheckBox : CheckBox, IDtmUiArea<BitEnumeratorViewModel>, IFdtUiControl
    {
        private IApplicationView _applicationView;

        /// <summary>
        /// Gets the application view that shows the tooltip.
        /// </summary>
        public IApplicationView ApplicationView
        {
            get { return _applicationView; }
        }

        /// <summary>
        /// Gets the view model element.
        /// </summary>
        public BitEnumeratorViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Sets the application view that shows the tooltip.
        /// </summary>
        public void SetApplicationView(IApplicationView applicationView)
        {
            if (applicationView == null)
            {
                throw new ArgumentNullException("applicationView");
            }

            _applicationView = applicationView;
        }

        /// <summary>
        /// Attaches the view model element.
        /// </summary>
        public void AttachViewModelElement(BitEnumeratorViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            ReleaseViewModelElement();
            ViewModelElement = viewModelElement;
            UpdateProperty(null);
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }

        /// <summary>
        /// Releases the view model element.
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
        /// Writes the check state to the view model; the view model ignores an unchanged state.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            if (ViewModelElement != null)
            {
                ViewModelElement.BitSet = Checked;
            }
        }

        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        private void UpdateProperty(string propertyName)
        {
            bool all = string.IsNullOrEmpty(propertyName);

            if (all || propertyName == BitEnumeratorViewModel.PropertyNames.Label)
            {
                Text = ViewModelElement.Label;
            }

            if (all || propertyName == BitEnumeratorViewModel.PropertyNames.BitSet)
            {
                Checked = ViewModelElement.BitSet;
            }

            if (all || propertyName == BitEnumeratorViewModel.PropertyNames.Enabled || propertyName == BitEnumeratorViewModel.PropertyNames.ReadOnly)
            {
                Enabled = ViewModelElement.Enabled && !ViewModelElement.ReadOnly;
            }

            if ((all || propertyName == BitEnumeratorViewModel.PropertyNames.Tooltip) && _applicationView != null)
            {
                _applicationView.SetTooltip(this, ViewModelElement.Tooltip);
            }
        }
    }
}
