/*
 * Holds a string parameter value together with a list of selectable choices. Applying a value
 * stores the string as given and always marks the control valid, without checking it against
 * Choices. Converting back to text returns the stored string unchanged, so a null value stays
 * null. Setting choices copies the given list into a new read-only collection, so later changes to
 * the caller's list do not reach Choices; passing null clears it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of an option control.
    /// </summary>
    public partial class OptionControlViewModel : TypedParameterControlViewModel<string>
    {
        #region Properties

        /// <summary>
        /// Gets options.
        /// </summary>
        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get
            {
                return _choices;
            }
        }

        #endregion Properties

        #region Methods

        /// <see cref="ParameterControlViewModel.ApplyValueFromString"/>
        public override void ApplyValueFromString(string value)
        {
            // Any string is taken, including one that matches no choice, and any previous
            // validation error is cleared.
            Value = value;
            Valid = true;
            ValidatorError = string.Empty;
        }

        /// <see cref="ParameterControlViewModel.ConvertValueToString"/>
        public override string ConvertValueToString()
        {
            return Value;
        }

        /// <summary>
        /// Sets options.
        /// </summary>
        /// <param name="choices">Selection options.</param>
        public void SetChoices(IList<ChoiceViewModel> choices)
        {
            if (choices != null)
            {
                // Copying into a new List detaches the collection from the caller's list.
                var newCollection = new ReadOnlyCollection<ChoiceViewModel>(
                    new List<ChoiceViewModel>(choices));
                SetProperty(ref _choices, newCollection, PropertyNames.Choices);
            }
            else
            {
                SetProperty(ref _choices, null, PropertyNames.Choices);
            }
        }

        #endregion Methods

        #region Fields

        private ReadOnlyCollection<ChoiceViewModel> _choices;

        #endregion Fields
    }

    public partial class OptionControlViewModel
    {
        /// <summary>
        /// Predefined names for <see cref="OptionControlViewModel"/> properties.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// <see cref="OptionControlViewModel.Choices"/>
            /// </summary>
            public const string Choices = "Choices";
        }
    }
}
