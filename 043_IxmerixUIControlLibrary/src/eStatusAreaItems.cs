namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Items of the status area; StatusArea names each item after its value. The first nine are
    /// the items StatusArea creates, the rest are the names the DTMs look up or add.
    /// </summary>
    public enum eStatusAreaItems
    {
        ConnectionState,
        CommunicationState,
        DataSource,
        InstanceDataSet,
        SumParamState,
        DirectMode,
        User,
        UserLevel,
        Message,
        Local_Connection,
        Local_Communication,
        IONetworkCommunication,
        DeviceConnection,
        ConnectionStatus,
        Connection,
        AuthenticationStatus,
        UserPermission,
        SumParam,
        SUMParamStatus,
        ProtocolState,
        ParameterState,
        ErrorTrace,
        Communication,
        CommState,
        CommunicationStatus,
        Communicating,
        UserName,
        UploadBackupStatus,
        Update,
        Unknown,
        SensorState,
        PrimaryMaster,
        Master,
        Offline,
        LogTransaction,
        Lock,
        IOLSoftwareFlow,
        ExternalInformation,
        EmptyStatusItem,
        DeviceName,
        DeviceMode,
    }
}
