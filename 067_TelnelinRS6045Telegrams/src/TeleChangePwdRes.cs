/*
 * Response to ChangePwdReq with no fields of its own.
 */
namespace Telnelin.RS6045.Telegrams
{
  public class TeleChangePwdRes : TeleResponse
  {
    public TeleChangePwdRes()
      : base(eTeleCmd.ChangePwdRes)
    {
    }
  }
}
