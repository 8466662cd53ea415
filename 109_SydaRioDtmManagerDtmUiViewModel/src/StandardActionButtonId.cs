/*
 * Identifiers of standard action buttons; None means no standard button.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum StandardActionButtonId
    {
        None,
        Ok,
        Cancel,
        Apply,
        Discard,
        Close
    }
}
