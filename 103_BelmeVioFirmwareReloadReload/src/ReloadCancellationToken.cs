/*
 * Cancellation only goes one way: the source owns one token made with it, and Cancel on either
 * sets a flag that callers poll and nothing clears.
 */
namespace BelmeVio.FirmwareReload.Reload
{
    public class ReloadCancellationTokenSource
    {
        private readonly ReloadCancellationToken _token = new ReloadCancellationToken();

        public ReloadCancellationToken Token => _token;

        public void Cancel()
        {
            _token.Cancel();
        }
    }

    public class ReloadCancellationToken
    {
        public bool IsCancellationRequested { get; private set; }

        public void Cancel()
        {
            IsCancellationRequested = true;
        }
    }
}
