/*
 * Request telegram with no fields of its own, tagged with command code 2 (SerialNrReq).
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
  public class TeleSerialNumberReq : TeleRequest
  {
    public TeleSerialNumberReq()
      : base((ushort)eTeleCmd.SerialNrReq)
    {
    }
  }
}
