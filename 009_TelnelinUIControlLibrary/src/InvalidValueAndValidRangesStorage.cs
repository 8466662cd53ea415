/*
 * Immutable holder of an invalid value and its valid range. DivNumericParamCtrl clamps edits into
 * ValidRangeMin..ValidRangeMax while one is set.
 */
namespace Telnelin.UIControlLibrary
{
    public class InvalidValueAndValidRangesStorage
    {
        public decimal InvalidValue { get; }
        public decimal ValidRangeMin { get; }
        public decimal ValidRangeMax { get; }

        public InvalidValueAndValidRangesStorage(decimal invalidValue, decimal validRangeMin, decimal validRangeMax)
        {
            this.InvalidValue = invalidValue;
            this.ValidRangeMin = validRangeMin;
            this.ValidRangeMax = validRangeMax;
        }
    }
}
