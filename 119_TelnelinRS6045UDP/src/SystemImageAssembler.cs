using System;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.UDP.Telegrams;

namespace Telnelin.RS6045.UDP
{
    public class SystemImageEventArgs : EventArgs
    {
        public SystemImageEventArgs(SystemImage systemImage)
        {
            SystemImage = systemImage;
        }

        public SystemImage SystemImage { get; private set; }
    }

    /// <summary>
    /// Collects the telegrams of one scan into a SystemImage: the state image first, then the beam
    /// packets in any order (SystemImage sorts them by block number). A telegram of a newer scan
    /// drops the unfinished one; telegrams of older scans are ignored.
    /// </summary>
    public class SystemImageAssembler
    {
        private SystemImage m_current;
        private uint m_scanNo;

        public event EventHandler<SystemImageEventArgs> SystemImageComplete;

        public void Add(byte[] datagram)
        {
            Add(UdpTelegramReader.Read(datagram));
        }

        public void Add(UdpTelegramType telegram)
        {
            if (m_current != null && telegram.ScanNo != m_scanNo)
            {
                if (telegram.ScanNo < m_scanNo)
                    return;
                m_current = null;
            }

            var stateImage = telegram as UdpExtStateImageType1;
            if (stateImage != null)
            {
                m_scanNo = stateImage.ScanNo;
                m_current = new SystemImage { ExtStateImage = stateImage, Timestamp = DateTime.Now, TelegramType = stateImage.ID };
            }
            else
            {
                var beams = telegram as UdpBeamPacket;
                // Beams can only be placed once the beam description of their scan is known.
                if (beams == null || m_current == null)
                    return;
                m_current.AddBeamPacket(beams);
            }

            if (m_current.IsComplete())
            {
                SystemImage done = m_current;
                m_current = null;
                if (SystemImageComplete != null)
                    SystemImageComplete(this, new SystemImageEventArgs(done));
            }
        }
    }
}
