/*
 * Wraps one shared wcl library object behind a lazily created singleton. A reference count makes
 * sure the first Load really loads the library and that it is unloaded only once every Load has
 * been matched by an Unload. Load and Unload run either directly or on a thread-pool thread
 * through their Async variants. They, like the Active and TransportExists getters, serialize on
 * one static lock. The library's own AfterLoad and AfterUnload events are forwarded to this
 * class's events, and a call that only changes the count invokes the same handler by hand so its
 * caller still gets the event.
 */
using System;
using System.Threading;
using wcl;
using log4net;

namespace Telnelin.BTInterface
{
    public sealed class BTApi
    {
        public event EventHandler AfterLoad;

        /// <summary>
        /// Created on first read under padlock; later reads return the same object. Set Logger
        /// before the first read, or the creation message with the library version is not written.
        /// </summary>
        public static BTApi Instance
        {
            get
            {
                lock (padlock)
                {
                    if (m_instance == null)
                    {
                        m_instance = new BTApi();
                    }
                    return m_instance;
                }
            }
        }

        public const string LOAD_KEY = "BTApi.IsLoad";

        public event EventHandler AfterUnload;
        /// <summary>
        /// Single lock guarding instance creation, refCount and every access to m_wclAPI in this
        /// class.
        /// </summary>
        private static readonly object padlock = new object();

        //Ref-Count
        //Für die Nutzung mittels Usings ist es notwendig, das Load- und ULoad-Ereignis
        //asynchron aufzurufen. Dazu müssen statische Varibalen verwendet werden!
        //Durch Ref-Counting wird sichergestellt, dass die wcl-Life-Cyle-Methoden nur genua 1-mal
        //aufgruen werden!!!
        //Load = RefCount++; wenn RefCount == 1 AfterLoad => RaiseEvents
        //UnLoad = RefCount--; wenn RefCount == 0 AfterUnload => RaiseEvents

        private static int refCount = 0;
        private static wcl.wclAPI m_wclAPI = null;
        /// <summary>
        /// Optional sink for all messages here; while it is null, every log call is skipped.
        /// </summary>
        public static ILog Logger = null;
        private static BTApi m_instance = null;

        private BTApi()
        {
            m_wclAPI = new wcl.wclAPI();
            
            m_wclAPI.AfterLoad += new EventHandler(WclAPI_AfterLoad);
            m_wclAPI.AfterUnload += new EventHandler(WclAPI_AfterUnload);

            if (Logger != null)
                Logger.InfoFormat("Singleton-Instance of wclApi created. Version: {0}", m_wclAPI.Version);
            
        }

        /// <summary>
        /// Returns whether the library was inactive when the load was queued; the actual Load runs
        /// later on a pool thread, so callers learn the outcome from AfterLoad. If reading Active
        /// throws, the initial true is returned.
        /// </summary>
        public bool LoadAsync()
        {
            bool wasInactive = true;

            try
            {
                wasInactive = !m_wclAPI.Active;
                ThreadPool.QueueUserWorkItem(new WaitCallback(Load));
            }
            catch (Exception exp)
            {
                if (Logger != null)
                    Logger.Fatal("Execption in BTApi.LoadAsync()", exp);
            }

            return wasInactive;

        }

        private void Load(object obj)
        {
            this.Load();
        }

        /// <summary>
        /// Worked count: the first call finds the library inactive, loads it, resets refCount to 0
        /// and raises it to 1, and the library fires AfterLoad itself. A second call finds it
        /// active and takes refCount to 2, so the handler is called here to give that caller its
        /// own AfterLoad. A failed load leaves refCount at 0 and only logs the error code.
        /// </summary>
        public void Load()
        {
            int rc = wclErrors.WCL_E_SUCCESS;
            lock (padlock)
            {

                if (!m_wclAPI.Active)
                {
                    rc = m_wclAPI.Load();
                    // Resetting on a real load drops any count left over from an earlier library
                    // session.
                    refCount = 0;
                }

                if (rc == wclErrors.WCL_E_SUCCESS)
                    refCount ++;
                
            }

            if (refCount > 1) //schon geladen
            {
                WclAPI_AfterLoad(this, new EventArgs());
            }

            if (rc != wclErrors.WCL_E_SUCCESS)
            {
                if (Logger != null)
                    Logger.ErrorFormat("Fehler beim Laden der wclAPI: {0} Error: {1}",
                        wclErrors.wclGetErrorMessage(rc),
                        rc);
            }

        }

