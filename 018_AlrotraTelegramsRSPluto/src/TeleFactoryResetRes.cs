using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleFactoryResetRes : TeleResponse
    {
        public TeleFactoryResetRes()
            : base((ushort)eCMD.FILE_DELETE_RES)
        {}
    }
}
