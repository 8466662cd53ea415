/*
 * String parameter control that checks text against an optional IValidator, enforces an optional
 * maximum length, and stores size and auto-size settings. ApplyValueFromString records the
 * validator's verdict and still stores the value, so invalid text stays visible with Valid set to
 * false.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class TextControlViewModel : TypedParameterControlViewModel<string>
    {
        private bool _autoSize;
        private int _controlHeight;
        private int _controlWidth;
        private int _stringLength;
        private IValidator _validator;

        public bool AutoSize
        {
            get { return _autoSize; }
            set { SetProperty(ref _autoSize, value, PropertyNames.AutoSize); }
        }

        public int ControlHeight
        {
            get { return _controlHeight; }
            set { SetProperty(ref _controlHeight, value, PropertyNames.ControlHeight); }
        }

        public int ControlWidth
        {
            get { return _controlWidth; }
            set { SetProperty(ref _controlWidth, value, PropertyNames.ControlWidth); }
        }

        public int StringLength
        {
            get { return _stringLength; }
            set
            {
                SetProperty(ref _stringLength, value, PropertyNames.StringLength);
                // A positive length truncates a longer current value; for example, length 5 turns
                // "ABCDEFGH" into "ABCDE". Zero or less means no limit. Truncation assigns Value
                // directly, so the shortened value is not revalidated.
                if (!string.IsNullOrEmpty(Value) && _stringLength > 0 && Value.Length > _stringLength)
                {
                    Value = Value.Substring(0, _stringLength);
                }
            }
        }

        public IValidator Validator
        {
            get { return _validator; }
            set
            {
                SetProperty(ref _validator, value, PropertyNames.Validator);
                // Reapplies the current value so that Valid and ValidatorError reflect the new
                // validator at once; any subclass override of ApplyValueFromString runs here.
                ApplyValueFromString(Value);
            }
        }

        public override void ApplyValueFromString(string value)
        {
            string validatorError;
            bool valid = Validate(value, out validatorError);

            // ValidatorError is set before Valid, so when Valid changes and the state is
            // recomputed, the message is already current.
            ValidatorError = validatorError;
            Valid = valid;
            Value = value;
        }

        public override string ConvertValueToString()
        {
            return this.Value;
        }

        /// <summary>
        /// Without a validator every value, including null, passes with an empty error. With a
        /// validator, null fails before IsValid is called.
        /// </summary>
        private bool Validate(string value, out string validatorError)
        {
            bool valid = true;
            validatorError = string.Empty;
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

        public static class PropertyNames
        {
            public const string AutoSize = "AutoSize";
            public const string ControlHeight = "ControlHeight";
            public const string ControlWidth = "ControlWidth";
            public const string StringLength = "StringLength";
            public const string Validator = "Validator";
        }
    }
}
