/*
 * Attribute giving an array member its element budget and whether its size is fixed or dynamic.
 * Get returns it only when exactly one is declared directly on the member, otherwise null.
 */
using System;
using System.Reflection;

namespace Telnelin.Interop
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class StructArrayAttribute : Attribute
    {
        public ArrayType ArrayType { get; private set; }

        /// <summary>
        /// Element count. The serializer casts it to int and, for Unicode char arrays, doubles it
        /// into a byte budget.
        /// </summary>
        public long Size { get; private set; }

        public StructArrayAttribute(ArrayType arrayType, long size)
        {
            ArrayType = arrayType;
            Size = size;
        }


        public static StructArrayAttribute Get(MemberInfo memberInfo)
        {
            var attribute = memberInfo.GetCustomAttributes(typeof (StructArrayAttribute), false) as StructArrayAttribute[];
            if (attribute != null && attribute.Length == 1)
            {
                return attribute[0];
            }

            return null;
        }
    }
}
