using Telnelin.Services;
using Telnelin.TransactionService;

namespace Telnelin.RS6045.TransactionService
{
  /// <summary>
  /// the destination address determines the device type
  /// </summary>
  public enum eEmbGWAddress : byte
  {
    /// <summary>
    /// unknown destination
    /// </summary>
    Unspecified = 0,

    /// <summary>
    /// Fct-CPU 1
    /// </summary>
    FctCPU1 = 0x01,

    /// <summary>
    /// Fct-CPU 2
    /// </summary>
    FctCPU2 = 0x02,

    /// <summary>
    /// TCP connection service 1
    /// </summary>
    TCP1 = 0x0A,

    /// <summary>
    /// TCP connection 2
    /// </summary>
    TCP2 = 0x0B,

    /// <summary>
    /// TCP connection 3
    /// </summary>
    TCP3 = 0x0C,

    /// <summary>
    /// TCP connection 4
    /// </summary>
    TCP4 = 0x0D,

    /// <summary>
    /// TCP connection 5
    /// </summary>
    TCP5 = 0x0E,

    /// <summary>
    /// Bluetooth service
    /// </summary>
    Bluetooth = 0x1F,

    /// <summary>
    /// EmbGW application
    /// </summary>
    GWApplication = 0xFE,

    /// <summary>
    /// broadcast to all
    /// </summary>
    Broadcast = 0xFF,

    // Names the telegram sets of other generations use for the values above.
    /// <summary>the configuring tool itself: local address 0 until the gateway assigns one</summary>
    HMI = Unspecified, ConfigTool = Unspecified,
    /// <summary>the safety function CPU behind the gateway</summary>
    CPU1 = FctCPU1, Im = FctCPU1, HomeRemote = FctCPU1, RemoteSide = FctCPU1,
    /// <summary>the gateway application (connect, system info, log-in)</summary>
    DestinationGatewayCC601 = GWApplication, RS_GW = GWApplication, eParameter = GWApplication,
  };


  /// <summary>
  /// tele type determines the appropriate protobuf structure
  /// </summary>
  public enum eEmbGWTeleType : byte
  {
    /// <summary>
    /// unknown tele type
    /// </summary>
    Unspecified = 0,

    /// <summary>
    /// request for connection (plugging and authentication)
    /// </summary>
    Connect = 0x01,

    /// <summary>
    /// positive response for connection request
    /// </summary>
    Connected = 0x02,

    /// <summary>
    /// negative response for connection request
    /// </summary>
    NotConnected = 0x03,

    /// <summary>
    /// request for disconnection (deplugging)
    /// </summary>
    Disconnect = 0x04,

    /// <summary>
    /// response for disconnection request
    /// </summary>
    Disconnected = 0x05,

    /// <summary>
    /// request for user level change
    /// </summary>
    UserLevelChange = 0x1F,

    /// <summary>
    /// response with cryptographic data in order to authenticate
    /// </summary>
    Challenge = 0x20,

    /// <summary>
    /// request with encrypted data in order to authenticate
    /// </summary>
    Authenticate = 0x21,

    /// <summary>
    /// positive response for authentication
    /// </summary>
    UserLevelChanged = 0x22,

    /// <summary>
    /// negative response for authentication
    /// </summary>
    UserLevelNotChanged = 0x23,

    /// <summary>
    /// request for system identity information (e.g. serial number)
    /// </summary>
    SystemInfoReq = 0x2B,

    /// <summary>
    /// response for system identity information request
    /// </summary>
    SystemInfoResp = 0x2C,

    /// <summary>
    /// request for user supervision value
    /// </summary>
    CmdData = 0x32,

    /// <summary>
    /// request for comCpu update
    /// </summary>
    ComCpuUpdateData = 0x36,

    /// <summary>
    /// request for fieldbus value
    /// </summary>
    FieldbusData = 0x3C,

    /// <summary>
    /// request for a safe(!) fieldbus valuey
    /// </summary>
    FieldbusSafeData = 0x3D,

    /// <summary>
    /// request for application fieldbus values
    /// </summary>
    FieldbusApplData = 0x3E,

    /// <summary>
    /// request for fieldbus transfer services
    /// </summary>
    FieldbusUpdateData = 0x40,

    /// <summary>
    /// request for udp services
    /// </summary>
    UdpData = 0xC8,

