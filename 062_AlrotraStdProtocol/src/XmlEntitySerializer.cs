/*
 * Wraps XmlSerializer to turn objects into XML strings or streams and back. The string and stream
 * overloads set up an XmlWriter, optionally without an XML declaration, and pass it to the core
 * writer overload, which applies a default namespace and prefix mappings. Passing EmptyNamespace
 * there suppresses the xsi and xsd declarations XmlSerializer otherwise adds. The protocol
 * messages all serialize through that path with string.Empty and EmptyNamespace, and read back
 * with DeserializeFromXml.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Static class for serialization / deserializaztion of objects with "xmlserializer"
    /// </summary>
    public class XmlEntitySerializer
    {
        /// <summary>
        /// Empty namespace for serialization without namespaces
        /// </summary>
        public static readonly XmlQualifiedName[] EmptyNamespace = new XmlQualifiedName[] { new XmlQualifiedName(string.Empty, string.Empty) };

        /// <summary>
        /// Initializes a new instance of the XmlEntitySerializer class.
        /// </summary>
        public XmlEntitySerializer()
        {
        }

        /// <summary>
        /// Serializes an object to xml.
        /// </summary>
        /// <typeparam name="T">Type of the entity.</typeparam>
        /// <param name="obj">Instance of the entity to serialize in xml format</param>
        /// <returns>Instance of the entity in xml format</returns>
        public static string SerializeToXml<T>(T obj)
        {
            StringBuilder builder = new StringBuilder();
            // When writing into a StringBuilder, the declaration names utf-16 encoding, and
            // without a namespaces argument XmlSerializer adds xmlns:xsi and xmlns:xsd
            // declarations to the root.
            using (XmlWriter xw = XmlWriter.Create(builder))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(xw, obj);
            }
            // Read only after the using block has disposed the writer, which flushes its buffered
            // output into the builder.
            return builder.ToString();
        }


        /// <summary>
        /// Serializes an object to xml, without default namespace.
        /// </summary>
        /// <typeparam name="T">Type of the entity</typeparam>
        /// <param name="obj">Instance of the entity to serialize in xml format</param>
        /// <param name="defaultNamespace">Default namespace. If empty: No default namespace</param>
        /// <param name="qualifiedNames">Namespace definitions. If empty: No namespaces defined</param>
        /// <param name="omitXmlDeclaration">if false the xml declaration is written on char 0 otherwise the declaration is left out.</param>
        /// <returns>Instance of the entity in xml format. Defined namespaces are "empty namespaces"</returns>
        public static string SerializeToXml<T>(T obj, string defaultNamespace, XmlQualifiedName[] qualifiedNames, bool omitXmlDeclaration)
        {
            // Null settings means XmlWriter defaults, which include the XML declaration.
            XmlWriterSettings settings = null;
            if (omitXmlDeclaration)
            {
                settings = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true
                };
            }

            StringBuilder builder = new StringBuilder();
            using (XmlWriter xw = XmlWriter.Create(builder, settings))
            {
                SerializeToXml<T>(xw, obj, defaultNamespace, qualifiedNames);
            }

            // Same order as above: the writer is disposed, and so flushed, before the builder is
            // read.
            return builder.ToString();
        }

        /// <summary>
        /// Serializes an object to xml, without default namespace.
        /// </summary>
        /// <typeparam name="T">Type of the entity</typeparam>
        /// <param name="stream">Stream which represents the destination of the xml.</param>
        /// <param name="obj">Instance of the entity to serialize in xml format</param>
        /// <param name="defaultNamespace">Default namespace. If empty: No default namespace</param>
        /// <param name="qualifiedNames">Namespace definitions. If empty: No namespaces defined</param>
        /// <param name="omitXmlDeclaration">if false the xml declaration is written on char 0 otherwise the declaration is left out.</param>
        public static void SerializeToXml<T>(Stream stream, T obj, string defaultNamespace, XmlQualifiedName[] qualifiedNames, bool omitXmlDeclaration)
        {
            XmlWriterSettings settings = null;
            if (omitXmlDeclaration)
            {
                settings = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true
                };
            }
            // Default settings leave CloseOutput false, so disposing the writer flushes into the
            // stream but leaves it open for the caller.
            using (XmlWriter xw = XmlWriter.Create(stream, settings))
            {
                SerializeToXml<T>(xw, obj, defaultNamespace, qualifiedNames);
            }
        }

        /// <summary>
        /// Serializes a object to a xml writer
        /// </summary>
        /// <typeparam name="T">Type of the entity</typeparam>
        /// <param name="xw">Xml writer which contains the destination of the serialzation</param>
        /// <param name="obj">Instance of the entity to serialize in xml format</param>
        /// <param name="defaultNamespace">Default namespace. If empty: No default namespace</param>
        /// <param name="qualifiedNames">Namespace definitions. If empty: No namespaces defined</param>
        public static void SerializeToXml<T>(XmlWriter xw, T obj, string defaultNamespace, XmlQualifiedName[] qualifiedNames)
        {
            XmlSerializerNamespaces xns = null;
            // A null qualifiedNames maps to a single empty prefix and namespace, the same effect
            // as EmptyNamespace, so no extra namespace declarations are written.
            if (qualifiedNames == null)
            {
                xns = new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty });
            }
            else
            {
                xns = new XmlSerializerNamespaces(qualifiedNames);
            }

            // defaultNamespace applies to elements whose mapping gives no namespace of their own,
            // and string.Empty adds none. XmlSerializer caches the generated code for this
            // constructor form, so building one per call does not regenerate it.
            XmlSerializer serializer = new XmlSerializer(typeof(T), defaultNamespace);
            // The caller owns xw and must dispose or flush it for the output to be complete.
            serializer.Serialize(xw, obj, xns);
        }

        /// <summary>
        /// Deserializes an instance of the given type out of xml
        /// </summary>
        /// <typeparam name="T">Type of the entity</typeparam>
        /// <param name="xml">xml as string which shall be dserialized.</param>
        /// <returns>Deserialized instance of the entity</returns>
        public static T DeserializeFromXml<T>(string xml)
        {
            T deserializedInstance = default(T);
            // StringReader throws ArgumentNullException for null xml; malformed XML or a root
            // element other than the one mapped for T makes Deserialize throw
            // InvalidOperationException.
            using (StringReader reader = new StringReader(xml))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                deserializedInstance = (T)serializer.Deserialize(reader);
            }
            return deserializedInstance;
        }

        /// <summary>
        /// Deserializes a message out of a stream
        /// </summary>
        /// <typeparam name="T">Type of the entity</typeparam>
        /// <param name="stream">Stream, which contains the xml</param>
        /// <returns>Deserializsed instance of the entity.</returns>
        public static T DeserializeFromXml<T>(Stream stream)
        {
            // Reads from the stream's current position and leaves the stream open; the
            // XmlSerializer(Type) constructor also reuses cached generated code.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }
    }
}
