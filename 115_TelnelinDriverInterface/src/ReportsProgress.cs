namespace Telnelin.DriverInterface
{
    /// <summary>
    /// Receives the progress of a discovery; percent -1 means unknown.
    /// </summary>
    public interface ReportsProgress
    {
        void ProgressChanged(int percent, string text);
    }
}
