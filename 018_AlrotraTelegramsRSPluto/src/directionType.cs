using System;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Pluto
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum directionType {

    /// <remarks/>
    OUT,

    /// <remarks/>
    IN,
}
}
