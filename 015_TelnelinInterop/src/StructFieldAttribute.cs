/*
 * Marks a property or field as part of the serialized layout, with Order giving its position and
 * CharMapping, which defaults to Unicode, giving its char encoding. Get returns it only when
 * exactly one is declared.
 */
using System;
using System.Reflection;

namespace Telnelin.Interop
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class StructFieldAttribute : Attribute
    {
        public StructFieldAttribute()
        {
            CharMapping = CharMapping.Unicode;
        }

        /// <summary>
        /// Members are sorted by this value, which defaults to 0.
        /// </summary>
        public int Order { get; set; }

        public CharMapping CharMapping { get; set; }


        public static StructFieldAttribute Get(MemberInfo memberInfo)
        {
            var attribute = memberInfo.GetCustomAttributes(typeof (StructFieldAttribute), false) as StructFieldAttribute[];
            if (attribute != null && attribute.Length == 1)
            {
                return attribute[0];
            }

            return null;
        }
    }
}
