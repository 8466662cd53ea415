namespace Telnelin.FDT.DTMCommon
{
    public partial class UILookupHandler
    {
        /// <summary>
        /// Update reasons the CR50 DTM (028) sends its view; 060's CR50View switches on the same
        /// numbers (DataEngineStructures.UpdateReason). 13 is 077's eUpdateReason.ChannelSubscriptionChanged.
        /// </summary>
        public static class Cmd
        {
            public const int OnMessageCBEvent = 1;
            public const int ConnectionStateChangedEvent = 2;
            public const int SaveFinished = 3;
            public const int UploadFinished = 4;
            public const int ChannelIsSubscribedChanged = 13;
        }
    }
}
