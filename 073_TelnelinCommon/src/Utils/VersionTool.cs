using System;
using System.Linq;

namespace Telnelin.Common.Utils
{
    public static class VersionTool
    {
        /// <summary>
        /// Makes a device version text usable for System.Version: keeps the leading numeric
        /// parts ("V1.02b" gives "1.02"), pads to at least major.minor and cuts after four parts.
        /// Null or text without a number gives "0.0".
        /// </summary>
        public static string Rectify(string version)
        {
            if (string.IsNullOrEmpty(version))
                return "0.0";

            string text = version.Trim();
            int start = 0;
            while (start < text.Length && !char.IsDigit(text[start]))
                start++;

            string[] parts = text.Substring(start).Split('.');
            var numbers = parts.Select(p => new string(p.TakeWhile(char.IsDigit).ToArray()))
                .TakeWhile(p => p.Length > 0)
                .Take(4)
                .Select(p => int.Parse(p).ToString())
                .ToList();

            while (numbers.Count < 2)
                numbers.Add("0");

            return string.Join(".", numbers.ToArray());
        }

        /// <summary>
        /// Only major and minor of the rectified version, for example "2.3.17" gives "2.3".
        /// </summary>
        public static string ToMajorMinor(string version)
        {
            Version v = new Version(Rectify(version));
            return string.Format("{0}.{1}", v.Major, v.Minor);
        }
    }
}
