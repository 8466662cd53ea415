using System.IO;
using System.Linq;

namespace Telnelin.Xml.Resources
{
    /// <summary>
    /// XInclude handling of a document's resources: each culture's texts belong in a file beside
    /// the main file, named "&lt;main&gt;.&lt;culture&gt;&lt;suffix&gt;.xml" ("&lt;main&gt;.default..." for the
    /// invariant culture).
    /// </summary>
    public static class XmlResources
    {
        public static void ApplyBaseUri(XmlResource resource, string mainPath)
        {
            ApplyBaseUri(resource, mainPath, string.Empty);
        }

        public static void ApplyBaseUri(XmlResource resource, string mainPath, string suffix)
        {
            if (resource == null || resource.Resource == null || string.IsNullOrEmpty(mainPath))
                return;

            string directory = Path.GetDirectoryName(mainPath) ?? string.Empty;
            string name = Path.GetFileNameWithoutExtension(mainPath);
            foreach (XmlStringsLayout layout in resource.Resource)
            {
                string culture = string.IsNullOrEmpty(layout.Culture) ? "default" : layout.Culture;
                layout.BaseUri = Path.Combine(directory, string.Format("{0}.{1}{2}.xml", name, culture, suffix ?? string.Empty));
            }
        }

        /// <summary>
        /// One item per culture that has a file (after ApplyBaseUri).
        /// </summary>
        public static XIncludeItem[] TransformToXInclude(XmlResource resource)
        {
            if (resource == null || resource.Resource == null)
                return new XIncludeItem[0];

            return resource.Resource
                .Where(layout => !string.IsNullOrEmpty(layout.BaseUri))
                .Select(layout => new XIncludeItem(layout.BaseUri, layout))
                .ToArray();
        }
    }
}
