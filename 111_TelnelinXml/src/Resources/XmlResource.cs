using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace Telnelin.Xml.Resources
{
    /// <summary>
    /// The texts of a document in all its cultures. Enumerable with foreach over the cultures'
    /// XmlStringsLayout (without implementing IEnumerable, so that XmlSerializer writes the
    /// Resource elements).
    /// </summary>
    public class XmlResource
    {
        [XmlElement("Resource")]
        public XmlStringsLayout[] Resource;

        /// <summary>
        /// The culture of the layout marked default, else of the first layout; the invariant
        /// culture when there is none.
        /// </summary>
        [XmlIgnore]
        public CultureInfo DefaultCulture
        {
            get
            {
                XmlStringsLayout layout = (Resource ?? new XmlStringsLayout[0]).FirstOrDefault(l => l.IsDefault)
                                          ?? (Resource ?? new XmlStringsLayout[0]).FirstOrDefault();
                return layout == null ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(layout.Culture ?? string.Empty);
            }
        }

        /// <summary>
        /// The texts for the culture, else for its parent cultures ("de-CH" falls back to "de");
        /// KeyNotFoundException when none of them is there.
        /// </summary>
        public XmlStringsLayout FastFind(CultureInfo culture)
        {
            XmlStringsLayout[] layouts = Resource ?? new XmlStringsLayout[0];
            for (CultureInfo c = culture ?? CultureInfo.InvariantCulture; ; c = c.Parent)
            {
                XmlStringsLayout layout = layouts.FirstOrDefault(l => string.Equals(l.Culture ?? string.Empty, c.Name, System.StringComparison.OrdinalIgnoreCase));
                if (layout != null)
                    return layout;
                if (c.Equals(CultureInfo.InvariantCulture))
                    break;
            }
            throw new KeyNotFoundException(string.Format("No texts for culture '{0}'.", culture));
        }

        public IEnumerator<XmlStringsLayout> GetEnumerator()
        {
            foreach (XmlStringsLayout layout in Resource ?? new XmlStringsLayout[0])
                yield return layout;
        }
    }
}
