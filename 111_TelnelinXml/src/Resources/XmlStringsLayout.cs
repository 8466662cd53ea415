using System.Collections.Generic;
using System.Xml.Serialization;

namespace Telnelin.Xml.Resources
{
    /// <summary>
    /// The texts of one culture. Enumerable with foreach (through GetEnumerator, without
    /// implementing IEnumerable, so that XmlSerializer keeps the attributes).
    /// </summary>
    [XmlRoot("Strings")]
    public class XmlStringsLayout
    {
        private Dictionary<string, string> m_FastFind;

        /// <summary>
        /// Culture name, for example "de-DE"; empty for the invariant culture.
        /// </summary>
        [XmlAttribute("culture", DataType = "string")]
        public string Culture;

        [XmlAttribute("default")]
        public bool IsDefault;

        [XmlElement("String")]
        public XmlString[] String;

        /// <summary>
        /// The file this culture's texts are kept in when stored apart from the main document
        /// (set by XmlResources.ApplyBaseUri).
        /// </summary>
        [XmlIgnore]
        public string BaseUri;

        /// <summary>
        /// The text for id; KeyNotFoundException when there is none. The index is built on the
        /// first call.
        /// </summary>
        public string FastFind(string id)
        {
            if (m_FastFind == null)
            {
                Dictionary<string, string> index = new Dictionary<string, string>();
                if (String != null)
                {
                    foreach (XmlString s in String)
                        index[s.ID] = s.Text;
                }
                m_FastFind = index;
            }

            string text;
            if (id == null || !m_FastFind.TryGetValue(id, out text))
                throw new KeyNotFoundException(string.Format("No text for '{0}' in culture '{1}'.", id, Culture));
            return text;
        }

        public IEnumerator<XmlString> GetEnumerator()
        {
            foreach (XmlString s in String ?? new XmlString[0])
                yield return s;
        }
    }
}
