using System;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using dtmMANAGERWrapper;
using Telnelin.Common;
using Telnelin.Common.Data;

namespace Telnelin.FDT.DTMCommon.Data
{
    /// <summary>
    /// DataStorage implementation for CdmDataSatellite implementations
    /// </summary>
    public class DtmDataStorage: DataStorage, IdmPersistence
    {
        /// <summary>
        /// Backing field for IsDirty; changing it directly skips the ForceTransient call on the
        /// persistence manager.
        /// </summary>
        private bool m_DirtyFlag;

        /// <summary>
        /// Serializes read-modify-write passes on config files across all instances.
        /// </summary>
        private static readonly object s_ConfigFileLock = new object();

        public CdmPersistenceManager PersistenceManager { get; set; }

        /// <summary>
        /// Path of the shared configuration file; Write2ConfigFile takes its file name as an
        /// argument and does not read this property.
        /// </summary>
        public string GlobalConfigPath { get; set; }

        // read/write dirty flag (support dirty handling of CdmPersistenceManager)
        // will call CdmPersistenceManager.ForceTransient when set
        public bool IsDirty
        {
            // Only the true transition notifies the persistence manager; clearing the flag just
            // resets the local state.
            get { return m_DirtyFlag; }
            set
            {
                m_DirtyFlag = value;
                if (PersistenceManager != null)
                    if (m_DirtyFlag)
                        PersistenceManager.ForceTransient(); // mark Data Object to save again
            }
        }

        #region Load/Save IDM Instance Data
        /// <summary>
        /// Null or empty XML leaves the storage untouched and keeps the dirty flag as it was.
        /// </summary>
        public void ReadFromXML(string oXML)
        {
            // check the XML string
            if (string.IsNullOrEmpty(oXML))
                return;

            // deserialize application storage
            base.Add(DataSerializer.DeserializeFromString<SerializableStorage>(oXML), StorageType.Application);

            // Loaded project data already matches the saved state, so the flag is cleared after
            // the Add above, which would otherwise have set it through the Application case.
            IsDirty = false;
        }

        /// <summary>
        /// Only Application items are serialized; Config items go to the shared file through
        /// Write2ConfigFile instead.
        /// </summary>
        public string WriteToXML()
        {
            // serialize the application storage
            return DataSerializer.Serialize(GetSerializableStorage(StorageType.Application));
        }
        #endregion Load/Save IDM Instance Data

        #region ISpecialDataStorage
        // add data by storage type; make sure that application storage will be save with project
        public override void Add(string key, StorageType storageType)
        {
            // Forwarding with null data keeps the dirty and modified handling in one place.
            Add(key, storageType, null);
        }

        public override void Add(string key, StorageType storageType, object data)
        {
            // call base to add the item
            base.AddInternal(key, storageType, data);

            // handle special storage types
            switch (storageType)
            {
                // Config items are flagged modified so the next Write2ConfigFile overwrites the
                // value already in the file.
                case StorageType.Config:
                    // mark config item to be written to the config file
                    lock (m_StorageLock)
                        CachedItem(key, true).Modified = true;
                    break;

                case StorageType.Application:
                    // dirty flag to trigger project save
                    IsDirty = true;
                    break;
            }
        }

        // set data for specified key
        public override void Set(string key, object data)
        {
            // call base to set the new data
            base.Set(key, data);

            // check the storage item
            switch (GetStorageType(key))
            {
                case StorageType.Config:
                    // mark config item to be written to the config file
                    lock (m_StorageLock)
                        CachedItem(key, true).Modified = true;
                    break;

                case StorageType.Application:
                    // mark for project save
                    IsDirty = true;
                    break;
            }
        }

        // special handling for key with changed storage type
        public override void SetStorageType(string key, StorageType storageType)
        {
            // remember old storage type
            var oldStorageType = GetStorageType(key);

            // call base to change storage type
            base.SetStorageType(key, storageType);

            // handle changed storage types
            if (storageType == StorageType.Application || oldStorageType == StorageType.Application)
                // to or from application: mark for project save
                IsDirty = true;

            // A change in either direction affects the config file, so the item is flagged for
            // both moving into and out of Config.
            if (storageType == StorageType.Config || oldStorageType == StorageType.Config)
                // to or from config: mark data to be written to config file
                lock (m_StorageLock)
                    CachedItem(key, true).Modified = true;
        }

        #region Config Storage handling
        // Method to write one file given file name
        public void Write2ConfigFile(string fileName)
        {
            lock (s_ConfigFileLock)
            {
                // Existing file contents are loaded first so entries written by other instances
                // survive; only modified or missing keys are replaced.
                SerializableStorage storage = null;

                if (File.Exists(fileName))
                    // deserialize config storage
                    storage = DataSerializer.Deserialize<SerializableStorage>(fileName);
                else
                    // make a new config storage
                    storage = new SerializableStorage();

                lock (m_StorageLock)
                {
                    foreach (KeyValuePair<string, DataStorageItem> item in m_Items)
                    {
                        // for all config storage items
                        if (item.Value.StorageType == StorageType.Config)
                        {
                            // overwrite modified items, add missing items
                            if (storage.ContainsKey(item.Key))
                            {
                                // An unmodified item that already exists in the file keeps the file
                                // value, which may differ from the value held in memory.
                                if (item.Value.Modified)
                                    storage[item.Key] = item.Value.Data;
                            }
                            else storage.Add(item.Key, item.Value.Data);
                        }
                    }

                    // write out to file
                    DataSerializer.Serialize(fileName, storage);

                    // reset modified flags once the file has been written
                    foreach (KeyValuePair<string, DataStorageItem> item in m_Items)
                        if (item.Value.StorageType == StorageType.Config)
                            item.Value.Modified = false;
                }
            }
        }

        // Method to write one config file asynchron (called by thread)
        public void Write2ConfigFileAsync(string fileName)
        {
            // create a closure around the callback function and the fileName argument.
            ThreadPool.QueueUserWorkItem((state) =>
            {
                // Runs on a pool thread; exceptions from deserializing or writing are traced and
                // the modified flags stay set for the next write.
                try
                {
                    Write2ConfigFile(state as string);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.ToString());
                }
            }, fileName);
        }
        #endregion

        #endregion
    }
}
