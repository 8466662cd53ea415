/*
 * Marks a member that BufferSerialization skips entirely, reading and writing no bytes or padding
 * for it. It only matters on members that also carry StructFieldAttribute, since only those are
 * considered.
 */
using System.Reflection;
using System;


namespace Telnelin.Interop
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class StructIgnore : Attribute
    {
        public static StructIgnore Get(MemberInfo memberInfo)
        {
            var attribute = memberInfo.GetCustomAttributes(typeof (StructIgnore), false) as StructIgnore[];
            if (attribute != null && attribute.Length == 1)
            {
                return attribute[0];
            }

            return null;
        }
    }
}
