using System.IO;
using System.Runtime.Serialization;

namespace Telnelin.Common.Utils
{
    public static class CloneTool
    {
        /// <summary>
        /// Deep copy through DataContractSerializer (plain public types and [Serializable] types
        /// both work). Null gives default(T).
        /// </summary>
        public static T Clone<T>(T source)
        {
            if (source == null)
                return default(T);

            DataContractSerializer serializer = new DataContractSerializer(source.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, source);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
