/*
 * Indexes 1 to 9: five structure slots, then four dark and bright reference pairs.
 */
namespace Telnelin.RS6045.Telegrams.autogen
{
    public enum eDiagMeasControllerIdx : uint
    {
        Struct1 = 1,
        Struct2 = 2,
        Struct3 = 3,
        Struct4 = 4,
        Struct5 = 5,

        RefDark12 = 6,
        RefDark34 = 7,
        RefBright12 = 8,
        RefBright34 = 9,
    };

}
