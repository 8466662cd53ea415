using System;
using System.Collections.Generic;
using System.Linq;

namespace Telnelin.Common.Collection
{
    /// <summary>
    /// Converts between arrays of identified items (as serialized) and dictionaries keyed by the
    /// items' ID (as used at run time).
    /// </summary>
    public static class Dictionaries
    {
        /// <summary>
        /// Keys each item by its ID; a later item with the same ID replaces an earlier one. Null
        /// gives an empty dictionary.
        /// </summary>
        public static IDictionary<string, T> ToDictionary<T>(T[] items) where T : IIdentifyable
        {
            Dictionary<string, T> dictionary = new Dictionary<string, T>();
            if (items != null)
            {
                foreach (T item in items)
                {
                    dictionary[item.ID] = item;
                }
            }
            return dictionary;
        }

        public static T[] ToArray<T>(IEnumerable<T> values)
        {
            return values == null ? null : values.ToArray();
        }

        /// <summary>
        /// Deep copy: every value is cloned. Null gives null.
        /// </summary>
        public static IDictionary<string, T> Clone<T>(IDictionary<string, T> source) where T : ICloneable
        {
            if (source == null)
                return null;

            Dictionary<string, T> clone = new Dictionary<string, T>();
            foreach (KeyValuePair<string, T> pair in source)
            {
                clone.Add(pair.Key, pair.Value == null ? pair.Value : (T)pair.Value.Clone());
            }
            return clone;
        }

        /// <summary>
        /// Takes over every entry of values into target, replacing entries with the same key and
        /// keeping the others.
        /// </summary>
        public static void Refresh<T>(IDictionary<string, T> target, IDictionary<string, T> values)
        {
            if (target == null || values == null)
                return;

            foreach (KeyValuePair<string, T> pair in values)
            {
                target[pair.Key] = pair.Value;
            }
        }
    }
}
