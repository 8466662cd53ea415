using System.Collections.Generic;

namespace Telnelin.Common.Checksum
{
    /// <summary>
    /// Dictionary of the checksums a provider computes, keyed by checksum name.
    /// </summary>
    public class HashTable<K, V> : Dictionary<K, V>
    {
    }
}
