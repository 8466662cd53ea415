using System;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.DevicePool;

namespace Telnelin.RS6045.DeviceIdentityService
{
    /// <summary>
    /// Where a new device type identification comes from. USER, AUTOCONF and DEVICE ask before a
    /// defined type is replaced; a type read from a configuration file is taken as it is.
    /// </summary>
    public enum eTypeOrigin
    {
        USER,
        AUTOCONF,
        DEVICE,
        TYPE_IDENT_IN_CONFIG_FILE,

        // Names other callers use for the values above.
        MANUAL = USER,
        fromUi = USER,
        Noticed = DEVICE,
        RealDevice = DEVICE,
        Specified = TYPE_IDENT_IN_CONFIG_FILE,
    }

    /// <summary>
    /// One snapshot of a device's identity with the texts the device catalogue adds to it.
    /// </summary>
    public interface IDeviceIdentityData<T>
    {
        bool IsOnline { get; set; }
        T IdentParams { get; set; }
        string Designation { get; set; }
        string FunctionPackage { get; set; }
        string Range { get; set; }
        string FieldPairs { get; set; }
        string InputOutputSpec { get; set; }
    }

    /// <summary>
    /// Older, non-generic form, on the RS6045 telegrams' CIdentParams.
    /// </summary>
    public interface IDeviceIdentityData : IDeviceIdentityData<Telnelin.RS6045.Telegrams.CIdentParams>
    {
    }

    /// <summary>
    /// Identity of the connected device (read on connect, offline from the configuration) and the
    /// checksums noticed at the last upload.
    /// </summary>
    public interface IDeviceIdentityService<T>
    {
        event Action<IDeviceIdentityData<T>> UploadOnConnectRequest;
        event Action DtmTypeIdentChanged;

        IDeviceIdentityData<T> DeviceIdentData { get; }

        string NoticedDeviceChecksumConfig { get; set; }
        string NoticedDeviceChecksumMisc { get; set; }
        string NoticedDeviceChecksumComm { get; set; }
        string NoticedDeviceChecksumPnComm { get; set; }
        string NoticedDeviceChecksumPnIm { get; set; }

        void UpdateDeviceIdentity();
    }

    /// <summary>
    /// Older, non-generic form, on the RS6045 telegrams' CIdentParams.
    /// </summary>
    public interface IDeviceIdentityService
    {
        event Action<IDeviceIdentityData> UploadOnConnectRequest;

        IDeviceIdentityData DeviceIdentData { get; }

        string NoticedDeviceChecksumConfig { get; set; }
        string NoticedDeviceChecksumMisc { get; set; }
        string NoticedDeviceChecksumComm { get; set; }
        string NoticedDeviceChecksumPnComm { get; set; }
        string NoticedDeviceChecksumPnIm { get; set; }

        void UpdateDeviceIdentity();
    }

    /// <summary>
    /// The DTM's device type identification and its changes.
    /// </summary>
    public interface ITypeIdentService
    {
        event Action DtmTypeIdentChanged;
        event Action<TypeIdentification, IManagedDevice2, bool> TypeIdentificationChanged;

        string TypeIdentificationXml { get; set; }
        TypeIdentification DtmTypeIdent { get; }

        bool SetTypeIdentification(TypeIdentification newTypeIdent, eTypeOrigin origin);
        bool VerifyNewTypeIdent(TypeIdentification newTypeIdent, eTypeOrigin origin);
    }
}
