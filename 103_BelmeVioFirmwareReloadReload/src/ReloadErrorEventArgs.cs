/*
 * Carries an error message and its exception to event handlers, with the inner exception copied
 * out when the arguments are built.
 */
using System;

namespace BelmeVio.FirmwareReload.Reload
{
    /// <summary>
    /// Event Arguments for an erorr event
    /// </summary>
    public sealed class ReloadErrorEventArgs : EventArgs
    {
        public readonly string Message;
        public readonly Exception Exception;
        public readonly Exception InnerException;

        public ReloadErrorEventArgs(string message, Exception e)
        {
            Message = message;
            Exception = e;
            // This is null when no exception is given or the exception has no inner one.
            InnerException = e?.InnerException;
        }
    }
}
