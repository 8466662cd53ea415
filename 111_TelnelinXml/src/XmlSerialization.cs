using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Telnelin.Xml
{
    /// <summary>
    /// Reads and writes objects as XML with XmlSerializer.
    /// Protected documents (IProtectableXml) are signed when written and refused with a
    /// SecurityException when read if their checksum is missing or does not match their content.
    /// Files may pull parts in with &lt;xi:include href="..."/&gt; (relative to the including
    /// file); documents with such parts (IXIncludeable) are told their file's path after reading.
    /// </summary>
    public static class XmlSerialization
    {
        private static readonly XNamespace XInclude = "http://www.w3.org/2001/XInclude";

        /// <summary>
        /// Writes the object to the file as indented UTF-8 XML, creating or replacing it.
        /// </summary>
        public static void Serialize(string fileName, object o)
        {
            Prepare(o, fileName);
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                new XmlSerializer(o.GetType()).Serialize(writer, o);
            }
        }

        public static string SerializeToString(object o)
        {
            Prepare(o, null);
            using (StringWriter textWriter = new StringWriter())
            {
                new XmlSerializer(o.GetType()).Serialize(textWriter, o);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// Reads the file (a path or file URI).
        /// </summary>
        public static T Deserialize<T>(string fileName)
        {
            return (T)Deserialize(fileName, typeof(T));
        }

        public static object Deserialize(string fileName, Type type)
        {
            string path = ToPath(fileName);
            XDocument document = XDocument.Load(path, LoadOptions.None);
            ResolveIncludes(document.Root, Path.GetDirectoryName(Path.GetFullPath(path)), 0);

            object o;
            // Read back through a text reader: the XDocument reader cannot read hexBinary content.
            using (XmlReader reader = XmlReader.Create(new StringReader(document.ToString(SaveOptions.DisableFormatting))))
            {
                o = new XmlSerializer(type).Deserialize(reader);
            }
            return Check(o, path);
        }

        public static T DeserializeFromString<T>(string xml)
        {
            return (T)DeserializeFromString(xml, typeof(T));
        }

        public static object DeserializeFromString(string xml, Type type)
        {
            object o;
            using (StringReader textReader = new StringReader(xml))
            {
                o = new XmlSerializer(type).Deserialize(textReader);
            }
            return Check(o, null);
        }

        private static void Prepare(object o, string fileName)
        {
            IXIncludeable includeable = o as IXIncludeable;
            if (includeable != null && fileName != null)
                includeable.ApplyBaseUri(Path.GetFullPath(fileName));

            IProtectableXml protectable = o as IProtectableXml;
            if (protectable != null)
                XmlProtection.Sign(protectable);
        }

        private static object Check(object o, string path)
        {
            IProtectableXml protectable = o as IProtectableXml;
            if (protectable != null && !XmlProtection.Verify(protectable))
            {
                throw new SecurityException(string.Format("The checksum of the document{0} is missing or does not match its content.",
                    path == null ? string.Empty : " '" + path + "'"));
            }

            IXIncludeable includeable = o as IXIncludeable;
            if (includeable != null && path != null)
                includeable.ApplyBaseUri(Path.GetFullPath(path));

            return o;
        }

        private static string ToPath(string fileName)
        {
            Uri uri;
            if (Uri.TryCreate(fileName, UriKind.Absolute, out uri) && uri.IsFile)
                return uri.LocalPath;
            return fileName;
        }

        /// <summary>
        /// Replaces each xi:include element by the root element of the file it names, resolved
        /// against the including file's directory; included files may include further files.
        /// </summary>
        private static void ResolveIncludes(XElement element, string baseDirectory, int depth)
        {
            if (depth > 16)
                throw new XmlException("XInclude nesting too deep.");

            foreach (XElement include in element.Descendants(XInclude + "include").ToArray())
            {
                string href = (string)include.Attribute("href");
                if (string.IsNullOrEmpty(href))
                    throw new XmlException("xi:include without href.");

                string includePath = Path.Combine(baseDirectory, href.Replace('\\', Path.DirectorySeparatorChar));
                XElement included = XDocument.Load(includePath).Root;
                ResolveIncludes(included, Path.GetDirectoryName(Path.GetFullPath(includePath)), depth + 1);
                include.ReplaceWith(included);
            }
        }
    }
}
