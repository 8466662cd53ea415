namespace Telnelin.RS6045
{
    /// <summary>
    /// Reason for ModelUpdate
    /// </summary>
    public enum eRS6045UpdateReason
    {
        /// <summary>
        /// User level change requested
        /// </summary>
        CallUserLevelChange = -21,

        /// <summary>
        /// Ident data changed after restart is required (ex intCount of Consts)
        /// </summary>
        DeviceIdentDataChanged = 50
    }
}
