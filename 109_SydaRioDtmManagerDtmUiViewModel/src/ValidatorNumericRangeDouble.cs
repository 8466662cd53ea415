/*
 * Accepts text that parses as a double in the invariant culture and lies within the inclusive
 * range from Min to Max. IsValid writes the outcome message into a field that ErrorMessage
 * returns, so the message belongs to the latest call only.
 */
using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class ValidatorNumericRangeDouble : IValidator
    {
        private string _errorText;

        /// <summary>
        /// The parameterless form spans the full double range, which leaves parsing as the only
        /// check.
        /// </summary>
        public ValidatorNumericRangeDouble()
            : this(double.MinValue, double.MaxValue)
        {
        }

        public ValidatorNumericRangeDouble(double min, double max)
        {
            Min = min;
            Max = max;
            _errorText = string.Empty;
        }

        public string ErrorMessage
        {
            get { return _errorText; }
        }

        public double Max { get; private set; }

        public double Min { get; private set; }

        public bool IsValid(string parameterValue)
        {
            try
            {
                // The invariant culture means "." is the decimal point regardless of user
                // settings. For example, "12.5" checked against the range 0 to 10 gives "Parameter
                // value is out of range [0,10]."
                double value = Convert.ToDouble(parameterValue, System.Globalization.CultureInfo.InvariantCulture);
                if (value >= Min && value <= Max)
                {
                    _errorText = string.Empty;
                    return true;
                }
                else
                {
                    _errorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Parameter value is out of range [{0},{1}].", Min, Max);
                    return false;
                }
            }
            catch (System.FormatException)
            {
                _errorText = "Not a valid double number.";
                return false;
            }
            catch (System.OverflowException)
            {
                _errorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value is less than {0} or greater than {1}.",
                    double.MinValue, double.MaxValue);
                return false;
            }
        }
    }
}
