/*
 * Sends UDP datagrams to one remote host from a background thread, so callers never block on the
 * socket. Connect starts the worker, which creates a UdpClient for the target; Send copies each
 * payload into a locked queue and sets an auto-reset signal, and the worker drains the whole queue
 * on each wake-up. Close signals abort and joins the worker, and an exception on the worker is
 * kept and rethrown, wrapped, by the next Send.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Telnelin.Net
{
    public class UDPSender : IDisposable
    {
        private AutoResetEvent m_SignalAbort = new AutoResetEvent(false);
        private AutoResetEvent m_SignalSendData = new AutoResetEvent(false);
        private object m_LockQueue = new object();

        private string m_RemoteAddress;
        private int m_RemotePort;
        private Thread m_SenderThread;
        private Queue<byte[]> m_SendQueue = new Queue<byte[]>();
        /// <summary>
        /// Written by the worker and read by callers of Send; volatile so the caller's thread sees
        /// the failure.
        /// </summary>
        private volatile Exception m_SenderError;

        public void Connect(string remoteAdress, int remotePort)
        {
            m_RemoteAddress = remoteAdress;
            m_RemotePort = remotePort;
            m_SenderError = null;

            m_SenderThread = new Thread(Sender);
            m_SenderThread.Start();
        }

        public void Send(byte[] data, int offset, int length)
        {
            if (m_SenderError != null)
                throw new InvalidOperationException("The sender thread has stopped.", m_SenderError);

            // The copy lets the caller reuse its buffer as soon as Send returns; Array.Copy throws
            // if offset and length run past the end of data.
            byte[] sendData = new byte[length];
            Array.Copy(data, offset, sendData, 0, length);

            lock(m_LockQueue)
            {
                m_SendQueue.Enqueue(sendData);
            }
            m_SignalSendData.Set();
        }

        private void Sender()
        {
            UdpClient udpClient = null;
            try
            {
                // Data comes first, so when both are set the queue is drained before abort is
                // seen; each event clears itself when WaitAny returns it.
                WaitHandle[] signals = new WaitHandle[]{m_SignalSendData, m_SignalAbort};
                // The client is created on the worker thread; a resolve or connect failure ends
                // the thread through the catch below, which records the error for Send.
                udpClient = new UdpClient(m_RemoteAddress, m_RemotePort);
                while (true) // thread loop
                {
                    int i = WaitHandle.WaitAny(signals);
                    if (!signals[i].Equals(m_SignalSendData)) // if signal is not data signal
                        break; // exit from loop. thread exit.

                    while (true)
                    {
                        byte[] sendData;
                        // The lock covers only the dequeue, so Send can keep adding while the
                        // socket send runs.
                        lock (m_LockQueue)
                        {
                            if (m_SendQueue.Count == 0) // if no more data in queue
                                break; // exit from inner loop and go to thread loop.
                            sendData = m_SendQueue.Dequeue();
                        }
                        udpClient.Send(sendData, sendData.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                m_SenderError = ex;
            }

            if (udpClient != null)
            {
                udpClient.Close();
            }

        }

        public void Close()
        {
            if (m_SenderThread != null)
            {
                m_SignalAbort.Set();
                // Waits at most 5000 ms; the worker closes its own UdpClient when it exits.
                m_SenderThread.Join(5000);
                m_SenderThread = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

    }
}
