using System;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// The view of signals assigned to inputs, refreshed when a change can move them.
    /// </summary>
    public class AssignedSignalsInfo
    {
        public event EventHandler SignalsChanged;

        public void RefreshSignals()
        {
            SignalsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
