// Stand-in for the wcl Bluetooth library (Wireless Communication Library: wclAPI, wclErrors,
// wclBluetoothRadio(s), wclBluetoothDiscovery, wclBluetoothDevice(s), wclBluetoothService(s),
// wclUUIDs), which no registry here serves. Holds the members that 059 calls. The radio and the
// devices come from the settings file (Settings.cs); discovery runs on a timer and reports through
// the SynchronizationContext of the thread that started it, as the library does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Application = System.Windows.Forms.Application;
using ApplicationContext = System.Windows.Forms.ApplicationContext;
using Form = System.Windows.Forms.Form;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using WindowsFormsSynchronizationContext = System.Windows.Forms.WindowsFormsSynchronizationContext;

namespace wcl
{
    public enum wclTransport
    {
        wclTransportBluetooth,
        wclTransportIrDA,
        wclTransportSerial
    }

    public enum wclBluetoothAPI
    {
        wclMicrosoftBluetoothAPI,
        wclWidcommBluetoothAPI,
        wclBlueSoleilBluetoothAPI,
        wclToshibaBluetoothAPI
    }

    public static class wclErrors
    {
        public const int WCL_E_SUCCESS = 0;
        public const int WCL_E_NOT_LOADED = -2147220479;
        public const int WCL_E_BLUETOOTH_RADIO_UNAVAILABLE = -2147220478;
        public const int WCL_E_BLUETOOTH_DISCOVERY_ACTIVE = -2147220477;
        public const int WCL_E_BLUETOOTH_DEVICE_NOT_FOUND = -2147220476;
        public const int WCL_E_BLUETOOTH_DEVICE_NOT_IN_RANGE = -2147220475;
        public const int WCL_E_BLUETOOTH_ALREADY_PAIRED = -2147220474;
        /// <summary>The code 059's comments quote for a bad password or an invalid PIN.</summary>
        public const int WCL_E_BLUETOOTH_AUTHENTICATION_FAILED = -2147220469;
        public const int WCL_E_CONNECTION_ACTIVE = -2147220468;
        public const int WCL_E_CONNECTION_NOT_ACTIVE = -2147220467;
        public const int WCL_E_CONNECTION_FAILED = -2147220466;

        public static string wclGetErrorMessage(int error)
        {
            switch (error)
            {
                case WCL_E_SUCCESS: return "Success.";
                case WCL_E_NOT_LOADED: return "The Bluetooth API is not loaded.";
                case WCL_E_BLUETOOTH_RADIO_UNAVAILABLE: return "The Bluetooth radio is not available.";
                case WCL_E_BLUETOOTH_DISCOVERY_ACTIVE: return "A discovery is already running.";
                case WCL_E_BLUETOOTH_DEVICE_NOT_FOUND: return "The Bluetooth device was not found.";
                case WCL_E_BLUETOOTH_DEVICE_NOT_IN_RANGE: return "The Bluetooth device is not in range.";
                case WCL_E_BLUETOOTH_ALREADY_PAIRED: return "The Bluetooth device is already paired.";
                case WCL_E_BLUETOOTH_AUTHENTICATION_FAILED:
                    return "The authentication process failed because of a bad password or an invalid PIN.";
                case WCL_E_CONNECTION_ACTIVE: return "The connection is already active.";
                case WCL_E_CONNECTION_NOT_ACTIVE: return "The connection is not active.";
                case WCL_E_CONNECTION_FAILED: return "The connection could not be established.";
                default: return "Unknown error " + error + ".";
            }
        }
    }

    public static class wclUUIDs
    {
        public static readonly Guid SerialPortServiceClass_UUID = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    /// <summary>Loads and unloads the (stand-in) Bluetooth stack.</summary>
    public class wclAPI : IDisposable
    {
        private bool m_active;

        public event EventHandler AfterLoad;
        public event EventHandler AfterUnload;

        public string Version
        {
            get { return typeof(wclAPI).Assembly.GetName().Version + " (stand-in)"; }
        }

        public bool Active
        {
            get { return m_active; }
        }

        public int Load()
        {
            if (m_active)
                return wclErrors.WCL_E_SUCCESS;
            Settings.Reload();
            m_active = true;
            EventHandler handler = AfterLoad;
            if (handler != null)
                handler(this, EventArgs.Empty);
            return wclErrors.WCL_E_SUCCESS;
        }

        public int Unload()
        {
            if (!m_active)
                return wclErrors.WCL_E_SUCCESS;
            m_active = false;
            EventHandler handler = AfterUnload;
            if (handler != null)
                handler(this, EventArgs.Empty);
            return wclErrors.WCL_E_SUCCESS;
        }

