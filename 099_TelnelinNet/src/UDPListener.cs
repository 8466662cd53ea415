/*
 * Receives UDP datagrams on a local port and hands them to subscribers on a separate event thread,
 * with periodic throughput figures. Listen binds a UdpClient and keeps one asynchronous receive
 * pending; each completion copies the sender endpoint, enqueues the datagram under a lock, sets a
 * signal and re-arms the receive. The event thread wakes on that signal, the exit signal or a
 * timeout, drains the queue into UDPDataReceived, and about every UpdateRate milliseconds raises
 * StatisticData from counters the callback increments. Close stops both paths.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Diagnostics;

namespace Telnelin.Net
{
    public delegate void UDPDataReceivedHandler(object sender, UDPDataReceivedArgs e);

    public class UDPDataReceivedArgs : EventArgs
    {
        public UDPData UdpData { get; private set; }

        public UDPDataReceivedArgs(UDPData udpData)
        {
            this.UdpData = udpData;
        }
    }

    /// <summary>
    /// Pairs a datagram's bytes with the endpoint it came from; the listener builds a fresh
    /// IPEndPoint for each packet so later receives do not alter it.
    /// </summary>
    public class UDPData
    {
        public UDPData(byte[] buffer, IPEndPoint ipEndPoint)
        {
            this.Buffer = buffer;
            this.IPEndPoint = ipEndPoint;
        }

        public byte[] Buffer { get; private set; }

        public IPEndPoint IPEndPoint { get; private set; }
    }

    public class StatisticDataHandlerArgs : EventArgs
    {
        public StatisticData StatisticData { get; private set; }

        public StatisticDataHandlerArgs(StatisticData statisticData)
        {
            this.StatisticData = statisticData;
        }

    }

    /// <summary>
    /// Per-second rates the event thread computes from the counts over the elapsed stopwatch time.
    /// </summary>
    public class StatisticData
    {
        public StatisticData(int bytePerSec, int packetPerSec)
        {
            this.BytePerSec = bytePerSec;
            this.PacketPerSec = packetPerSec;
        }

        public int BytePerSec { get; private set; }

        public int PacketPerSec { get; private set; }

    }

    public delegate void StatisticDataHandler(object sender, StatisticDataHandlerArgs args);

    /// <summary>
    /// Wrapper class for the System.Net.Sockets.UdpClient.
    /// </summary>
    public class UDPListener : IDisposable
    {
        /// <summary>
        /// Manual-reset, so it stays set until the event thread resets it; packets arriving before
        /// that thread runs share one wake-up.
        /// </summary>
        private ManualResetEvent _eventSignal = new ManualResetEvent(false);
        private ManualResetEvent _exitSignal = new ManualResetEvent(false);
        private Thread _eventThread, m_ListenerThread;
        public event UDPDataReceivedHandler UDPDataReceived;
        public event StatisticDataHandler StatisticData;

        private int _udpPort;
        private UdpClient _udpClient;
        private IPEndPoint _ipEndPoint;
        private volatile bool _isListening;
        MemoryStream _stream = new MemoryStream();
        /// <summary>
        /// Guards _queue between the receive callback, which enqueues, and the event thread, which
        /// dequeues.
        /// </summary>
        object _streamLock = new object();
        Queue<UDPData> _queue = new Queue<UDPData>();
        long _readPos = 0;
        /// <summary>
        /// Bytes and packets counted since the last statistic report; cleared on Listen and after
        /// each report.
        /// </summary>
        long _byteRate = 0, _packetRate = 0;

        public UDPListener()
        {
            UpdateRate = 500;
        }

        /// <summary>
        /// Milliseconds: the event thread's wait timeout and also the minimum interval between
        /// StatisticData events; 500 by default.
        /// </summary>
        public int UpdateRate { get; set; }

        /// <summary>
        /// Query the UDPListener for listening for packets.
        /// </summary>
        /// <param name="port">The port to listen on.</param>
        public void Listen(int port)
        {
            ResetStatistic();

            _udpPort = port;
            // IPAddress.Any binds every local interface; EndReceive later overwrites this same
            // field with each sender's endpoint.
            _ipEndPoint = new IPEndPoint(IPAddress.Any, _udpPort);
            _udpClient = new UdpClient(_ipEndPoint);

            _eventSignal.Reset();
            _exitSignal.Reset();
            // The thread gets this instance as its state; subscriber handlers run on it, not on
            // the socket callback thread.
            _eventThread = new Thread(EventProc);
            _eventThread.Start(this);

            _isListening = true;
            AsyncListen();
        }

        private void EventProc(object o)
        {
            UDPListener me = o as UDPListener;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (true)
            {
                // WaitAny reports the lowest index among set handles, so a pending exit wins over
                // pending data; WaitTimeout comes back after UpdateRate ms with nothing set.
                int index = WaitHandle.WaitAny(new WaitHandle[] { _exitSignal, _eventSignal }, UpdateRate);
                // Reset right after a data wake-up; a packet enqueued during the drain below sets the
                // event again and is picked up next turn.
                if (index == 1)
                    me._eventSignal.Reset();
                if (index == WaitHandle.WaitTimeout)
                {
                    // process it after timeout
                    // do statistics
                }
                else if (index == 0)
                {
                    // Exit
                    break;
                }
                else if (index == 1)
                {
                    // process received data
                    while (me._queue.Count > 0)
                    {
                        UDPData udpData;
                        lock(_streamLock)
                        {
                            udpData = me._queue.Dequeue();
                        }
                        FireUDPDataReceived(new UDPDataReceivedArgs(udpData));
                    }
                }
                // Checked after every wake-up. Example: 6000 bytes and 12 packets over 600 ms give
                // 1000*6000/600 = 10000 bytes/s and 1000*12/600 = 20 packets/s.
                if (sw.ElapsedMilliseconds > UpdateRate)
                {
                    FireStatisticData(new StatisticDataHandlerArgs(new StatisticData((int)(1000 * me._byteRate / sw.ElapsedMilliseconds), (int)(1000 * me._packetRate / sw.ElapsedMilliseconds))));
                    ResetStatistic();
                    sw.Reset();
                    sw.Start();
                }
            }
        }

        private void ResetStatistic()
        {
            _byteRate = 0;
            _packetRate = 0;
        }

        /// <summary>
        /// Arms one pending receive; if BeginReceive throws, the exception is discarded and nothing
        /// is pending until Listen runs again.
        /// </summary>
        private void AsyncListen()
        {
            try
            {
                _udpClient.BeginReceive(AsyncListenCallback, this);
            }
            catch (Exception)
            {

            }
        }

        private void AsyncListenCallback(IAsyncResult ar)
        {
            UDPListener me = ar.AsyncState as UDPListener;
            // After Close clears _isListening or _udpClient, a completing receive returns here
            // without re-arming, which ends the receive chain.
            if (me == null || me._udpClient == null || !me._isListening)
                return;
            try
            {
                // EndReceive writes the datagram's source into _ipEndPoint; a copy of address and
                // port is queued so each UDPData keeps its own sender.
                var buffer = me._udpClient.EndReceive(ar, ref _ipEndPoint);
                _byteRate += buffer.Length;
                _packetRate++;

                lock (_streamLock)
                {
                    me._queue.Enqueue(new UDPData(buffer, new IPEndPoint(me._ipEndPoint.Address, me._ipEndPoint.Port)));
                }
                me._eventSignal.Set();
            }
            catch (Exception)
            {

            }
            // Re-armed even when EndReceive threw, so one failed receive does not stop listening.
            me.AsyncListen();
        }

        /// <summary>
        /// Indicates wether the application is currently listening on the UDP Client or not.
        /// </summary>
        /// <returns></returns>
        public bool IsListening()
        {
            return _isListening;
        }
        /// <summary>
        /// Gracefully close the listen thread and dispose the UDPListener.
        /// </summary>
        public void Close()
        {
            if (_udpClient != null)
            {
                _exitSignal.Set();
                // A receive completing after this point sees the cleared flag and returns instead
                // of re-arming on the closed client.
                _isListening = false;
                // Waits up to 3000 ms for the event thread to see the exit signal; a handler still
                // running past that keeps the thread alive while the socket closes.
                _eventThread.Join(3000); // wait 3 seconds for exit thread
                _udpClient.Close();
                m_ListenerThread = null;
                _udpClient = null;
            }
        }

        /// <summary>
        /// Disposes the UPDListener and kills the ListenThread.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #region event handler raiser
        protected void FireUDPDataReceived(UDPDataReceivedArgs e)
        {
            var handler = UDPDataReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void FireStatisticData(StatisticDataHandlerArgs args)
        {
            var handler = StatisticData;
            if (handler != null)
            {
                handler(this, args);
            }
        }
        #endregion
    }
}
