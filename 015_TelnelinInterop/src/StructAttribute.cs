/*
 * Marks a class or struct as serializable by BufferSerialization and sets Pack, the alignment in
 * bytes used for padding after each field. Get ignores inherited declarations and yields null
 * unless exactly one is found.
 */
using System;

namespace Telnelin.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = false)]
    public sealed class StructAttribute : Attribute
    {
        private static readonly int[] ValidPackValue = new[] {1, 2, 4, 8, 16, 32, 64, 128};
        private int m_Pack;

        public StructAttribute()
        {
            Pack = 8;
        }

        public int Pack
        {
            get { return m_Pack; }
            set
            {
                // Only powers of two from 1 to 128 are accepted, so a value such as 3 throws; the
                // constructor sets the default of 8.
                if (Array.IndexOf(ValidPackValue, value) < 0)
                {
                    throw new Exception("Invalid value.");
                }

                m_Pack = value;
            }
        }


        public static StructAttribute Get(Type type)
        {
            var attribute = type.GetCustomAttributes(typeof (StructAttribute), false) as StructAttribute[];
            if (attribute != null && attribute.Length == 1)
            {
                return attribute[0];
            }

            return null;
        }
    }
}
