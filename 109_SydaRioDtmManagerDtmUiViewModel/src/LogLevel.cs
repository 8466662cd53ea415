/*
 * Log severities, running from None and Error down to library-level tracing.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum LogLevel
    {
        None,
        Error,
        Warning,
        Info,
        Trace,
        LibraryTrace
    }
}
