/*
 * Accepts text that parses as a 64-bit unsigned integer in the invariant culture, lies in the
 * inclusive range from Min to Max and, when Step is nonzero, is a multiple of Step. The first
 * failing check among parse, range and step sets the message that ErrorMessage returns until the
 * next call.
 */
using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// The class stays CLS-compliant, while members that use ulong are marked non-compliant. This
    /// leaves the parameterless constructor and the IValidator members usable from languages
    /// without unsigned types.
    /// </summary>
    [CLSCompliant(true)]
    public class ValidatorNumericRangeUnsigned : IValidator
    {
        private string _errorText;

        public ValidatorNumericRangeUnsigned()
            : this(ulong.MinValue, ulong.MaxValue)
        {
        }

        [CLSCompliant(false)]
        public ValidatorNumericRangeUnsigned(ulong min, ulong max)
            : this(min, max, 0)
        {
        }
            
        [CLSCompliant(false)]
        public ValidatorNumericRangeUnsigned(ulong min, ulong max, ulong step)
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

        [CLSCompliant(false)]
        public ulong Max { get; private set; }

        [CLSCompliant(false)]
        public ulong Min { get; private set; }

        [CLSCompliant(false)]
        public ulong Step { get; private set; }

        public bool IsValid(string parameterValue)
        {
            try
            {
                ulong value = Convert.ToUInt64(parameterValue, System.Globalization.CultureInfo.InvariantCulture);
                if (value >= Min && value <= Max)
                {
                    // Step is unsigned, so this test amounts to Step == 0. For example, step 4
                    // accepts "12" and rejects "10".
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
                _errorText = "Not a valid unsigned integer number.";
                return false;
            }
            catch (System.OverflowException)
            {
                _errorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value is less than {0} or greater than {1}.",
                    0, ulong.MaxValue);
                return false;
            }
        }
    }
}
