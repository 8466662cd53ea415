/*
 * Signals a DTM sends back to its frame. They cover parameter, function and online state changes,
 * results of invocations matched by invoke id, progress, errors, audit trail transactions and
 * events, and single device data responses.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmDTMNotification
{
  void SignalParameterChanged();
  /// <summary>
  /// SignalSaveRequest and SignalAuditTrailTransaction return a bool; every other signal returns
  /// nothing.
  /// </summary>
  bool SignalSaveRequest();
  void SignalFunctionChanged();
  void SignalFunctionFinished(String oInvokeId, bool bResult);
  void SignalApplicationClosed(String oInvokeId);
  void SignalPreparedToRelease();
  void SignalScanResponse(String oInvokeId, String oResult);
  void SignalError(String oMessage);
  void SignalOnlineStateChanged(bool bOnlineState);
  void SignalPreparedToReleaseCommunication();
  void SignalProgress(String oTitle, Int16 nPercent, bool bIsVisible);
  void SignalUploadFinished(String oInvokeId, bool bSuccess);
  void SignalDownloadFinished(String oInvokeId, bool bSuccess);
  void SignalPrint(Int32 nFunctionId, bool bVerify);
  bool SignalAuditTrailTransaction(bool bStart);
  void SignalAuditTrailEvent(String oEventXml);
  void SignalSingleDeviceDataItemListResponse(String invokeId, String responseFrame);
  void SignalSingleDeviceDataWriteResponse(String invokeId, String responseFrame);
  void SignalSingleDeviceDataReadResponse(String invokeId, String responseFrame);
  }


} // namespace dtmMANAGERWrapper
