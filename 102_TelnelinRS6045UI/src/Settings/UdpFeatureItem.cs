/*
 * Holds an immutable pair of a display name and a 32-bit value; ToString returns only the name, so
 * any text display of the item omits the value.
 */
using System;

namespace Telnelin.RS6045UI.Settings
{
    public class UdpFeatureItem
    {
        public string FeatureName { get; }
        /// <summary>
        /// Stored exactly as passed; nothing checks whether it has one bit, several bits or none
        /// set.
        /// </summary>
        public UInt32 FeatureBit { get; }

        public UdpFeatureItem(string featureName, UInt32 featureBit)
        {
            FeatureName = featureName;
            FeatureBit = featureBit;
        }

        public override string ToString()
        {
            return FeatureName;
        }
    }
}
