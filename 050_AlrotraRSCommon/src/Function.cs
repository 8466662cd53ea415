using System;

namespace Alrotra.RS.Common
{
    // NOTE: Cannot have a flag for ALL => which means: cannot use "Function.ALL" in switch statements
    [Flags]
    public enum Function
    {
        Configuration = 0x001,
        Diagosis = 0x002,
        OfflineParameterize = 0x003,
        Observe = 0x004,
        MainOperation = 0x005,

        DetectDevice = 30,
        TciStartC2Init = (40),
        TciStartC2Init_2 = (50)
    }
}
