using System;
using Telnelin.Net;

namespace Telnelin.RS6045.UDP
{
    /// <summary>
    /// Listens for the device's UDP state images on the port the process views take from their
    /// setting and hands every complete scan to SystemImageComplete.
    /// </summary>
    public class StateImageReceiver : IDisposable
    {
        private readonly UDPListener m_listener = new UDPListener();
        private readonly SystemImageAssembler m_assembler = new SystemImageAssembler();

        public event EventHandler<SystemImageEventArgs> SystemImageComplete
        {
            add { m_assembler.SystemImageComplete += value; }
            remove { m_assembler.SystemImageComplete -= value; }
        }

        public StateImageReceiver()
        {
            m_listener.UDPDataReceived += OnUdpDataReceived;
        }

        public void Listen(int port)
        {
            m_listener.Listen(port);
        }

        public bool IsListening
        {
            get { return m_listener.IsListening(); }
        }

        private void OnUdpDataReceived(object sender, UDPDataReceivedArgs e)
        {
            try
            {
                m_assembler.Add(e.UdpData.Buffer);
            }
            catch (Exception)
            {
                // A telegram that does not parse is dropped; the next scan starts afresh.
            }
        }

        public void Close()
        {
            m_listener.Close();
        }

        public void Dispose()
        {
            m_listener.Dispose();
        }
    }
}
