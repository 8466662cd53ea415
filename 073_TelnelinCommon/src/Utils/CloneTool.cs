using System.IO;
using System.Runtime.Serialization;

namespace Telnelin.Common.Utils
{
    public static class CloneTool
    {
        /// <summary>
        /// Deep copy of a [Serializable] object graph through BinaryFormatter (keeps the runtime
        /// types of members declared by a base type, e.g. LeStdComConfig's interface list). Null
        /// gives default(T).
        /// </summary>
        public static T Clone<T>(T source)
        {
            if (source == null)
                return default(T);

            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
