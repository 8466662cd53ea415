/*
 * Keeps a long parameter value and a set of bit flag models in step in both directions. When a
 * flag's BitSet changes, the handler ORs together the Value of every set flag. It routes that
 * number through ApplyValueFromString, which validates it, parses it, stores it and refreshes
 * every flag's BitSet. The _updatingValues field stops that refresh from feeding back into the
 * handler. Setting Validator re-applies the current value, so Valid and ValidatorError reflect the
 * new validator at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of a bit enumerated control.
    /// </summary>
    public partial class BitEnumeratedControlViewModel : TypedParameterControlViewModel<long>
    {
        #region Properties

        /// <summary>
        /// Gets bit enumerators.
        /// </summary>
        public ReadOnlyCollection<BitEnumeratorViewModel> BitEnumerators
        {
            get
            {
                return _bitEnumerators;
            }
        }

        /// <summary>
        /// Gets or sets validator.
        /// </summary>
        public IValidator Validator
        {
            get
            {
                return _validator;
            }
            set
            {
                SetProperty(ref _validator, value, PropertyNames.Validator);

                // Call explicitly to apply validator to current parameter value.
                ApplyValueFromString(Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        #endregion Properties

        #region Methods

        /// <see cref="ParameterControlViewModel.ApplyValueFromString"/>
        public override void ApplyValueFromString(string value)
        {
            string validatorError;
            // Validation runs on the raw string before parsing, so Valid and ValidatorError
            // describe the input independently of whether it parses.
            bool valid = Validate(value, out validatorError);

            ValidatorError = validatorError;
            Valid = valid;

            long parsedValue;
            // Integer style with the invariant culture accepts an optional sign and surrounding
            // whitespace: " -12 " gives -12, while "0x1F" fails and the current Value is kept.
            if (!long.TryParse(
                value,
                System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture,
                out parsedValue))
            {
                // If can't parse then reset to current value.
                parsedValue = Value;
            }
            Value = parsedValue;
            // Runs even when the value did not change, so the flags always match Value after this
            // call.
            UpdateBitEnumerators();
        }

        /// <see cref="ParameterControlViewModel.ConvertValueToString"/>
        public override string ConvertValueToString()
        {
            return Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets bit enumerators.
        /// </summary>
        /// <param name="bitEnumerators">Bit enumerators.</param>
        public void SetBitEnumerators(
            IList<BitEnumeratorViewModel> bitEnumerators)
        {
            // Only a non-empty existing collection blocks a second call, so a collection set
            // earlier as empty, or never set, can still be replaced.
            if (_bitEnumerators != null && _bitEnumerators.Count > 0)
            {
                throw new ArgumentException(
                    "The bit enumerator collection already exists and it can only be set once.");
            }

            if (bitEnumerators != null)
            {
                // The caller's list is wrapped, not copied, so later changes to that list show
                // through BitEnumerators.
                ReadOnlyCollection<BitEnumeratorViewModel> newCollection =
                    new ReadOnlyCollection<BitEnumeratorViewModel>(bitEnumerators);
                SetProperty(ref _bitEnumerators, newCollection, PropertyNames.BitEnumerators);

                foreach (BitEnumeratorViewModel bitEnumerator in BitEnumerators)
                {
                    // Each flag starts with the parent's ReadOnly and Enabled values, and
                    // SetBitEnumeratedControlViewModel subscribes it so later parent changes are
                    // copied over too.
                    bitEnumerator.ReadOnly = ReadOnly;
                    bitEnumerator.Enabled = Enabled;
                    bitEnumerator.SetBitEnumeratedControlViewModel(this);
                    bitEnumerator.PropertyChanged += HandleBitEnumeratorPropertyChanged;
                }
            }
        }

        private void HandleBitEnumeratorPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == BitEnumeratorViewModel.PropertyNames.BitSet)
            {
                // BitSet changes made by UpdateBitEnumerators land here; without this guard each
                // one would recompute the value from a partly refreshed set of flags.
                if (_updatingValues)
                {
                    return;
                }

                // Example: flags with values 1, 2 and 4, where 1 and 4 are set, give 5; bits of
                // the old value that no flag covers are not carried over.
                long newValue = 0;
                foreach (BitEnumeratorViewModel model in this.BitEnumerators)
                {
                    if (model.BitSet)
                    {
                        newValue = newValue | model.Value;
                    }
                }

                // Going through ApplyValueFromString lets the validator judge the combined value
                // and refreshes every flag from it.
                ApplyValueFromString(newValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        private void UpdateBitEnumerators()
        {
            if (BitEnumerators != null)
            {
                _updatingValues = true;
                foreach (BitEnumeratorViewModel bitEnumerator in BitEnumerators)
                {
                    // A flag counts as set only if all of its bits are present: with Value 5, a
                    // flag of 1 is set, a flag of 6 is not (5 & 6 = 4), and a flag of 0 is always
                    // set.
                    bitEnumerator.BitSet = ((bitEnumerator.Value & Value) == bitEnumerator.Value);
                }

                _updatingValues = false;
            }
        }

        private bool Validate(string value, out string validatorError)
        {
            bool valid = true;
            validatorError = string.Empty;

            // Without a validator every input, null included, is valid with an empty error.
            if (Validator != null)
            {
                if (value == null)
                {
                    validatorError = "A null value is invalid.";
                    valid = false;
                }
                else
                {
                    valid = Validator.IsValid(value);
                    if (!valid)
                    {
                        validatorError = Validator.ErrorMessage;
                    }
                }
            }

            return valid;
        }

        #endregion Methods

        #region Fields

        private ReadOnlyCollection<BitEnumeratorViewModel> _bitEnumerators;
        private bool _updatingValues;
        private IValidator _validator;

        #endregion Fields
    }

    public partial class BitEnumeratedControlViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="BitEnumeratedControlViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="BitEnumeratedControlViewModel.BitEnumerators"/>
            /// </summary>
            public const string BitEnumerators = "BitEnumerators";

            /// <summary>
            /// <see cref="BitEnumeratedControlViewModel.Validator"/>
            /// </summary>
            public const string Validator = "Validator";
        }
    }
}
