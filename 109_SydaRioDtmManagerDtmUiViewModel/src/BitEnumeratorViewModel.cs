using System.ComponentModel;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of a bit enumerator.
    /// </summary>
    public partial class BitEnumeratorViewModel : ViewModelElement
    {
        #region Properties

        /// <summary>
        /// Gets or sets whether a bit of value represented by <see cref="Value"/> is set.
        /// </summary>
        public bool BitSet
        {
            get
            {
                return _bitSet;
            }
            set
            {
                // The explicit comparison means re-assigning the same value raises no BitSet
                // notification, so the parent does not recompute.
                if (_bitSet != value)
                {
                    SetProperty(ref _bitSet, value, PropertyNames.BitSet);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether a bit enumerator control is enabled.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                SetProperty(ref _enabled, value, PropertyNames.Enabled);
            }
        }

        /// <summary>
        /// Gets or sets a bit enumerator control label.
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
        /// Gets or sets whether a bit enumerator control is read-only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                SetProperty(ref _readOnly, value, PropertyNames.ReadOnly);
            }
        }

        /// <summary>
        /// Gets or sets a bit enumerator control tooltip.
        /// </summary>
        public string Tooltip
        {
            get
            {
                return _tooltip;
            }
            set
            {
                SetProperty(ref _tooltip, value, PropertyNames.Tooltip);
            }
        }

        /// <summary>
        /// Gets or sets value which for which presence will be checked in bit enumerated control value.
        /// </summary>
        public long Value
        {
            get
            {
                return _value;
            }
            set
            {
                SetProperty(ref _value, value, PropertyNames.Value);
            }
        }

        #endregion Properties

        /// <summary>
        /// Sets parent view model object.
        /// </summary>
        /// <param name="bitEnumeratedControlViewModel">Parent view model object.</param>
        public void SetBitEnumeratedControlViewModel(BitEnumeratedControlViewModel bitEnumeratedControlViewModel)
        {
            if (_bitEnumeratedControlViewModel != null)
            {
                // The old parent's handler is removed first, so a child that is moved stops
                // following its previous parent.
                _bitEnumeratedControlViewModel.PropertyChanged -= HandleBitEnumeratedControlPropertyChanged;
            }

            _bitEnumeratedControlViewModel = bitEnumeratedControlViewModel;
            if (_bitEnumeratedControlViewModel != null)
            {
                _bitEnumeratedControlViewModel.PropertyChanged += HandleBitEnumeratedControlPropertyChanged;
            }
        }

        private void HandleBitEnumeratedControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast assumes the sender is always the parent this object subscribed to.
            var bitEnumeratedControl = (BitEnumeratedControlViewModel)sender;

            // This compares against this class's own name constants; the parent's Enabled and
            // ReadOnly notifications must use the same strings.
            if (e.PropertyName == PropertyNames.Enabled)
            {
                Enabled = bitEnumeratedControl.Enabled;
            }

            if (e.PropertyName == PropertyNames.ReadOnly)
            {
                ReadOnly = bitEnumeratedControl.ReadOnly;
            }
        }

        #region Fields

        private BitEnumeratedControlViewModel _bitEnumeratedControlViewModel;
        private bool _bitSet;
        private bool _enabled;
        private string _label;
        private bool _readOnly;
        private string _tooltip;
        private long _value;

        #endregion Fields
    }

    public partial class BitEnumeratorViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="BitEnumeratorViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="BitEnumeratorViewModel.BitSet"/>
            /// </summary>
            public const string BitSet = "BitSet";

            /// <summary>
            /// <see cref="BitEnumeratorViewModel.Enabled"/>
            /// </summary>
            public const string Enabled = "Enabled";

            /// <summary>
            /// <see cref="BitEnumeratorViewModel.Label"/>
            /// </summary>
            public const string Label = "Label";

            /// <summary>
            /// <see cref="BitEnumeratorViewModel.ReadOnly"/>
            /// </summary>
            public const string ReadOnly = "ReadOnly";

            /// <summary>
            /// <see cref="BitEnumeratorViewModel.Tooltip"/>
            /// </summary>
            public const string Tooltip = "Tooltip";

            /// <summary>
            /// <see cref="BitEnumeratorViewModel.Value"/>
            /// </summary>
            public const string Value = "Value";
        }
    }
}
