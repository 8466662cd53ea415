/*
 * Request carrying only the CalibOpticsCoverReq command, with no content.
 */
namespace Telnelin.RS6045.Telegrams
{
  public class TeleCalibOpticsCoverReq : TeleRequest
  {
    public TeleCalibOpticsCoverReq()
      : base(eTeleCmd.CalibOpticsCoverReq)
    {
    }
  }
}
