/*
 * Converts an exception to bytes with BinaryFormatter and back, which lets responses carry a
 * failure as base64 data. Reading goes through ExceptionBinder, which accepts only exception types
 * and a few plain types, so an exception serialized with values of other types fails to come back.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// Extension methods for exceptions. 
    /// </summary>
    /// <remarks>Serialization / Deserialzition via BinaryFormatter.</remarks>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Serializes an exception into binary data
        /// </summary>
        /// <param name="ex">Exception to serialize</param>
        /// <returns>Exception as binary data</returns>
        /// <remarks>Uses the BinaryFormatter for serialization</remarks>
        public static byte[] Serialize(this Exception ex)
        {
            IFormatter formatter = new BinaryFormatter();
            using(MemoryStream stream = new MemoryStream())
            {
                // The exception's type and everything it references must be marked serializable,
                // or BinaryFormatter throws SerializationException.
                formatter.Serialize(stream, ex);
                // ToArray copies the written bytes before the stream is disposed.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Creates an exception out of binary data.
        /// </summary>
        /// <param name="data">Binary to deserialize.</param>
        /// <returns>Created exception out of the binary data</returns>
        /// <remarks>Uses the BinaryFormatter for deserialization</remarks>
        public static Exception Deserialize(this byte[] data)
        {
            IFormatter formatter = new BinaryFormatter();
            // Must be set before Deserialize so that every type named in the data passes through
            // the check below.
            formatter.Binder = new ExceptionBinder();
            using (MemoryStream stream = new MemoryStream(data))
            {
                return (Exception)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Limits deserialization to exception types and the simple types they carry.
        /// </summary>
        private sealed class ExceptionBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // throwOnError false turns an unresolvable name into null, which then ends in the
                // SerializationException below rather than a load error.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                // ListDictionaryInternal and its node type are the dictionary behind
                // Exception.Data; allowing them lets Data entries of simple types come back.
                if (type != null &&
                    (typeof(Exception).IsAssignableFrom(type) || type.IsPrimitive || type.IsEnum ||
                     type == typeof(string) || type == typeof(byte[]) ||
                     type.FullName == "System.Collections.ListDictionaryInternal" ||
                     type.FullName == "System.Collections.ListDictionaryInternal+DictionaryNode"))
                {
                    return type;
                }
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