        /// <summary>Bluetooth exists when the settings name a radio.</summary>
        public bool IsTransportExists(wclTransport transport)
        {
            return m_active && transport == wclTransport.wclTransportBluetooth && Settings.Radios.Count > 0;
        }

        public bool IsBluetoothAPIExists(wclBluetoothAPI api)
        {
            if (!m_active)
                return false;
            foreach (RadioSetting radio in Settings.Radios)
            {
                if (ApiOf(radio) == api)
                    return true;
            }
            return false;
        }

        internal static wclBluetoothAPI ApiOf(RadioSetting radio)
        {
            switch ((radio.Api ?? string.Empty).ToLowerInvariant())
            {
                case "widcomm": return wclBluetoothAPI.wclWidcommBluetoothAPI;
                case "bluesoleil": return wclBluetoothAPI.wclBlueSoleilBluetoothAPI;
                case "toshiba": return wclBluetoothAPI.wclToshibaBluetoothAPI;
                default: return wclBluetoothAPI.wclMicrosoftBluetoothAPI;
            }
        }

        public void Dispose()
        {
            Unload();
        }
    }

    /// <summary>A local Bluetooth radio.</summary>
    public class wclBluetoothRadio
    {
        internal wclBluetoothRadio(RadioSetting setting)
        {
            Setting = setting;
        }

        internal RadioSetting Setting { get; private set; }

        public wclBluetoothAPI Api
        {
            get { return wclAPI.ApiOf(Setting); }
        }

        public int GetAddress(ref string address)
        {
            address = Setting.Address;
            return wclErrors.WCL_E_SUCCESS;
        }

        public int GetName(ref string name)
        {
            name = Setting.Name;
            return wclErrors.WCL_E_SUCCESS;
        }
    }

    public class wclBluetoothRadios : IDisposable
    {
        private readonly List<wclBluetoothRadio> m_radios = new List<wclBluetoothRadio>();

        public uint Count
        {
            get { return (uint)m_radios.Count; }
        }

        public wclBluetoothRadio this[uint index]
        {
            get { return m_radios[(int)index]; }
        }

        internal void Fill(IEnumerable<RadioSetting> radios)
        {
            m_radios.Clear();
            foreach (RadioSetting radio in radios)
                m_radios.Add(new wclBluetoothRadio(radio));
        }

        public void Dispose()
        {
            m_radios.Clear();
        }
    }

    /// <summary>A remote Bluetooth device as seen from a radio.</summary>
    public class wclBluetoothDevice
    {
        internal wclBluetoothDevice(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        private DeviceSetting Find(wclBluetoothRadio radio, out int rc)
        {
            DeviceSetting device = radio == null ? null : Settings.FindDevice(Address);
            rc = radio == null ? wclErrors.WCL_E_BLUETOOTH_RADIO_UNAVAILABLE
                : device == null ? wclErrors.WCL_E_BLUETOOTH_DEVICE_NOT_FOUND : wclErrors.WCL_E_SUCCESS;
            return device;
        }

        /// <summary>The remote name; only a device in range answers the name request.</summary>
        public int GetName(wclBluetoothRadio radio, ref string name)
        {
            int rc;
            DeviceSetting device = Find(radio, out rc);
            if (device == null)
                return rc;
            if (!device.InRange)
                return wclErrors.WCL_E_BLUETOOTH_DEVICE_NOT_IN_RANGE;
            name = device.Name;
            return wclErrors.WCL_E_SUCCESS;
        }

        public int GetClassOfDevice(wclBluetoothRadio radio, ref uint cod)
        {
            int rc;
            DeviceSetting device = Find(radio, out rc);
            if (device == null)
                return rc;
            cod = device.Cod;
            return wclErrors.WCL_E_SUCCESS;
        }

        public int GetPaired(wclBluetoothRadio radio, ref bool paired)
        {
            int rc;
            DeviceSetting device = Find(radio, out rc);
            if (device == null)
                return rc;
            paired = device.Paired;
            return wclErrors.WCL_E_SUCCESS;
        }

        public int IsInRange(wclBluetoothRadio radio, ref bool inRange)
        {
            int rc;
            DeviceSetting device = Find(radio, out rc);
            if (device == null)
                return rc;
            inRange = device.InRange;
            return wclErrors.WCL_E_SUCCESS;
        }

        /// <summary>
        /// Pairs with the PIN. A device that asks for a PIN pairs only with the right one; one without
        /// a PIN pairs with any.
        /// </summary>
        public int Pair(wclBluetoothRadio radio, string pin)
        {
            int rc;
            DeviceSetting device = Find(radio, out rc);
            if (device == null)
                return rc;
            if (!device.InRange)
                return wclErrors.WCL_E_BLUETOOTH_DEVICE_NOT_IN_RANGE;
            if (device.Paired)
                return wclErrors.WCL_E_BLUETOOTH_ALREADY_PAIRED;
            if (!string.IsNullOrEmpty(device.Pin) && device.Pin != pin)
                return wclErrors.WCL_E_BLUETOOTH_AUTHENTICATION_FAILED;
            device.Paired = true;
            return wclErrors.WCL_E_SUCCESS;
        }

        /// <summary>
        /// Lists the device's services of the class <paramref name="uuid"/>. A device that asks for a
        /// PIN answers only once it is paired.
        /// </summary>
        public int EnumServices(wclBluetoothRadio radio, wclBluetoothServices services, Guid uuid)
        {
            if (services == null)
                throw new ArgumentNullException("services");
            services.Clear();
            int rc;
            DeviceSetting device = Find(radio, out rc);
            if (device == null)
                return rc;
            if (!device.InRange)
                return wclErrors.WCL_E_BLUETOOTH_DEVICE_NOT_IN_RANGE;
            if (!string.IsNullOrEmpty(device.Pin) && !device.Paired)
                return wclErrors.WCL_E_BLUETOOTH_AUTHENTICATION_FAILED;
            foreach (ServiceSetting service in device.Services)
            {
                if (uuid == Guid.Empty || service.Uuid == uuid)
                    services.Add(new wclBluetoothService(service.Name, service.Channel, service.Uuid));
            }
            return wclErrors.WCL_E_SUCCESS;
        }
    }

