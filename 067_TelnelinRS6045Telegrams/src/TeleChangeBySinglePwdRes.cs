/*
 * Response to ChangeBySinglePwdReq with no fields of its own.
 */
namespace Telnelin.RS6045.Telegrams
{
  public class TeleChangeBySinglePwdRes : TeleResponse
  {
    public TeleChangeBySinglePwdRes()
      : base(eTeleCmd.ChangeBySinglePwdRes)
    {
    }
  }
}
