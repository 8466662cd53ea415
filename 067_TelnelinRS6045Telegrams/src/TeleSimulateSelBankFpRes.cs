/*
 * Response to SimulateSelBankFp; it supplies only its response code to the base class.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSimulateSelBankFpRes : TeleResponse
    {
        public TeleSimulateSelBankFpRes()
            : base((ushort)eTeleResCmd.SimulateSelBankFp)
        {
        }
    }
}
