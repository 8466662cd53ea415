using System;
using System.Collections.Generic;

namespace Telnelin.Common.Collection
{
    public static class Arrays
    {
        /// <summary>
        /// The first item, in array order, that meets the criteria; default(T) when none does or
        /// the array is null.
        /// </summary>
        public static T Find<T>(IEnumerable<T> array, ICriteria<T> criteria)
        {
            if (array == null)
                return default(T);

            foreach (T item in array)
            {
                if (criteria.Matches(item))
                    return item;
            }
            return default(T);
        }

        public static bool IsNullOrEmpty(Array array)
        {
            return array == null || array.Length == 0;
        }

        /// <summary>
        /// The items' texts separated by ", ", for example "A, B, C". Null gives an empty string.
        /// </summary>
        public static string ArrayToString(Array array)
        {
            if (array == null)
                return string.Empty;

            string[] texts = new string[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                object item = array.GetValue(i);
                texts[i] = item == null ? string.Empty : item.ToString();
            }
            return string.Join(", ", texts);
        }
    }
}
