/*
 * Accepts text that parses as a 64-bit signed integer in the invariant culture, lies in the
 * inclusive range from Min to Max and, when Step is positive, is a multiple of Step. The checks
 * run as parse, then range, then step. The first failure sets the message that ErrorMessage
 * returns until the next call.
 */
using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class ValidatorNumericRangeSigned : IValidator
    {
        private string _errorText;

        public ValidatorNumericRangeSigned()
            : this(long.MinValue, long.MaxValue)
        {
        }

        /// <summary>
        /// A step of 0, or any negative step, turns the step check off.
        /// </summary>
        public ValidatorNumericRangeSigned(long min, long max)
            : this(min, max, 0)
        {
        }

        public ValidatorNumericRangeSigned(long min, long max, long step)
        {
            Min = min;
            Max = max;
            Step = step;
            _errorText = string.Empty;
        }

        public string ErrorMessage
        {
            get { return _errorText; }
        }

        public long Max { get; private set; }

        public long Min { get; private set; }

        public long Step { get; private set; }

        public bool IsValid(string parameterValue)
        {
            try
            {
                long value = Convert.ToInt64(parameterValue, System.Globalization.CultureInfo.InvariantCulture);
                if (value >= Min && value <= Max)
                {
                    // Multiples are counted from zero, not from Min. For example, with range 0 to
                    // 100 and step 5, "15" passes and "17" gives "Parameter value 17 is invalid
                    // for step 5."
                    if (Step <= 0 || value % Step == 0)
                    {
                        _errorText = string.Empty;
                        return true;
                    }
                    else
                    {
                        _errorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Parameter value {0} is invalid for step {1}.", value, Step);
                        return false;
                    }
                }
                else
                {
                    _errorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Parameter value is out of range [{0},{1}].", Min, Max);
                    return false;
                }
            }
            catch (System.FormatException)
            {
                _errorText = "Not a valid signed integer number.";
                return false;
            }
            catch (System.OverflowException)
            {
                _errorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value is less than {0} or greater than {1}.",
                    long.MinValue, long.MaxValue);
                return false;
            }
        }
    }
}
