/*
 * Response telegram identified only by the CalibratePositionSensor telegram type.
 */
using Alrotra.Telegrams.RS.Base;
namespace Telnelin.RS6045.Telegrams
{
   public class TeleCalibratePositionSensorRes : TeleResponse
   {
     public TeleCalibratePositionSensorRes()
         : base((ushort)TelegramTypes.CalibratePositionSensor)
     {
     }
   }
}
