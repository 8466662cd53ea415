/*
 * Callbacks for one channel named by oChannelId: reading and writing its parameters per protocol,
 * validating and reporting a child DTM added or removed as bAddOrRemove says, and passing the
 * children's addresses.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmChannelCallbackBase
{
  //Callback methods for channel plug-in interface.
	#region Callback methods
  String Callback_GetChannelParameters(String oChannelId, String oProtocolId);
  bool Callback_SetChannelParameters(String oChannelId, String oProtocolId, String oChannelParameters);
  void Callback_TopologyChanged(String oChannelId, CdmDTMProxy oChildDTM, bool bAddOrRemove);
  bool Callback_ValidateChild(String oChannelId, CdmDTMProxy oChildDTM, bool bAddOrRemove);
  void Callback_SetChildrenAddresses(String oChannelId, CdmDTMDeviceList oDtmDeviceList);
  	#endregion


  }


} // namespace dtmMANAGERWrapper
