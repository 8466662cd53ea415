namespace Alrotra.FDT.DCR40DTM
{
    /// <summary>
    /// Transfer Process State
    /// </summary>
    public enum TransferPorcessState
    {
        /// <summary>
        /// Idle is the first member and therefore the default value.
        /// </summary>
        Idle,
        InProcess,
        Finished,
        Error,
        Canceled
        
    }
}
