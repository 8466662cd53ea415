/*
 * Reference measurement kinds (None is 0) and a ushort-sized reference value index whose 0 is
 * Reserved.
 */
namespace Telnelin.RS6045.Telegrams.autogen
{
    public enum eRefMeasurementType : uint
    {
        None = 0,
        Amplitude = 1,
        Pulsewidth = 2,
        Distance = 3
    };
    public enum eRefValIdx : ushort
    {
        Reserved = 0,
        Intern = 1,
        Extern1 = 2,
        Extern2a = 3,
        Extern2b = 4
    };
}
