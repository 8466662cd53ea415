using System;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Pluto
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum connectionType {

    /// <remarks/>
    extSignal,

    /// <remarks/>
    IO1,

    /// <remarks/>
    IO2,

    /// <remarks/>
    IO3,

    /// <remarks/>
    IO4,

    /// <remarks/>
    IO5,

    /// <remarks/>
    IO6,

    /// <remarks/>
    IO7,

    /// <remarks/>
    IO8,
}
}
