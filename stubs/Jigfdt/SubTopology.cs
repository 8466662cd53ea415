// Stand-in for the FDT 1.2 sub-topology and scan interfaces of Jigfdt.Fdt100: the frame tells a
// communication DTM's channel that a child was added below it, asks it for a topology scan and hands
// it the addresses chosen for its children; the DTM answers a scan through the frame's IDtmScanEvents.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannelSubTopology
    {
        bool OnAddChild(string childSystemTag);
        bool ScanRequest(string invokeId, string protocolId);
    }

    public interface IFdtChannelSubTopology2
    {
        string SetChildrenAddresses(string dtmDeviceList);
    }

    public interface IDtmScanEvents
    {
        void OnScanResponse(string invokeId, string response);
    }
}
