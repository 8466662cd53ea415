/*
 * Static lookup from device model name to version-range labels, each mapped to a version string.
 */
using System.Collections.Generic;

namespace Alrotra.FDT.DCR40DTM.Constants
{
    public static class Constants
    {
        /// <summary>
        /// For example, ["DCR 50"]["1.19.5 and newer"] yields "1.19.0".
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> DeviceVersionsDictionary = new Dictionary<string, Dictionary<string, string>>() 
        {
            { "DCR 50", new Dictionary<string, string>() { { "1.19.5 and newer", "1.19.0" }, { "1.16.0 and older", "1.16.0" } } },
            { "DCR 55", new Dictionary<string, string>() { { "1.19.5 and newer", "1.19.0" }, { "1.16.0 and older", "1.16.0" } } }
        };
    }
}
