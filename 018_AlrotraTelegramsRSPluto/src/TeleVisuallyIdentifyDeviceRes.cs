/*
 * Response telegram for command code 323; it adds no fields or overrides to its base.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
  public class TeleVisuallyIdentifyDeviceRes : TeleResponse
  {
    public TeleVisuallyIdentifyDeviceRes()
      : base((ushort)eTeleCmd.VisuallyIdentifyDeviceRes)
    {
    }
  }
}