        /// <summary>
        /// Reached from the library event or directly from Load; the detection messages, which
        /// query the installed Bluetooth stacks, are only built when Logger is set.
        /// </summary>
        private void WclAPI_AfterLoad(object sender, EventArgs e)
        {
            if (AfterLoad != null)
                AfterLoad(this, e);

            if (Logger != null)
            {
                bool bt = m_wclAPI.IsTransportExists(wclTransport.wclTransportBluetooth);
                Logger.InfoFormat("WCL: Bluetooth Transport exists: {0}", 
                        bt);
                if (bt)
                {
                    Logger.InfoFormat("WCL: Microsoft Bluetooth API detected: {0}",                
                        m_wclAPI.IsBluetoothAPIExists(wclBluetoothAPI.wclMicrosoftBluetoothAPI));
                    Logger.InfoFormat("WCL: WidComm Bluetooth API detected: {0}",                
                        m_wclAPI.IsBluetoothAPIExists(wclBluetoothAPI.wclWidcommBluetoothAPI));
                    Logger.InfoFormat("WCL: BlueSoleil Bluetooth API detected: {0}",                
                        m_wclAPI.IsBluetoothAPIExists(wclBluetoothAPI.wclBlueSoleilBluetoothAPI));
                    Logger.InfoFormat("WCL: Toshiba Bluetooth API detected: {0}",                
                        m_wclAPI.IsBluetoothAPIExists(wclBluetoothAPI.wclToshibaBluetoothAPI));
                }
            }
        }

        private void WclAPI_AfterUnload(object sender, EventArgs e)
        {
            if (AfterUnload != null)
                AfterUnload(this, e);

            if (Logger != null)
            {
                Logger.Info("WCL successfully unloaded");
            }
        }

        public void UnloadAsync()
        {
            try
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(Unload));
            }
            catch (Exception exp)
            {
                if (Logger != null)
                    Logger.Fatal("Execption in BTApi.UnloadAsync()", exp);
            }

        }

        private void Unload(object obj)
        {
            this.Unload();
        }

        /// <summary>
        /// Mirror of Load: with refCount 2, a call lowers it to 1, keeps the library loaded and
        /// calls the unload handler by hand. The next call reaches 0, unloads the library if it is
        /// active, and the library raises AfterUnload. Extra calls are clamped so the count does
        /// not stay below 0.
        /// </summary>
        public void Unload()
        {
             int rc = wclErrors.WCL_E_SUCCESS;
             lock (padlock)
             {
                 refCount --;
                 if (refCount <= 0)
                 {
                     if (m_wclAPI.Active)
                     {
                         rc = m_wclAPI.Unload();
                     }

                     refCount = 0;
                 }
             }

             if (refCount > 0)  //ist noch in Verwendung, daher wie Unloaded behandeln
             {
                 WclAPI_AfterUnload(this, new EventArgs());
             }

            if (rc != wclErrors.WCL_E_SUCCESS)
            {
                if (Logger != null)
                    Logger.ErrorFormat("Fehler beim Unload wclAPI: {0} Error: {1}",
                        wclErrors.wclGetErrorMessage(rc), rc);
            }

        }

        /// <summary>
        /// Reports false instead of querying the library while it is not loaded.
        /// </summary>
        public bool TransportExists
        {
            get
            {
                lock (padlock)
                {
                    if (m_wclAPI.Active)
                        return m_wclAPI.IsTransportExists(wclTransport.wclTransportBluetooth);
                    else
                        return false;
                }
            }
        }

        public bool Active
        {
            get
            {
                lock (padlock)
                {
                    return m_wclAPI.Active;
                }
            }
        }
    }
}
