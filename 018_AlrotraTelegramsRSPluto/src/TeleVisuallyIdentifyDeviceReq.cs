/*
 * Request telegram with no fields of its own, tagged with command code 322
 * (VisuallyIdentifyDeviceReq).
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
  public class TeleVisuallyIdentifyDeviceReq : TeleRequest
  {
    public TeleVisuallyIdentifyDeviceReq()
      : base((ushort)eTeleCmd.VisuallyIdentifyDeviceReq)
    {
    }
  }
}
