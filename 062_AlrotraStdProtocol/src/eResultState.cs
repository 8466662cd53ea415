using System.Xml.Serialization;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Result state of a connect operation.
    /// </summary>
    public enum eResultState
    {
        /// <summary>
        /// Provisional result
        /// </summary>
        [XmlEnum]
        provisional = 0,

        /// <summary>
        /// Final result
        /// </summary>
        [XmlEnum]
        final = 1,
        // Other names the callers use for the final result; the aliases stay out of the XML.
        [XmlIgnore] OK = final, [XmlIgnore] succeeded = final,
    }
}
