/*
 * Walks an object graph by reflection and writes one line per value. Scalars and strings are
 * written in the invariant culture and byte arrays as hex. Enumerables are written as their items
 * with [index] names, and other objects as their type followed by their public fields and then
 * their readable, non-indexed properties. Depth grows by one per nesting and each level adds two
 * spaces of indent. At MaxDepth only the type line is written, which also ends reference cycles.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Writes an object as text for the data dump view: its type, then each public field and
    /// readable property with its value, nested objects and lists indented one level deeper.
    /// </summary>
    public static class ObjectDumper
    {
        private const int MaxDepth = 4;

        public static string Dump(object obj)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, null, obj, 0);
            return sb.ToString();
        }

        private static void Write(StringBuilder sb, string name, object value, int depth)
        {
            string indent = new string(' ', depth * 2);
            string prefix = indent + (name == null ? string.Empty : name + " = ");

            if (value == null)
            {
                sb.AppendLine(prefix + "null");
                return;
            }

            Type type = value.GetType();
            // These types are treated as leaves and printed with Convert.ToString in the invariant
            // culture, so numbers and dates look the same on every machine.
            if (type.IsPrimitive || type.IsEnum || value is string || value is decimal || value is DateTime || value is Guid)
            {
                sb.AppendLine(prefix + Convert.ToString(value, CultureInfo.InvariantCulture));
                return;
            }

            // Checked before the IEnumerable branch, which would otherwise list each byte;
            // BitConverter writes hyphen-separated hex pairs such as 0A-FF.
            if (value is byte[])
            {
                sb.AppendLine(prefix + BitConverter.ToString((byte[])value));
                return;
            }

            if (value is IEnumerable)
            {
                sb.AppendLine(prefix + type.Name);
                if (depth < MaxDepth)
                {
                    int index = 0;
                    foreach (object item in (IEnumerable)value)
                    {
                        // For example, an int array {1, 2} at depth 0 gives "Int32[]", then "  [0]
                        // = 1" and "  [1] = 2".
                        Write(sb, "[" + index + "]", item, depth + 1);
                        index++;
                    }
                }
                return;
            }

            sb.AppendLine(prefix + "{" + type.FullName + "}");
            if (depth >= MaxDepth)
            {
                return;
            }

            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Write(sb, field.Name, field.GetValue(value), depth + 1);
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object propertyValue;
                try
                {
                    propertyValue = property.GetValue(value, null);
                }
                catch (Exception ex)
                {
                    // A throwing getter is written as its exception type's name in angle brackets,
                    // so one bad property does not stop the dump.
                    propertyValue = "<" + ex.GetType().Name + ">";
                }
                Write(sb, property.Name, propertyValue, depth + 1);
            }
        }
    }
}
