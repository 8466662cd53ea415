using System.Xml;
using Alrotra.StdProtocol;

namespace Telnelin.FDT.DTMCommon
{
    /// <summary>
    /// Extension form of <see cref="XmlEntitySerializer"/> that the DTM common classes call
    /// on xml strings and on the entities themselves.
    /// </summary>
    internal static class XmlSerializerExtensions
    {
        public static T DeserializeFromXml<T>(this string xml)
        {
            return XmlEntitySerializer.DeserializeFromXml<T>(xml);
        }

        public static string SerializeToXml<T>(this T obj)
        {
            return XmlEntitySerializer.SerializeToXml(obj);
        }

        public static string SerializeToXml<T>(this T obj, string defaultNamespace, XmlQualifiedName[] qualifiedNames, bool omitXmlDeclaration)
        {
            return XmlEntitySerializer.SerializeToXml(obj, defaultNamespace, qualifiedNames, omitXmlDeclaration);
        }
    }
}
