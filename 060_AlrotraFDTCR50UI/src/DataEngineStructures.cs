namespace Alrotra.FDT.CR50UI
{
    /// <summary>
    /// The update reasons CR50View switches on: the numbers 028's DTM sends through 095's
    /// UILookupHandler.Cmd (a finished upload changes the parameter values).
    /// </summary>
    internal static class DataEngineStructures
    {
        internal enum UpdateReason
        {
            UR_NO_REASON = 0,
            UR_NEW_CMD_RESULTS = 1,
            UR_CONNECTIONSTATE = 2,
            UR_AFTER_SAVE = 3,
            UR_PARVALUE_CHANGED = 4,
            UR_RESERVED_07 = 7,
            UR_CHANNELSUBSCRIPTION_CHANGED = 13,
        }
    }
}
