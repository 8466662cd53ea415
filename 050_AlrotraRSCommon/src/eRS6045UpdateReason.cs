/*
 * Two update reason codes with fixed explicit values, one of them negative.
 */
namespace Alrotra.RS.Common
{
    public enum eRS6045UpdateReason 
    {        
        DeviceIdentDataChanged = 50,
        CallUserLevelChange = -21,
    }
}
