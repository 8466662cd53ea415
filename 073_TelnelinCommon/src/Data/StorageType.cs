using System.Collections.Generic;

namespace Telnelin.Common.Data
{
    /// <summary>
    /// Where a DataStorage entry lives. The DTMs and views were written against many names for
    /// the same three storages; names that mean the same storage share one value:
    /// Transient: run-time only, never saved;
    /// Config: the DTM's global configuration file on this PC, kept across sessions
    /// (DtmDataStorage.Write2ConfigFile writes these, the DTMs serialize them to their global
    /// config path);
    /// Application: saved with the frame's project (DtmDataStorage marks the project dirty).
    /// </summary>
    public enum StorageType
    {
        Transient = 0,
        Volatile = Transient,
        NonPersistence = Transient,
        TemporaryDataObject = Transient,
        RunTime = Transient,
        Internal = Transient,
        Constant = Transient,
        RuntimeMemory = Transient,
        Simple = Transient,
        RAM = Transient,
        InMemory = Transient,

        Config = 1,
        Persistent = Config,
        Persistence = Config,
        PermanentDataObject = Config,
        Saved = Config,
        File = Config,
        Global = Config,
        LocalMachine = Config,
        Local = Config,
        LOCAL = Config,
        Session = Config,
        User = Config,
        DtmUserConfig = Config,
        DowkoConfigFile = Config,
        AppData = Config,
        LocalDatabase = Config,
        PC = Config,
        ScanSoftParams = Config,

        Application = 2,
    }

    /// <summary>
    /// Raised by DataStorage after entries were added or set, with their keys.
    /// </summary>
    public delegate void DataStorageChanged(ICollection<string> items);
}
