/*
 * Request side of communication handling. The connect, disconnect, transaction, scan, cancel,
 * abort and sequence calls each return a UInt32, and all except _Abort report success through a
 * ref bool; AbortAllConnections takes a flag for sending on abort.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;
using Jigfdt.Fdt100;


public interface IdmJobHandlerBase
{
  void AbortAllConnections(bool bSendOnAbort);
  UInt32 _ConnectRequest(IFdtCommunicationEvents callBack, String invokeId, String protocolId, 
                                   String fieldbusFrame, ref bool bResult, Object channelAttachment);
  UInt32 _DisconnectRequest(String invokeId, String fieldbusFrame, ref bool bResult);
  UInt32 _TransactionRequest(String invokeId, String fieldbusFrame, ref bool bResult);
  UInt32 _ScanRequest(String invokeId, ref bool bResult, Object channelAttachment);
  /// <summary>
  /// This overload also passes an explicit scan request string.
  /// </summary>
  UInt32 _ScanRequest(String invokeId, String scanRequest, ref bool bResult, Object channelAttachment);
  UInt32 _CancelAction(String invokeId, ref bool bResult, Object channelAttachment);
  UInt32 _Abort(String fieldbusFrame);
  UInt32 _SequenceBegin(String fieldbusFrame, ref bool bResult);
  UInt32 _SequenceEnd(String fieldbusFrame, ref bool bResult);
  UInt32 _SequenceStart(String fieldbusFrame, ref bool bResult);
    }


} // namespace dtmMANAGERWrapper
