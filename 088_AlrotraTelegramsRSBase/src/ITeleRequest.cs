using System;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// What TransactionHelper needs of a request telegram: its bytes, where it goes and its command.
    /// Implemented by this TeleRequest and by the older RS6045 TeleRequest (Telnelin.RS6045.Telegrams).
    /// </summary>
    public interface ITeleRequest
    {
        byte[] Serialize();
        eEmbGWTeleType Header2Type { get; }
        eEmbGWAddress Header2Dest { get; }
        UInt16 Cmd { get; }
    }
}
