/*
 * A string-typed parameter control that offers a list of ChoiceViewModel entries and a display
 * width. Its string round trip is the identity: the text is stored as-is and read back unchanged.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class ComboBoxControlViewModel : TypedParameterControlViewModel<string>
    {
        //
        // Members
        //
        private ReadOnlyCollection<ChoiceViewModel> _choices;

        private int _controlWidth;

        //
        // Properties
        /// <summary>
        /// The available choices.
        /// </summary>
        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get
            {
                return this._choices;
            }
        }

        public int ControlWidth
        {
            get
            {
                return this._controlWidth;
            }

            set
            {
                SetProperty(ref _controlWidth, value, PropertyNames.ControlWidth);
            }
        }

        //
        // Methods
        //
        public override void ApplyValueFromString(string value)
        {
            // Any text is accepted. The value is stored without checking it against Choices, then
            // the control is marked valid and its validator error is cleared.
            Value = value;
            Valid = true;
            ValidatorError = String.Empty;
        }

        public override string ConvertValueToString()
        {
            return Value;
        }

        public void SetChoices(IList<ChoiceViewModel> choices)
        {
            if (choices != null)
            {
                ReadOnlyCollection<ChoiceViewModel> choicesReadOnly = new ReadOnlyCollection<ChoiceViewModel>(new List<ChoiceViewModel>(choices));
                SetProperty(ref _choices, choicesReadOnly, PropertyNames.Choices);
            }
            else
            {
                SetProperty(ref _choices, null, PropertyNames.Choices);
            }
        }

        /// <summary>
        /// Declared new because it hides the PropertyNames class of the base type; names of
        /// inherited properties must still be taken from the base class.
        /// </summary>
        public static new class PropertyNames
        {
            public const String Choices = "Choices";

            public const String ControlWidth = "ControlWidth";
        }
    }
}
