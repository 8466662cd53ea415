// Stand-in for the channel object that the native dtmMANAGER toolkit creates for a communication
// DTM (CreateChannel): it is the IFdtChannel the frame hands to device DTMs as their
// IFdtCommunication, and forwards each request to the DTM's job handler (IdmJobHandlerBase).
using System;
using System.Collections.Generic;
using Jigfdt.Fdt100;
using Interop.dtmMANAGERSatellite_01;

namespace dtmMANAGER
{
    internal sealed class ToolkitChannel : IFdtChannel, IFdtCommunication, IChannelConfiguration
    {
        private readonly dtmMANAGERWrapper.CdmDTMBase m_owner;
        private readonly dtmMANAGERWrapper.IdmJobHandlerBase m_jobHandler;
        private readonly dtmMANAGERWrapper.IdmChannelCallbackBase m_callback;
        private readonly object m_attachment;
        private readonly List<KeyValuePair<string, string>> m_protocols = new List<KeyValuePair<string, string>>();

        public ToolkitChannel(dtmMANAGERWrapper.CdmDTMBase owner, dtmMANAGERWrapper.IdmJobHandlerBase jobHandler, dtmMANAGERWrapper.IdmChannelCallbackBase callback, object attachment)
        {
            m_owner = owner;
            m_jobHandler = jobHandler;
            m_callback = callback;
            m_attachment = attachment;
        }

        public string ChannelId { get; set; }

        public void AddSupportedProtocol(string protocolId, string protocolName)
        {
            m_protocols.Add(new KeyValuePair<string, string>(protocolId, protocolName));
        }

        public string GetChannelPath() { return ChannelId ?? string.Empty; }

        public string GetChannelParameters(string protocolId)
        {
            return m_callback == null ? string.Empty : m_callback.Callback_GetChannelParameters(ChannelId, protocolId);
        }

        public bool SetChannelParameters(string protocolId, string channelParameters)
        {
            return m_callback != null && m_callback.Callback_SetChannelParameters(ChannelId, protocolId, channelParameters);
        }

        public bool ConnectRequest(IFdtCommunicationEvents callback, string invokeId, string protocolId, string fieldbusFrame)
        {
            bool result = false;
            m_jobHandler._ConnectRequest(callback, invokeId, protocolId, fieldbusFrame, ref result, m_attachment);
            return result;
        }

        public bool DisconnectRequest(string invokeId, string fieldbusFrame)
        {
            bool result = false;
            m_jobHandler._DisconnectRequest(invokeId, fieldbusFrame, ref result);
            return result;
        }

        public bool TransactionRequest(string invokeId, string fieldbusFrame)
        {
            bool result = false;
            m_jobHandler._TransactionRequest(invokeId, fieldbusFrame, ref result);
            return result;
        }

        public void Abort(string fieldbusFrame)
        {
            m_jobHandler._Abort(fieldbusFrame);
        }

        public string GetSupportedProtocols()
        {
            var xml = new System.Text.StringBuilder("<FDT xmlns=\"x-schema:DTMProtocolsSchema.xml\"><Protocols>");
            foreach (var p in m_protocols)
            {
                xml.AppendFormat("<Protocol protocolId=\"{0}\" name=\"{1}\"/>", System.Security.SecurityElement.Escape(p.Key), System.Security.SecurityElement.Escape(p.Value));
            }
            return xml.Append("</Protocols></FDT>").ToString();
        }
    }

    internal sealed class ToolkitChannelCollection : IFdtChannelCollection
    {
        private readonly List<KeyValuePair<string, IFdtChannel>> m_channels;

        public ToolkitChannelCollection(List<KeyValuePair<string, IFdtChannel>> channels)
        {
            m_channels = channels;
            foreach (var c in channels)
            {
                var own = c.Value as ToolkitChannel;
                if (own != null && own.ChannelId == null) own.ChannelId = c.Key;
            }
        }

        public int Count { get { return m_channels.Count; } }

        public IFdtChannel this[int index] { get { return m_channels[index].Value; } }
    }
}
