/*
 * Selects the signed, unsigned or double range validator kind.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum ValidatorType
    {
        NumericRangeSigned,
        NumericRangeUnsigned,
        NumericRangeDouble
    }
}
