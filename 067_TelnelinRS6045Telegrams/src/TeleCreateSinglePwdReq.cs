/*
 * Request carrying only the CreateSinglePwdReq command, with no content.
 */
namespace Telnelin.RS6045.Telegrams
{
  public class TeleCreateSinglePwdReq : TeleRequest
  {
    public TeleCreateSinglePwdReq()
      : base(eTeleCmd.CreateSinglePwdReq)
    {
    }
  }
}
