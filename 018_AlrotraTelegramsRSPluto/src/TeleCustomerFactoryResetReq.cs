/*
 * Request telegram with no fields of its own, tagged with command code 338
 * (CustomerFactoryResetReq).
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
  public class TeleCustomerFactoryResetReq : TeleRequest
  {
    public TeleCustomerFactoryResetReq()
      : base((ushort)eTeleCmd.CustomerFactoryResetReq)
    {
    }
  }
}
