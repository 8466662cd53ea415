using System;

namespace Telnelin.Parameter
{
    /// <summary>
    /// Combination of ParameterSet Instance and Display functionality.
    /// </summary>
    [Flags]
    public enum InstanceType
    {
        None = 0,
        Instance = 1,
        Display = 2,
        /// <summary>
        /// Equals Instance | Display, so a flag test for either bit also matches this value.
        /// </summary>
        InstanceAndDisplay = 3
    }
}
