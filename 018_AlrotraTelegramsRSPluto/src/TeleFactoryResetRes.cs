/*
 * Response for the DeleteFile command code; the base class handles all parsing.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleFactoryResetRes : TeleResponse
    {
        public TeleFactoryResetRes()
            : base((ushort)Alrotra.Telegrams.RS.Common.eTeleCmdCommon.DeleteFileRes)
        {}
    }
}
