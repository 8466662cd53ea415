// Stand-in for the channel object that the native dtmMANAGER toolkit creates for a communication
// DTM (CreateChannel): it is the IFdtChannel the frame hands to device DTMs as their
// IFdtCommunication, and forwards each request to the DTM's job handler (IdmJobHandlerBase).
using System;
using System.Collections.Generic;
using Jigfdt.Fdt100;
using Interop.dtmMANAGERSatellite_01;

namespace dtmMANAGER
{
    /// <summary>
    /// Connect, disconnect, transaction, scan and abort calls go straight to the job handler, which
    /// fills a ref result that starts false. Channel parameters, child validation, topology changes
    /// and child addresses go to the callback, and the answer is empty or false when there is no
    /// callback. The channel's path is its ChannelId, which ToolkitChannelCollection fills from its
    /// key when it is unset. OnAddChild also records each child once in the owner's
    /// DtmToolkitState.
    /// </summary>
    internal sealed unsafe class ToolkitChannel : IFdtChannel, IFdtCommunication, IChannelConfiguration, IFdtChannelSubTopology, IFdtChannelSubTopology2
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

        // IFdtChannelSubTopology: the toolkit asks the DTM to accept the child, keeps it in the
        // channel's child list (GetChildren) and tells the DTM that its topology changed.
        public bool OnAddChild(string childSystemTag)
        {
            var proxy = new dtmMANAGERWrapper.CdmDTMProxy((CDTMProxy*)Module1.NewNative(childSystemTag));
            if (m_callback != null && !m_callback.Callback_ValidateChild(ChannelId, proxy, true)) return false;
            var state = DtmToolkitState.All.Find(s => s.Wrapper == m_owner);
            List<string> children;
            if (!state.Children.TryGetValue(ChannelId, out children)) state.Children[ChannelId] = children = new List<string>();
            if (!children.Contains(childSystemTag)) children.Add(childSystemTag);
            if (m_callback != null) m_callback.Callback_TopologyChanged(ChannelId, proxy, true);
            return true;
        }

        public bool ScanRequest(string invokeId, string protocolId)
        {
            bool result = false;
            m_jobHandler._ScanRequest(invokeId, ref result, m_attachment);
            return result;
        }

        // IFdtChannelSubTopology2: the frame's device list (DtmDevice elements with a systemTag, each
        // with its chosen address attributes) becomes the toolkit's device list for the DTM.
        public string SetChildrenAddresses(string dtmDeviceList)
        {
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(dtmDeviceList);
            var devices = new List<IntPtr>();
            foreach (System.Xml.XmlElement device in doc.SelectNodes("//*[@systemTag]"))
            {
                var block = (IntPtr)Module1.NewNative(device.GetAttribute("systemTag"));
                var addresses = new List<string>();
                foreach (System.Xml.XmlElement a in device.SelectNodes(".//*[@address]")) addresses.Add(a.GetAttribute("address"));
                Module1.DeviceAddresses[block] = addresses;
                devices.Add(block);
            }
            if (m_callback != null) m_callback.Callback_SetChildrenAddresses(ChannelId, new dtmMANAGERWrapper.CdmDTMDeviceList((CDtmDeviceList*)Module1.NewNative(devices)));
            return dtmDeviceList;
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
