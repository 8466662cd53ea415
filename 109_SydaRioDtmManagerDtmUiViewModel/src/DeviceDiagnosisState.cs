/*
 * Device diagnosis states from None through Failure to passive diagnosis; None is the default.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum DeviceDiagnosisState
    {
        None,
        Failure,
        CheckFunction,
        OutOfSpecification,
        MaintenanceRequired,
        DiagnosisActive,
        DiagnosisPassive
    }
}
