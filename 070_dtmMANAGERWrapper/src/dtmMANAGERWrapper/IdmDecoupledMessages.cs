/*
 * Receives messages as a uint code with two IntPtr parameters, plus a shutdown call.
 */
using System;


namespace dtmMANAGERWrapper
{
    public interface IdmDecoupledMessages
    {
        // Methods
        void OnMessage(uint msg, IntPtr wparam, IntPtr lparam);
        void OnShutdown();

    }
}
