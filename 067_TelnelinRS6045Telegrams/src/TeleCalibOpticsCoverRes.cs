/*
 * Response to CalibOpticsCoverReq with no fields of its own.
 */
namespace Telnelin.RS6045.Telegrams
{
  public class TeleCalibOpticsCoverRes : TeleResponse
  {
    public TeleCalibOpticsCoverRes() : base(eTeleCmd.CalibOpticsCoverRes)
    {
    }
  }
}
