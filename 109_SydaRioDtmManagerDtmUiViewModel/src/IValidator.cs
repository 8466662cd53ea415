/*
 * Validates a string; ErrorMessage explains the latest rejection by IsValid.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public interface IValidator
    {
        string ErrorMessage { get; }

        bool IsValid(string parameterValue);
    }
}
