// Stand-in for the wcl Bluetooth library's client (wclClient, wclBluetoothParams, wclDataEventArgs),
// which no registry here serves. Holds the members that 059's BTTransport calls. An RFCOMM channel of a
// device in the settings file (Settings.cs: <service channel="N" tcpPort="P"/>) is carried over a TCP
// connection to 127.0.0.1:P, where a device stand-in listens. Received data and the loss of the link
// are raised on the client's reader thread.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace wcl
{
    public class wclDataEventArgs : EventArgs
    {
        public wclDataEventArgs(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }

    /// <summary>Where a Bluetooth client connects to.</summary>
    public class wclBluetoothParams
    {
        public wclBluetoothRadio Radio { get; set; }

        public string Address { get; set; }

        /// <summary>RFCOMM channel of the remote service.</summary>
        public byte Channel { get; set; }
    }

    public class wclClient : IDisposable
    {
        private readonly object m_lock = new object();
        private TcpClient m_tcp;
        private Thread m_reader;

        public wclClient()
        {
            Transport = wclTransport.wclTransportBluetooth;
            BluetoothParams = new wclBluetoothParams();
        }

        public wclTransport Transport { get; set; }

        public wclBluetoothParams BluetoothParams { get; private set; }

        public event EventHandler<wclDataEventArgs> OnData;

        public event EventHandler OnDisconnect;

        public bool Active
        {
            get { lock (m_lock) return m_tcp != null; }
        }

        /// <summary>
        /// Opens the channel: the radio must be there, the device known and in range, paired when it asks
        /// for a PIN, and one of its services must have the channel asked for.
        /// </summary>
        public int Connect()
        {
            if (Transport != wclTransport.wclTransportBluetooth || BluetoothParams.Radio == null)
                return wclErrors.WCL_E_BLUETOOTH_RADIO_UNAVAILABLE;
            lock (m_lock)
            {
                if (m_tcp != null)
                    return wclErrors.WCL_E_CONNECTION_ACTIVE;
            }
            DeviceSetting device = Settings.FindDevice(BluetoothParams.Address);
            if (device == null)
                return wclErrors.WCL_E_BLUETOOTH_DEVICE_NOT_FOUND;
            if (!device.InRange)
                return wclErrors.WCL_E_BLUETOOTH_DEVICE_NOT_IN_RANGE;
            if (!string.IsNullOrEmpty(device.Pin) && !device.Paired)
                return wclErrors.WCL_E_BLUETOOTH_AUTHENTICATION_FAILED;
            ServiceSetting service = device.Services.Find(s => s.Channel == BluetoothParams.Channel);
            if (service == null || service.TcpPort <= 0)
                return wclErrors.WCL_E_CONNECTION_FAILED;

            TcpClient tcp = new TcpClient(AddressFamily.InterNetwork);
            try
            {
                tcp.Connect(IPAddress.Loopback, service.TcpPort);
            }
            catch (SocketException)
            {
                tcp.Close();
                return wclErrors.WCL_E_CONNECTION_FAILED;
            }
            lock (m_lock)
            {
                m_tcp = tcp;
                m_reader = new Thread(() => Read(tcp)) { IsBackground = true, Name = "wclClient reader" };
                m_reader.Start();
            }
            return wclErrors.WCL_E_SUCCESS;
        }

        public int Write(byte[] data, uint size)
        {
            TcpClient tcp;
            lock (m_lock)
                tcp = m_tcp;
            if (tcp == null)
                return wclErrors.WCL_E_CONNECTION_NOT_ACTIVE;
            try
            {
                tcp.GetStream().Write(data, 0, (int)Math.Min(size, (uint)data.Length));
                return wclErrors.WCL_E_SUCCESS;
            }
            catch (Exception)
            {
                return wclErrors.WCL_E_CONNECTION_FAILED;
            }
        }

        /// <summary>Closes the channel; OnDisconnect is raised only when the link is lost.</summary>
        public int Disconnect()
        {
            TcpClient tcp;
            lock (m_lock)
            {
                tcp = m_tcp;
                m_tcp = null;
            }
            if (tcp == null)
                return wclErrors.WCL_E_CONNECTION_NOT_ACTIVE;
            tcp.Close();
            return wclErrors.WCL_E_SUCCESS;
        }

        private void Read(TcpClient tcp)
        {
            byte[] buffer = new byte[4096];
            try
            {
                NetworkStream stream = tcp.GetStream();
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[read];
                    Array.Copy(buffer, data, read);
                    EventHandler<wclDataEventArgs> handler = OnData;
                    if (handler != null)
                        handler(this, new wclDataEventArgs(data));
                }
            }
            catch (Exception)
            {
                // closed locally or lost
            }
            bool lost;
            lock (m_lock)
            {
                lost = m_tcp == tcp;
                if (lost)
                    m_tcp = null;
            }
            if (lost)
            {
                tcp.Close();
                EventHandler handler = OnDisconnect;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
