using Telnelin.Parameter;

namespace Telnelin.RS6045.Parameter
{
    /// <summary>
    /// Helper class to convert between a RS5 target path oriented from the device
    /// and our own mobile reader path.
    /// </summary>
    [System.Obsolete("Use the same named class in Le.RS.Common project instead of this one in future implementations!")]
    public static class RS5PathConverter
    {
        /// <summary>
        /// Converts a mobile reader parameter path to a device most specific target path.
        /// </summary>
        /// <param name="parameterPath"></param>
        /// <returns></returns>
        public static string ToDevice(ParameterPath parameterPath)
        {
            // The device path starts with the item, followed by the path segments joined with
            // dots.
            string devicePath = parameterPath.Item;
            bool isItemInserted = true;

            foreach (PathSegment element in parameterPath.Path)
            {
                // The first segment contributes only its Scope, which drops the suffix that
                // ConvertItem appends on reading; later segments use their full string form.
                if (isItemInserted)
                {
                    devicePath += "." + element.Scope;
                    isItemInserted = false;
                }
                else
                    devicePath += "." + element;
            }

            // For an empty path the result is the item alone, which ConvertItem rejects as too
            // short.
            return devicePath;
        }

        /// <summary>
        /// Converts a device most specific target path to a mobile
        /// reader parameter path.
        /// </summary>
        /// <param name="devicePath"></param>
        /// <returns></returns>
        public static ParameterPath FromDevice(string devicePath)
        {
            Path path;
            string item;

            ConvertItem(devicePath, out path, out item);
            return ParameterPath.Create(path, item);
        }

        /// <summary>
        /// Converts a rae path to a usable path and a item. An item from a rae path is the first element
        /// of it.
        /// </summary>
        /// <param name="rawPath">Some cool rae path.</param>
        /// <param name="path">The path part of the will be set to this variable.</param>
        /// <param name="item">The item will be assigned to this variable.</param>
        public static void ConvertItem(string rawPath, out Path path, out string item)
        {
            Path myPath = new Path();
            string[] myRawPath = PathTool.SplitPath(rawPath);

            // The first element is the item and at least one path element must follow it.
            if (myRawPath.Length < 2)
                throw new System.ArgumentOutOfRangeException("rawPath", "Path must contain at least two elements.");

            // Gives the first path element the suffix ":1[1]"; ToDevice writes only that element's
            // Scope back, so the two stay inverse.
            myRawPath[1] += ":1[1]";
            myPath.Append(myRawPath, 1, myRawPath.Length - 1);
            item = myRawPath[0];
            path = myPath;
        }
    }
}
