/*
 * Response to ActivateOpModeReq with no fields of its own.
 */
namespace Telnelin.RS6045.Telegrams
{
  public class TeleActivateOpModeRes : TeleResponse
  {
    public TeleActivateOpModeRes()
      : base(eTeleCmd.ActivateOpModeRes)
    {
    }
  }
}
