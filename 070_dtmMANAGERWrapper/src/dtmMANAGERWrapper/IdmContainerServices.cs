/*
 * Services a DTM asks of its frame: opening and closing user interface requests, locking the data
 * set, getting and releasing DTMs by system tag, protocol checks, user dialogs, frame interfaces,
 * and listing, creating and deleting the children of a channel.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Jigfdt.Fdt100;


public interface IdmContainerServices
{
  bool OpenActiveXRequest(String oFunctionCall);
  bool CloseActiveXRequest(String oInvokeId, bool sendAsynchonously);
  bool CloseActiveXRequest(String oInvokeId);
  bool OpenActiveXDialogRequest(String systemTag, String oFunctionCall);
  bool LockDataSet();
  bool UnlockDataSet();
  IDtm GetDTMForSystemTag(String oSystemTag);
  bool ReleaseDTMForSystemTag(String oSystemTag);
  bool IsProtocolRequired(String oSystemTag, String oProtocolId);
  /// <summary>
  /// GetLinkedDTMs and GetChildren fill the caller's list instead of returning a new one.
  /// </summary>
  void GetLinkedDTMs(String oParentSystemTag, String oChannelPath, List<String> oChildSystemTags);
  String UserDialog(String oUserMessage);
  IFdtContainer GetIFdtContainer();
  IFdtBulkData GetIFdtBulkData();
  void GetChildren(String channelName, List<string> oChildSystemTags);
  void DeleteChild(String channelName, String childSystemTag);
  String CreateChild(String channelName, String deviceType);
    }


} // namespace dtmMANAGERWrapper