    // Names the telegram sets of other generations use for the values above.
    GWTeleConnect = Connect, gw2prot_req__connect = Connect,
    ConRes = Connected,
    GWTeleConnectReject = NotConnected, gw2prot_res__connect_required = NotConnected, ErrorRes = NotConnected,
    GWTeleDisconnect = Disconnect, gw2prot_req__disconnect = Disconnect,
    GWTeleUserLevelChangeReq = UserLevelChange, gw2prot_req__user_level_change = UserLevelChange, eUlActivReq = UserLevelChange,
    GWTeleUserLevelChangeRes = Challenge, gw2prot_res__authentication_needed = Challenge, eUlRandomRsp = Challenge,
    GWTeleAuthenticateReq = Authenticate, gw2prot_req__setup_user_authentication = Authenticate, eUlResponse = Authenticate,
    eUlSuccessRsp = UserLevelChanged,
    eUlFailureRsp = UserLevelNotChanged,
    GWTeleSystemInfoReq = SystemInfoReq, gw2prot_req__get_system_info = SystemInfoReq,
    /// <summary>RS command telegrams to the function CPU</summary>
    RS6045 = CmdData, RSCommand = CmdData, TransparentReq = CmdData,
  };

  /// <summary>
  /// the TransactionService for RS6045 devices
  /// </summary>
  public interface IRS6045TransactionService : ITransactionService, 
                                               IConnectionState
  {
    /// <summary>
    /// get the protocol serialized (EmbGW)
    /// </summary>
    EmbGW2ProtSerializer EmbGWProtSerializer { get; }

    /// <summary>
    /// Bluetooth or LAN
    /// </summary>
    eConnectedInterface ConnectedInterface { get; }


        /// <summary>
        /// device specific transaction request
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="sendData"></param>
        /// <param name="cbLookup"></param>
        /// <param name="onTransactionCB"></param>
        /// <param name="type"></param>
        /// <param name="remoteAddr"></param>
        void TransactionRequest(
      string invokeId,
      byte[] sendData,
      Lookup cbLookup,
      TransactionCB onTransactionCB,
                                eEmbGWTeleType type,
                                eEmbGWAddress remoteAddr);


        /// <summary>
        /// device specific transaction request with timeout
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="sendData"></param>
        /// <param name="cbLookup"></param>
        /// <param name="onTransactionCB"></param>
        /// <param name="type"></param>
        /// <param name="remoteAddr"></param>
        /// <param name="timeout"></param>
        void TransactionRequest(
      string invokeId,
      byte[] sendData,
      Lookup cbLookup,
      TransactionCB onTransactionCB,
                                eEmbGWTeleType type,
                                eEmbGWAddress remoteAddr,
                                uint timeout);


        /// <summary>
        /// device specific transaction request with timeout and keepalive
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="sendData"></param>
        /// <param name="cbLookup"></param>
        /// <param name="onTransactionCB"></param>
        /// <param name="type"></param>
        /// <param name="remoteAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="keepAlive"></param>
        void TransactionRequest(
      string invokeId,
      byte[] sendData,
      Lookup cbLookup,
      TransactionCB onTransactionCB,
                                eEmbGWTeleType type,
                                eEmbGWAddress remoteAddr,
                                uint timeout,
                                bool keepAlive);

        /// <summary>
        /// device specific transaction request with specialbehavior
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="sendData"></param>
        /// <param name="cbLookup"></param>
        /// <param name="onTransactionCB"></param>
        /// <param name="type"></param>
        /// <param name="remoteAddr"></param>
        /// <param name="specialBehavior"></param>
        void TransactionRequest(
      string invokeId,
      byte[] sendData,
      Lookup cbLookup,
      TransactionCB onTransactionCB,
                                eEmbGWTeleType type,
                                eEmbGWAddress remoteAddr,
                                eSpecialBehavior specialBehavior);


        /// <summary>
        /// device specific transaction request with timeout, keepalive and specialbehavior
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="sendData"></param>
        /// <param name="cbLookup"></param>
        /// <param name="onTransactionCB"></param>
        /// <param name="type"></param>
        /// <param name="remoteAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="keepAlive"></param>
        /// <param name="specialBehavior"></param>
        void TransactionRequest(
      string invokeId,
      byte[] sendData,
      Lookup cbLookup,
      TransactionCB onTransactionCB,
                                eEmbGWTeleType type,
                                eEmbGWAddress remoteAddr,
                                uint timeout,
                                bool keepAlive,
                                eSpecialBehavior specialBehavior);
  }
}
