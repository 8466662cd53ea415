/*
 * Rotor check types and their sub-types. Sub-type numbers restart at 1 for each check type, so 1
 * means nothing without the CheckRotorType.
 */
namespace Telnelin.RS6045.Telegrams.autogen
{
    public enum CheckRotorSubType : uint
    {
        CheckTdcLowLevel = 1,
        CheckTdcVoltages = 2,

        CheckEncoderSub1 = 1,

        CheckWinSub1 = 1
    };
    public enum CheckRotorType : uint
    {
        None = 0,
        CheckTdc = 1,
        CheckEncoder = 2,
        CheckWin = 3,

    };
}
