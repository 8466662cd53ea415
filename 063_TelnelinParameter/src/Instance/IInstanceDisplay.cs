using System;
using Telnelin.Services;

namespace Telnelin.Parameter.Instance
{
    /// <summary>
    /// InstanceDisplay
    /// </summary>
    public interface IInstanceDisplay
    {
        /// <summary>
        /// Gets the display tag.
        /// </summary>
        /// <param name="lookup">The lookup.</param>
        /// <param name="metapath">The metapath.</param>
        /// <param name="instance">The instance.</param>
        string GetDisplayName(Lookup lookup, string metapath, Int64 instance);
    }
}
