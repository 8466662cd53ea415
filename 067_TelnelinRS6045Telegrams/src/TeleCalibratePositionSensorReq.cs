/*
 * Request telegram that carries only the CalibratePositionSensor telegram type.
 */
using Alrotra.Telegrams.RS.Base;
namespace Telnelin.RS6045.Telegrams
{
   public class TeleCalibratePositionSensorReq : TeleRequest
   {
     public TeleCalibratePositionSensorReq()
       : base((ushort)TelegramTypes.CalibratePositionSensor)
     {
     }
   }
}
