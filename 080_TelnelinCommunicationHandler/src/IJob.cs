/*
 * Contract the connection's queue runs: a job moves from Prepared to Executing in Execute and ends
 * Succeeded or Failed, and Complete(ex) ends it with an error such as a timeout.
 */
using System;

namespace Telnelin.CommunicationHandler
{

    //###--------------------------------------------------------------------###

    public enum JobStatus
    {
        Prepared,
        Executing,
        Succeeded,
        Failed
    };
    
    //###--------------------------------------------------------------------###
    public interface IJob : IDisposable
    {
        /// <summary>
        /// In seconds; both subclasses multiply by 1000 when arming the timer and arm none for 0.
        /// </summary>
        uint Timeout { get; }
        string InvokeId { get; }
        bool Executed { get; }
        object Tag { get; }

        void Initialize();
        void Execute();
        void Complete(Exception ex);
    }
}
