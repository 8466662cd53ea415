using System;
using System.Globalization;
using Telnelin.Parameter.Instance;
using Telnelin.Services;

namespace Telnelin.RS6045.Instance
{
    /// <summary>
    /// Instances shown by letter: 1 is A, 2 is B. The protective functions are named so: 102's field
    /// pair export writes "ProtFunc" + this display, and its import takes A for ProtSet 1.
    /// </summary>
    public class Letter : IInstanceDisplay
    {
        public string GetDisplayName(Lookup lookup, String metapath, Int64 instance)
        {
            if (instance >= 1 && instance <= 26)
                return ((char)('A' + instance - 1)).ToString();
            return instance.ToString(CultureInfo.InvariantCulture);
        }
    }
}
