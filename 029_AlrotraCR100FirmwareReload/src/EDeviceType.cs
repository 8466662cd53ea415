/*
 * Numeric device type codes with explicit, non-contiguous values such as 8, 207 and 4100, so they
 * cannot serve as array indices or counts.
 */
namespace Alrotra.CR100.FirmwareReload
{
    public enum EDeviceType
    {
        NONE        = 0,
        BCL_8       = 8,
        MDL_7       = 207,
        BCL_2x      = 20,
        BCL_3x      = 30,
        BCL_31      = 31,
        BCL_32      = 32,
        BCL_34      = 34,
        BPS_8       = 108,
        BPS_3x      = 130,
        BPS_34      = 134,
        BPS_37      = 137,
        BE_90       = 190,
        BE_90SSI    = 191,
        BE_90PB     = 192,
        AMS_200     = 200,
        DCR_100     = 4100,
    };
}
