// Part of the stand-in for the mDNS client that 004_AlrotraLANDiscovery calls under the Makaretu.Dns
// names (the served Makaretu packages don't fit its calls). Watches the answers that the multicast
// service reads: every response that carries a PTR record (a DNS-SD service instance) is handed on
// with all its records (answers, authority and additional: the SRV, TXT and A records of the
// instance), as List<ResourceRecord>.
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Telnelin.LogService;

namespace Makaretu.Dns
{
    public class ServiceDiscovery : IDisposable
    {
        private MulticastService m_mdns;
        private readonly ILog m_log;

        public ServiceDiscovery(MulticastService mdns, ILogService logService)
        {
            if (mdns == null)
                throw new ArgumentNullException("mdns");
            m_mdns = mdns;
            if (logService != null)
                m_log = logService.GetLogger(GetType().Name);
            m_mdns.AnswerReceived += OnAnswerReceived;
        }

        /// <summary>Raised per answer naming a service instance; the data is a List&lt;ResourceRecord&gt;.</summary>
        public event EventHandler<object> ServiceDiscovered;

        private void OnAnswerReceived(object sender, MessageEventArgs e)
        {
            Message message = e.Message;
            var records = new List<ResourceRecord>();
            records.AddRange(message.Answers);
            records.AddRange(message.AuthorityRecords);
            records.AddRange(message.AdditionalRecords);
            if (!records.OfType<PTRRecord>().Any())
                return;
            if (m_log != null)
                m_log.DebugFormat("mDNS: service answer from {0}: {1}", e.RemoteEndPoint,
                    string.Join(", ", records.Select(r => r.ToString()).ToArray()));
            EventHandler<object> handler = ServiceDiscovered;
            if (handler != null)
                handler(this, records);
        }

        public void Dispose()
        {
            if (m_mdns != null)
            {
                m_mdns.AnswerReceived -= OnAnswerReceived;
                m_mdns = null;
            }
        }
    }
}
