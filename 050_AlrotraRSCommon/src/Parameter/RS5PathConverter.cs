using System;

using Telnelin.Parameter;

namespace Alrotra.RS.Common.Parameter
{
    /// <summary>
    /// Utility class to convert path of assembly with one item into path of assembly with two items
    /// and vice versa.
    /// </summary>
    public static class RS5PathConverter
    {
        /// <summary>
        /// Converts PD4-path into RS5-device-path.
        /// </summary>
        /// <param name="parameterPath">PD4-path.</param>
        /// <returns>RS5-device-path.</returns>
        public static string ToDevice(ParameterPath parameterPath)
        {
            // The item name leads the device path; each path segment is then appended with a dot.
            string path = parameterPath.Item;
            bool first = true;
            foreach (var segment in parameterPath.Path)
            {
                // The first segment contributes only its scope, dropping the instance suffix that
                // ConvertItem adds back on the way in.
                if (first)
                {
                    path = path + "." + segment.Scope;
                }
                else
                {
                    path = path + "." + segment;
                }

                first = false;
            }

            // With no segments the result is just the item name, which ConvertItem would then
            // reject as too short.
            return path;
        }

        /// <summary>
        /// Converts RS5-device-path into PD4-path.
        /// </summary>
        /// <param name="devicePath">RS5-device-path.</param>
        /// <returns>PD4-path.</returns>
        public static ParameterPath FromDevice(string devicePath)
        {
            Path path;
            string item;
            ConvertItem(devicePath, out path, out item);

            return ParameterPath.Create(path, item);
        }

        public static void ConvertItem(string rawPath, out Path path, out string item)
        {
            // Element 0 of the raw path is the item and the rest form the path, so at least two
            // elements are required.
            Path p = new Path();
            string[] parts = PathTool.SplitPath(rawPath);
            if (parts.Length < 2)
            {
                throw new ArgumentOutOfRangeException("rawPath", "Path must contain at least two elements.");
            }

            // Restores on the first path element the ":1[1]" instance suffix that ToDevice
            // dropped, so device paths round-trip.
            parts[1] += ":1[1]";
            p.Append(parts, 1, parts.Length - 1);
            item = parts[0];
            path = p;
        }
    }
}
