/*
 * Logging sink that receives a level, a source label and a message.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public interface ILogService
    {
        void LogMessage(LogLevel logLevel, string source, string message);
    }
}
