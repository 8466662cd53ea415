/*
 * Keeps objects by string key, and each item is tagged with a StorageType that allows export,
 * import and clearing by kind. Every change to m_Items happens under m_StorageLock. A single-entry
 * cache (m_CurrentKey, m_CurrentItem) speeds up repeated access to one key, so it is reset
 * wherever items are replaced or removed. Adds and sets raise DataStorageChanged after the lock is
 * released, passing the affected keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telnelin.Common.Data
{
    /// <summary>
    /// A plain key-to-data map. GetSerializableStorage produces it and Add(SerializableStorage,
    /// ...) consumes it.
    /// </summary>
    public class SerializableStorage : Dictionary<string, Object>
    {
    }

    public class DataStorage
    {
        protected class DataStorageItem
        {
            public StorageType StorageType { get; internal set; }
            public Object Data { get; internal set; }
            public bool Modified { get; set; }

            public DataStorageItem(StorageType storageType)
            {
                StorageType = storageType;
            }
        }

        public event DataStorageChanged DataStorageChanged;

        public void FireDataStorageChanged(ICollection<String> items)
        {
            // The delegate is copied first, so a handler that unsubscribes between the check and
            // the call cannot cause a null invocation.
            var del = DataStorageChanged;
            if (del != null)
                del(items);
        }

        /// <summary>
        /// Maps each key to its item. The lookup cache below may hold a reference to one of these
        /// items.
        /// </summary>
        protected Dictionary<string, DataStorageItem> m_Items = new Dictionary<string, DataStorageItem>();

        protected String m_CurrentKey;
        protected DataStorageItem m_CurrentItem;
        protected readonly Object m_StorageLock = new Object();

        /// <summary>
        /// Imports every pair under one storage type. Existing keys are overwritten and new keys
        /// are added. The event fires once with all keys, even an empty list when storage is empty.
        /// </summary>
        public void Add(SerializableStorage storage, StorageType storageType)
        {
            List<String> keyList = new List<string>();

            lock (m_StorageLock)
            {
                foreach (KeyValuePair<String, Object> keyValuePair in storage)
                {
                    if (m_Items.ContainsKey(keyValuePair.Key))
                    {
                        // The whole item is replaced, so the storage type also changes to
                        // storageType and Modified starts false again.
                        m_Items[keyValuePair.Key] = new DataStorageItem(storageType) { Data = keyValuePair.Value };
                    }
                    else
                    {
                        m_Items.Add(keyValuePair.Key, new DataStorageItem(storageType) { Data = keyValuePair.Value });
                    }

                    keyList.Add(keyValuePair.Key);
                }

                // Replaced items make a cached reference stale, so the cache is dropped.
                m_CurrentKey = null;
                m_CurrentItem = null;
            }

            // Handlers run after the lock is released, without holding m_StorageLock.
            FireDataStorageChanged(keyList);
        }

        public virtual void Add(String key, StorageType storageType)
        {
            AddInternal(key, storageType, null);
        }

        public virtual void Add(String key, StorageType storageType, Object data)
        {
            AddInternal(key, storageType, data);
        }

        protected void AddInternal(String key, StorageType storageType, Object data)
        {
            List<String> keyList = new List<string>();

            lock (m_StorageLock)
            {
                // Dictionary.Add throws ArgumentException for an existing key. No event is raised
                // then.
                m_Items.Add(key, new DataStorageItem(storageType) { Data = data });

                keyList.Add(key);
            }

            FireDataStorageChanged(keyList);
        }

        public virtual void Set(String key, Object data)
        {
            List<String> keyList = new List<string>();

            lock (m_StorageLock)
            {
                // The key must already exist. CachedItem throws KeyNotFoundException otherwise.
                CachedItem(key, true).Data = data;
                keyList.Add(key);
            }

            FireDataStorageChanged(keyList);
        }

        public T Get<T>(String key)
        {
            // A missing key throws here, while the overload with defaultData returns that default
            // instead. Both throw InvalidCastException on a type mismatch.
            return Get<T>(key, default(T), true);
        }

        public T Get<T>(String key, T defaultData)
        {
            return Get<T>(key, defaultData, false);
        }

        protected T Get<T>(String key, T defaultData, bool except)
        {
            Object data;
            lock (m_StorageLock)
            {
                DataStorageItem dataStorageItem = CachedItem(key, except);

                if (dataStorageItem == null)
                    return defaultData;

                data = dataStorageItem.Data;
            }

            // A stored null is returned as null only for reference or nullable T. For Get<int> a
            // null falls through and throws with "null" in the message.
            if (data == null && default(T) == null)
                return default(T);

            // The check uses the runtime type with no numeric widening, so Get<long> on a stored
            // int throws.
            if (!(data is T))
            {
                throw new InvalidCastException(String.Format("Value type for key '{0}' cannot be casted from '{1}' to '{2}'", key, data == null ? "null" : data.GetType().Name, typeof(T).Name));
            }

            return (T)data;
        }

        public bool Contains(String key)
        {
            return m_Items.ContainsKey(key);
        }

        public StorageType GetStorageType(String key)
        {
            return CachedItem(key, true).StorageType;
        }

        public virtual void SetStorageType(String key, StorageType storageType)
        {
            lock (m_StorageLock)
            {
                CachedItem(key, true).StorageType = storageType;
            }
        }

        /// <summary>
        /// Keys are copied to an array first so the dictionary is not changed while it is being
        /// enumerated. No change event is raised.
        /// </summary>
        protected virtual void ClearByStorageType(StorageType storageType)
        {
            lock (m_StorageLock)
            {
                foreach (String key in m_Items.Where(item => item.Value.StorageType == storageType).Select(item => item.Key).ToArray())
                {
                    m_Items.Remove(key);
                }

                m_CurrentKey = null;
                m_CurrentItem = null;
            }
        }

        /// <summary>
        /// Returns a new dictionary whose values refer to the same data objects. The data itself is
        /// not copied.
        /// </summary>
        public SerializableStorage GetSerializableStorage(StorageType storageType)
        {
            SerializableStorage storage = new SerializableStorage();
            lock (m_StorageLock)
            {
                foreach (var item in m_Items)
                {
                    if (item.Value.StorageType == storageType)
                        storage.Add(item.Key, item.Value.Data);
                }
            }
            return storage;
        }

        /// <summary>
        /// Returns the cached item when the key matches the last hit. Otherwise it looks the key up
        /// and caches it. A missing key either throws or returns null, and the cache is left
        /// unchanged.
        /// </summary>
        protected DataStorageItem CachedItem(String key, bool except)
        {
            if (m_CurrentKey != key)
            {
                DataStorageItem item;
                if (m_Items.TryGetValue(key, out item))
                {
                    m_CurrentItem = item;
                    m_CurrentKey = key;
                }
                else
                {
                    if (except)
                    {
                        throw new KeyNotFoundException(String.Format("The key '{0}' could not be found.", key));
                    }
                    return null; 
                }
            }

            return m_CurrentItem;
        }
    }
}
