using Alrotra.DCR40.TransactionService;

namespace Alrotra.FDT.DCR40UI
{
    /// <summary>
    /// The function ids of the DCR40 DTM (097's FunctionID) that the view tells apart:
    /// Configuration opens the view on the Configuration tab.
    /// </summary>
    internal enum eFunctionId : ushort
    {
        Configuration = 1,
        MainOperation = 6,
    }

    /// <summary>
    /// The view's names for the update reasons the DCR40 DTM sends (049's UILookupActions).
    /// </summary>
    internal static class XXfdtDTMBaseWrapper
    {
        public const int updateReason_COMMITCOMMAND = UILookupActions.CommunicationCB;
        public const int updateReason_CONNECTIONSTATECHANGED = UILookupActions.ConnectionStateChanged;
        public const int updateReason_FIRE_AFTERSAVE = UILookupActions.UpdateContainerCaption;
        public const int updateReason_PARAMETRSETCHANGED = UILookupActions.UpdateView;
    }
}
