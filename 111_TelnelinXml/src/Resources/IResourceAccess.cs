using System.Globalization;

namespace Telnelin.Xml.Resources
{
    /// <summary>
    /// Translated texts by id.
    /// </summary>
    public interface IResourceAccess
    {
        /// <summary>
        /// The text in the current UI culture.
        /// </summary>
        string GetString(string id);

        string GetString(string id, CultureInfo cultureInfo);
    }
}
