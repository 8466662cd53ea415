/*
 * Maps a DTMInfo element, which has no XML namespace, onto a settable object for XmlSerializer.
 * The element carries a DTM's data set state, name, state, modified-in-device value and user level
 * as string attributes, copied as text without parsing. Its two boolean flags each pair with a
 * Specified property.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml
{
    [XmlRoot(ElementName = "DTMInfo")]
    [ComVisible(false)]
    public class DtmInfo
    {
        [XmlAttribute(AttributeName = "dataSetState")]
        public string DataSetState { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string DtmName { get; set; }

        [XmlAttribute(AttributeName = "isCommunicating")]
        public bool IsCommunicating { get; set; }

        /// <summary>
        /// XmlSerializer writes isCommunicating only when this is true and sets it to true when the
        /// attribute is read, so a false value can be told apart from an absent one;
        /// IsPrivateDialogEnabledSpecified works the same way.
        /// </summary>
        public bool IsCommunicatingSpecified { get; set; }

        [XmlAttribute(AttributeName = "isPrivateDialogEnabled")]
        public bool IsPrivateDialogEnabled { get; set; }

        public bool IsPrivateDialogEnabledSpecified { get; set; }

        [XmlAttribute(AttributeName = "modifiedInDevice")]
        public string ModifiedInDevice { get; set; }

        [XmlAttribute(AttributeName = "state")]
        public string State { get; set; }

        [XmlAttribute(AttributeName = "userLevel")]
        public string UserLevel { get; set; }
    }
}
