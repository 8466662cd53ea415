using System.Collections.Generic;

namespace Telnelin.Common.Collection
{
    /// <summary>
    /// Index built once, on the first Find, by the subclass's Initialize through Put.
    /// </summary>
    public abstract class FastFind<K, V>
    {
        private readonly Dictionary<K, V> m_Index = new Dictionary<K, V>();
        private bool m_Initialized;
        private readonly object m_Lock = new object();

        /// <summary>
        /// Fills the index with Put.
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// Adds or replaces the entry for key.
        /// </summary>
        protected void Put(K key, V value)
        {
            m_Index[key] = value;
        }

        /// <summary>
        /// The entry for key as TFind; default(TFind) when there is none or it is of another type.
        /// </summary>
        public TFind Find<TFind>(K key)
        {
            V value = Find(key);
            if (value is TFind)
                return (TFind)(object)value;
            return default(TFind);
        }

        public V Find(K key)
        {
            lock (m_Lock)
            {
                if (!m_Initialized)
                {
                    Initialize();
                    m_Initialized = true;
                }
            }

            V value;
            if (key != null && m_Index.TryGetValue(key, out value))
                return value;
            return default(V);
        }
    }
}
