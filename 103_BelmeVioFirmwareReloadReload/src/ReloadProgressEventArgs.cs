/*
 * Carries a transfer's progress as a current value against a maximum, with a Retry flag that is
 * false unless the caller sets it.
 */
using System;

namespace BelmeVio.FirmwareReload.Reload
{
    /// <summary>
    /// Event Arguments for a transfer progress event
    /// </summary>
    public sealed class ReloadProgressEventArgs : EventArgs
    {
        public readonly int MaxValue;
        public readonly int CurrentValue;
        public readonly bool Retry;

        public ReloadProgressEventArgs(int maxValue, int currentValue, bool retry = false)
        {
            MaxValue = maxValue;
            CurrentValue = currentValue;
            Retry = retry;
        }
    }
}
