/*
 * Writes objects as DataContract XML to a file or a string, and reads them back. Writers build the
 * serializer from the object's runtime type, and readers build it from T, so T must match the
 * contract that was written at the root. A missing file or bad data makes the file reader throw,
 * while the string reader hides every failure and returns default(T).
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Telnelin.Common.Data
{
    public static class DataSerializer
    {
        public static void Serialize(String path, object o)
        {            
            FileStream stream = null;
            try
            {
                // FileMode.Create truncates and replaces an existing file at the path.
                stream = new FileStream(path, FileMode.Create);
                DataContractSerializer serializer = new DataContractSerializer(o.GetType());
                serializer.WriteObject(stream, o);               
            }
            finally
            {
                // The stream stays null when the FileStream constructor throws, so only an opened
                // stream is closed.
                if(stream != null)
                    stream.Close();
            }
        }

        public static String Serialize(object o)
        {
            using (StringWriter textWriter = new StringWriter())
            {
                // The XmlWriter is disposed before the StringWriter is read, which flushes its
                // buffered output into the text.
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter))
                {
                    DataContractSerializer serializer = new DataContractSerializer(o.GetType());
                    serializer.WriteObject(xmlWriter, o);
                }
                return textWriter.ToString();
            }            
        }

        public static T DeserializeFromString<T>(String xml)
        {
            T o = default(T);
            try
            {
                using (StringReader textReader = new StringReader(xml))
                {
                    using (XmlTextReader xmlReader = new XmlTextReader(textReader))
                    {
                        // A null resolver stops the reader from fetching external resources that
                        // the XML refers to.
                        xmlReader.XmlResolver = null;
                        DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                        o = (T)serializer.ReadObject(xmlReader);
                    }
                }
            }
            catch (Exception) { }
            return o;
        }

        public static T Deserialize<T>(String path)
        {
            T o = default(T);

            FileStream stream = null;
            try
            {
                // FileMode.Open throws if the file is missing. This method does not catch, so read
                // errors reach the caller.
                stream = new FileStream(path, FileMode.Open);
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                o = (T)serializer.ReadObject(stream);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return o;
        }
    }
}