    public class wclBluetoothDevices
    {
        private readonly List<wclBluetoothDevice> m_devices = new List<wclBluetoothDevice>();

        public uint Count
        {
            get { return (uint)m_devices.Count; }
        }

        public wclBluetoothDevice this[uint index]
        {
            get { return m_devices[(int)index]; }
        }

        internal void Add(wclBluetoothDevice device)
        {
            m_devices.Add(device);
        }
    }

    public class wclBluetoothService
    {
        internal wclBluetoothService(string name, byte channel, Guid uuid)
        {
            Name = name;
            Channel = channel;
            Uuid = uuid;
        }

        public string Name { get; private set; }

        /// <summary>RFCOMM channel of the service.</summary>
        public byte Channel { get; private set; }

        public Guid Uuid { get; private set; }
    }

    public class wclBluetoothServices : IDisposable
    {
        private readonly List<wclBluetoothService> m_services = new List<wclBluetoothService>();

        public uint Count
        {
            get { return (uint)m_services.Count; }
        }

        public wclBluetoothService this[uint index]
        {
            get { return m_services[(int)index]; }
        }

        internal void Clear()
        {
            m_services.Clear();
        }

        internal void Add(wclBluetoothService service)
        {
            m_services.Add(service);
        }

        public void Dispose()
        {
            m_services.Clear();
        }
    }

    public class wclBluetoothDiscoveryCompleteEventArgs : EventArgs
    {
        public wclBluetoothDiscoveryCompleteEventArgs(wclBluetoothRadio radio, wclBluetoothDevices devices, int error)
        {
            Radio = radio;
            Devices = devices;
            Error = error;
        }

        public wclBluetoothRadio Radio { get; private set; }

        /// <summary>The devices found; null when the discovery failed.</summary>
        public wclBluetoothDevices Devices { get; private set; }

        public int Error { get; private set; }
    }

    public delegate void wclBluetoothDiscoveryCompleteEventHandler(object sender, wclBluetoothDiscoveryCompleteEventArgs e);

    /// <summary>Enumerates radios and searches for devices in range of a radio.</summary>
    public class wclBluetoothDiscovery : IDisposable
    {
        private readonly object m_lock = new object();
        private Timer m_timer;
        private SynchronizationContext m_context;
        private Form m_marshal;
        private wclBluetoothRadio m_radio;
        private bool m_active;

        public event wclBluetoothDiscoveryCompleteEventHandler OnDiscoveryComplete;

        public bool Active
        {
            get { lock (m_lock) return m_active; }
        }

        public int EnumRadios(wclBluetoothRadios radios)
        {
            if (radios == null)
                throw new ArgumentNullException("radios");
            radios.Fill(Settings.Radios);
            return wclErrors.WCL_E_SUCCESS;
        }

