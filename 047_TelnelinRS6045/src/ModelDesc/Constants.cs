/*
 * Publicly writable map from protection mode names to an integer, both entries set to 5.
 */
using System.Collections.Generic;

namespace Telnelin.RS6045.ModelDesc
{
    public static class Constants
    {
        public static Dictionary<string, int> Fp5SelPermittableProtMods =
            new Dictionary<string, int>
            {
                {"Single1KB10FP", 5},
                {"Dual", 5}
            };
    }
}
