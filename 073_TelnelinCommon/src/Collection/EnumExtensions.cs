using System;
using System.ComponentModel;
using System.Reflection;

namespace Telnelin.Common.Collection
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The [Description] text of the enum member; null when the value is no member or the
        /// member has no description.
        /// </summary>
        public static string ToName(this Enum value)
        {
            string name = Enum.GetName(value.GetType(), value);
            if (name == null)
                return null;

            FieldInfo field = value.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static);
            DescriptionAttribute attribute = field == null ? null
                : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? null : attribute.Description;
        }
    }
}