        /// <summary>Starts a discovery of the default length.</summary>
        public int Discovery(wclBluetoothRadio radio)
        {
            return Discovery(radio, 10, false);
        }

        /// <summary>
        /// Starts a discovery and returns at once; OnDiscoveryComplete follows through the
        /// SynchronizationContext of the calling thread. The scene's discoveryMs gives the time a
        /// search takes (timeout and fast flag don't lengthen it beyond that).
        /// </summary>
        public int Discovery(wclBluetoothRadio radio, byte timeout, bool fast)
        {
            if (radio == null)
                return wclErrors.WCL_E_BLUETOOTH_RADIO_UNAVAILABLE;
            lock (m_lock)
            {
                if (m_active)
                    return wclErrors.WCL_E_BLUETOOTH_DISCOVERY_ACTIVE;
                m_active = true;
                m_radio = radio;
                m_context = SynchronizationContext.Current;
                if (m_context is WindowsFormsSynchronizationContext)
                {
                    // Mono's WindowsFormsSynchronizationContext posts to the first UI thread, whichever
                    // thread it was made on; the library's window, made here, reaches this thread's
                    // message loop.
                    if (m_marshal == null || m_marshal.InvokeRequired)
                        m_marshal = new Form();
                    IntPtr handle = m_marshal.Handle;
                }
                int delay = Math.Max(0, radio.Setting.DiscoveryMs);
                m_timer = new Timer(state => Complete(false), null, delay, Timeout.Infinite);
            }
            return wclErrors.WCL_E_SUCCESS;
        }

        /// <summary>Stops a running discovery; it completes with the devices found so far (none).</summary>
        public int Terminate()
        {
            Complete(true);
            return wclErrors.WCL_E_SUCCESS;
        }

        private void Complete(bool terminated)
        {
            wclBluetoothRadio radio;
            SynchronizationContext context;
            Form marshal;
            lock (m_lock)
            {
                if (!m_active)
                    return;
                m_active = false;
                if (m_timer != null)
                {
                    m_timer.Dispose();
                    m_timer = null;
                }
                radio = m_radio;
                context = m_context;
                marshal = m_context is WindowsFormsSynchronizationContext ? m_marshal : null;
            }
            var devices = new wclBluetoothDevices();
            if (!terminated)
            {
                // A search reports the devices in range, and the paired ones the stack remembers.
                foreach (DeviceSetting device in Settings.Devices)
                {
                    if (device.InRange || device.Paired)
                        devices.Add(new wclBluetoothDevice(device.Address));
                }
            }
            var args = new wclBluetoothDiscoveryCompleteEventArgs(radio, devices, wclErrors.WCL_E_SUCCESS);
            SendOrPostCallback raise = state =>
            {
                wclBluetoothDiscoveryCompleteEventHandler handler = OnDiscoveryComplete;
                if (handler != null)
                    handler(this, args);
            };
            if (marshal != null)
                marshal.BeginInvoke((MethodInvoker)delegate { RaiseInThreadLoop(marshal, raise); });
            else if (context != null)
                context.Post(raise, null);
            else
                raise(null);
        }

        /// <summary>
        /// Raises the event on the discovering thread with the library's window as the main form of
        /// that thread's message loop. Under Mono, Application.ExitThread posts its quit message to
        /// the main form of the calling thread's loop, or else to the first UI thread; a handler
        /// that ends the discovering thread's loop with it (059's BTScan) would end the loop of the
        /// first UI thread instead (an open modal dialog), where the library's thread gets the quit.
        /// </summary>
        private static void RaiseInThreadLoop(Form marshal, SendOrPostCallback raise)
        {
            Type mwfThread = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
            object current = mwfThread != null ? mwfThread.GetProperty("Current").GetValue(null, null) : null;
            ApplicationContext loop = current != null ? (ApplicationContext)mwfThread.GetProperty("Context").GetValue(current, null) : null;
            if (loop == null || loop.MainForm != null)
            {
                raise(null);
                return;
            }
            loop.MainForm = marshal;
            try
            {
                raise(null);
            }
            finally
            {
                loop.MainForm = null;
            }
        }

        /// <summary>Stops the discovery; the library's window goes with it on the thread that made it.</summary>
        public void Dispose()
        {
            Form marshal;
            lock (m_lock)
            {
                m_active = false;
                if (m_timer != null)
                {
                    m_timer.Dispose();
                    m_timer = null;
                }
                marshal = m_marshal;
            }
            if (marshal != null && !marshal.InvokeRequired)
            {
                marshal.Dispose();
                m_marshal = null;
            }
        }
    }
}
