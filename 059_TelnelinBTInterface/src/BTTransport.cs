/*
 * Implements ITransport over a Bluetooth RFCOMM link. Connect enumerates the local radios and
 * opens a client to the given address and channel; after that, the client's data and disconnect
 * events become OnDataReceived and OnDisconnect. Failures in Connect and SendData are not thrown
 * but logged and reported through OnConnect or OnDataSend with the exception. m_client holds the
 * connection state: it is set only after a successful connect and cleared by Close, which every
 * teardown path goes through.
 */
using System;
using log4net;
using wcl;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.BTInterface
{
    /// <summary>
    /// Bluetooth SPP connection through a wcl client on the first local radio: opens the RFCOMM
    /// channel that BTScan found (BTScan pairs with the PIN while it enumerates services). Received
    /// data and the loss of the link come from the client's events.
    /// </summary>
    public class BTTransport : ITransport
    {
        private ILog m_logger;
        private wclBluetoothRadios m_radios;
        private wclClient m_client;

        public BTTransport(Lookup lookup)
        {
            // Logging is optional; without a lookup or a log service, every use of m_logger is
            // skipped.
            if (lookup != null)
            {
                ILogService logService = lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
            }
        }

        public bool Connected
        {
            get { return m_client != null; }
        }

        public event EventHandler<ConnectEventArgs> OnConnect;

        public event EventHandler<DataSendEventArgs> OnDataSend;

        public event EventHandler<DataReceivedEventArgs> OnDataReceived;

        public event EventHandler<EventArgs> OnDisconnect;

        public event EventHandler<EventArgs> OnReportDetail;

        public void Connect(ConnectData connectData, uint timeout)
        {
            BTConnectData data = connectData as BTConnectData;
            try
            {
                // Throwing here sends a missing address through the same catch as any other
                // failure, so the caller sees it as a failed OnConnect.
                if (data == null || string.IsNullOrEmpty(data.Address))
                {
                    throw new ArgumentException("No Bluetooth address given.", "connectData");
                }

                m_radios = new wclBluetoothRadios();
                using (wclBluetoothDiscovery discovery = new wclBluetoothDiscovery())
                {
                    Check(discovery.EnumRadios(m_radios));
                }
                if (m_radios.Count == 0)
                {
                    throw new InvalidOperationException("No Bluetooth radio found.");
                }
                wclBluetoothRadio radio = m_radios[0];

                wclClient client = new wclClient();
                client.Transport = wclTransport.wclTransportBluetooth;
                client.BluetoothParams.Radio = radio;
                client.BluetoothParams.Address = data.Address;
                client.BluetoothParams.Channel = (byte)data.SppChannel;
                client.OnData += ClientOnData;
                client.OnDisconnect += ClientOnDisconnect;
                int connectRc = client.Connect();
                if (connectRc != wclErrors.WCL_E_SUCCESS)
                {
                    // This client was never stored in m_client, so Close could not reach it; it
                    // has to be disposed here.
                    client.Dispose();
                    Check(connectRc);
                }
                // Stored only now, so Connected stays false until the link is up.
                m_client = client;

                if (m_logger != null)
                {
                    m_logger.InfoFormat("Connected to {0} channel {1}", data.Address, data.SppChannel);
                }
                FireOnConnect(new ConnectEventArgs { Address = data.Address });
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Connect failed", ex);
                }
                // Close releases the radio list and any client left from this attempt before the
                // failure is reported.
                Close();
                FireOnConnect(new ConnectEventArgs(ex));
            }
        }

        private static void Check(int rc)
        {
            if (rc != wclErrors.WCL_E_SUCCESS)
            {
                // The library's message becomes the exception text, and the numeric code is kept
                // under the "Error" key of Data.
                Exception ex = new Exception(wclErrors.wclGetErrorMessage(rc));
                ex.Data.Add("Error", rc);
                throw ex;
            }
        }

        public void SendData(byte[] data)
        {
            try
            {
                // Read once into a local, so a Close between the check and the write cannot leave
                // a null reference.
                wclClient client = m_client;
                if (client == null)
                {
                    throw new InvalidOperationException("Not connected.");
                }
                Check(client.Write(data, (uint)data.Length));
                FireOnDataSend(new DataSendEventArgs());
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("SendData failed", ex);
                }
                FireOnDataSend(new DataSendEventArgs(ex));
            }
        }

        public void Disconnect()
        {
            // OnDisconnect fires only when a connection was open, so a second Disconnect raises
            // nothing.
            bool wasOpen = m_client != null;
            Close();
            if (wasOpen)
            {
                FireOnDisconnect();
            }
        }

        public void Dispose()
        {
            // Handlers are cleared first, so nothing reaches subscribers while or after the link
            // is closed.
            OnConnect = null;
            OnDataSend = null;
            OnDataReceived = null;
            OnDisconnect = null;
            OnReportDetail = null;
            Close();
        }

        private void ClientOnData(object sender, wclDataEventArgs e)
        {
            byte[] data = e.Data;
            // Null or empty payloads are dropped; the event gets the array and its full length.
            if (data != null && data.Length > 0)
            {
                FireOnDataReceived(new DataReceivedEventArgs(data, data.Length));
            }
        }

        private void ClientOnDisconnect(object sender, EventArgs e)
        {
            // The link went down without a Disconnect call.
            if (m_client != null)
            {
                Close();
                FireOnDisconnect();
            }
        }

        private void Close()
        {
            // m_client is cleared before the client is shut down, so a disconnect event raised
            // during Disconnect finds it null and does not close or report twice.
            wclClient client = m_client;
            m_client = null;
            if (client != null)
            {
                // Unsubscribing before Disconnect keeps the client's own disconnect from reaching
                // ClientOnDisconnect.
                client.OnData -= ClientOnData;
                client.OnDisconnect -= ClientOnDisconnect;
                client.Disconnect();
                client.Dispose();
            }
            if (m_radios != null)
            {
                m_radios.Dispose();
                m_radios = null;
            }
        }

        private void FireOnConnect(ConnectEventArgs e)
        {
            // The delegate is copied first, so an unsubscribe between the null check and the call
            // cannot cause a null invocation.
            var handler = OnConnect;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FireOnDataSend(DataSendEventArgs e)
        {
            var handler = OnDataSend;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FireOnDataReceived(DataReceivedEventArgs e)
        {
            var handler = OnDataReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FireOnDisconnect()
        {
            var handler = OnDisconnect;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
