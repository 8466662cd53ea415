using System.Xml.Serialization;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// Describes whether instances of a Parameter or a set of Parameters should be exported
    /// </summary>
    public enum InstanceUsage
    {
        /// <summary>
        /// Instance always to be exported (Parameter)
        /// </summary>
        [XmlEnum("always")]
        Always,
        /// <summary>
        /// Instance never to be exported (Parameter)
        /// </summary>
        [XmlEnum("exclude")]
        Exclude,
        /// <summary>
        /// Instance always to be exported (ParameterSet)
        /// </summary>
        [XmlEnum("include")]
        Include
    }
}
