// Stand-in for the FDT 1.2 COM interop types of Jigfdt.Fdt100 (the FDT frame/DTM interfaces).
// Only the members that the suite implements or calls are declared; every implementation is the
// suite's own (the DTMs, the views, 070's channel and the example frame).
using System;

namespace Jigfdt.Fdt100
{
    /// <summary>The DTM as the frame drives it.</summary>
    public interface IDtm
    {
        bool Environment(string systemTag, IFdtContainer container);
        bool InitNew(string deviceType);
        bool Config(string userInfo);
        bool SetCommunication(IFdtCommunication communication);
        bool PrepareToRelease();
        bool PrepareToReleaseCommunication();
        bool ReleaseCommunication();
        bool PrepareToDelete();
        bool SetLanguage(int languageId);
        string GetFunctions(string operationState);
        bool InvokeFunctionRequest(string invokeId, string functionCall);
    }

    public interface IDtm2
    {
        bool PrivateDialogEnabled(bool enabled);
        bool Environment2(string systemTag, IFdtContainer container, string frameInfo);
        bool SetSystemGuiLabel(string oSystemGuiLabel);
    }

    public interface IDtmActiveXInformation
    {
        string GetActiveXGuid(string functionCall);
        string GetActiveXProgId(string functionCall);
    }

    public interface IDtmInformation
    {
        string GetInformation();
    }

    public interface IDtmInformation2
    {
        string GetDeviceIdentificationInformation(string request, string protocolId);
    }

    public interface IDtmParameter
    {
        string GetParameters(string parameterPath);
        bool SetParameters(string parameterPath, string parameterDocument);
    }

    public interface IDtmOnlineParameter
    {
        bool CancelAction(string invokeId);
        bool DownloadRequest(string invokeId, string parameterPath);
        bool UploadRequest(string invokeId, string parameterPath);
    }

    /// <summary>A communication DTM hands out its channels through this.</summary>
    public interface IDtmChannel
    {
        IFdtChannelCollection GetChannels();
    }

    /// <summary>Events a DTM receives from the frame or from its children.</summary>
    public interface IFdtEvents
    {
        void OnChildParameterChanged(string systemTag);
        void OnParameterChanged(string systemTag, string parameter);
        void OnLockDataSet(string systemTag, string userName);
        bool OnUnlockDataSet(string systemTag, string userName);
    }

    /// <summary>The user interface control of one DTM function.</summary>
    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);
        bool PrepareToRelease();
    }

    /// <summary>The frame's view of the project topology.</summary>
    public interface IFdtTopology
    {
        string GetParentNodes(string systemTag);
        object GetDtmForSystemTag(string systemTag);
        bool ReleaseDtmForSystemTag(string systemTag);
        string GetDtmInfoList();
    }

    /// <summary>The frame's services to one DTM.</summary>
    public interface IFdtContainer
    {
        bool LockDataSet(string systemTag);
        bool UnlockDataSet(string systemTag);
        bool OpenActiveXRequest(string systemTag, string functionCall);
        bool CloseActiveXRequest(string systemTag, string invokeId);
        void OnFunctionChanged(string systemTag);
        string UserDialog(string systemTag, string userMessage);
    }

    /// <summary>The answers of a communication channel to a device DTM.</summary>
    public interface IFdtCommunicationEvents
    {
        void OnAbort(string communicationReference);
        void OnConnectResponse(string invokeId, string response);
        void OnDisconnectResponse(string invokeId, string response);
        void OnTransactionResponse(string invokeId, string response);
    }

    /// <summary>The requests a device DTM sends through its parent's channel.</summary>
    public interface IFdtCommunication
    {
        bool ConnectRequest(IFdtCommunicationEvents callback, string invokeId, string protocolId, string fieldbusFrame);
        bool DisconnectRequest(string invokeId, string fieldbusFrame);
        bool TransactionRequest(string invokeId, string fieldbusFrame);
        void Abort(string fieldbusFrame);
        string GetSupportedProtocols();
    }

    public interface IFdtChannel
    {
        string GetChannelPath();
        string GetChannelParameters(string protocolId);
        bool SetChannelParameters(string protocolId, string channelParameters);
    }

    public interface IFdtChannelCollection
    {
        int Count { get; }
        IFdtChannel this[int index] { get; }
    }

    public interface IFdtBulkData
    {
    }

    public interface IFdtFunction
    {
        bool OpenActiveXRequest(string systemTag, string functionCall);
        bool CloseRequest(string systemTag, string invokeId);
    }
}
