using System.Collections.Generic;

namespace Telnelin.Common.Collection
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds the item unless the collection already holds an equal one, so the collection
        /// keeps each item a single time however often it is added.
        /// </summary>
        public static void AddOnce<T>(this ICollection<T> collection, T item)
        {
            if (!collection.Contains(item))
                collection.Add(item);
        }
    }
}
