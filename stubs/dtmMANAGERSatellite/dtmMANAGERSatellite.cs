// Stand-in for Interop.dtmMANAGERSatellite_01, the COM interop of the dtmMANAGER satellite
// interfaces: the services a DTM offers its views (IDTMBaseServices), the list of linked DTMs of a
// communication DTM, the view update interface, the channel configuration and the user level
// change notification. Only the members the suite implements or calls are declared.
using System;
using Jigfdt.Fdt100;

namespace Interop.dtmMANAGERSatellite_01
{
    /// <summary>What a DTM offers to the views it hands out.</summary>
    public interface IDTMBaseServices
    {
        void CloseRequest(string invokeId);
        string GetNLSString(string key);
        bool LockDataSet();
        bool UnlockDataSet();
        string GetVersionInfo();
        string GetDTMInfo();
        object GetItem(string name);
        bool SetItem(string name, object value);
        bool RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet);
        bool UnregisterActiveXControl(string invokeId, bool UnlockDataSet);
    }

    /// <summary>The devices linked below a communication DTM's channel.</summary>
    public interface ILinkedDTMList
    {
        void SetBusInformation(int deviceIndex, string busInformation);
        string GetTag(int deviceIndex);
        void Clear();
        string GetBusInformation(int deviceIndex);
        void Refresh(string channelPath, string protocolId);
        string GetName(int deviceIndex);
        int GetCount();
    }

    /// <summary>A view that the DTM updates.</summary>
    public interface IUpdateUI
    {
        void UpdateUI(int reason, object details);
    }

    /// <summary>Configuration of a channel created by the toolkit.</summary>
    public interface IChannelConfiguration
    {
        void AddSupportedProtocol(string protocolId, string protocolName);
    }

    /// <summary>Update reasons the DTMs send to their views about the user level.</summary>
    public enum eUIRequest
    {
        uirInformDTMsOnUserLevelChange = 1,
        uirULChangedFinished = 2
    }

    /// <summary>
    /// Carries the result of a finished user level change and the callback to hand it to; the
    /// view calls CB(Result) on its own thread.
    /// </summary>
    public class FinishedULChangeObject
    {
        public object Result { get; private set; }
        public Action<object> CB { get; private set; }

        public FinishedULChangeObject(object result, Delegate callback)
        {
            Result = result;
            if (callback != null)
            {
                CB = r => callback.DynamicInvoke(r);
            }
        }
    }
}
