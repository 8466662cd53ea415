/*
 * Internal set of primitives the DTM base calls on its managed side. CdmDTMBase implements most of
 * them, leaving the essential ones abstract and giving defaults to the rest. They cover language
 * and device type selection, initialization, setting up and releasing communication, function
 * calls, parameter documents, documentation, item access and private data streams.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


internal interface IdmDTMBaseCallback
{
  //- CfdtDTMBase primitives
	#region CfdtDTMBase primitives
  void Callback_SetLanguage(String oDecimalLanguageId);
  bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType);
  String Callback_GetVersionInfo();
  /// <summary>
  /// Two overloads share this name: one fills an information document, and the other returns a
  /// string.
  /// </summary>
  void Callback_GetDTMInformation(CdmDTMInformationDocument oInformation);
	#region Custom Code
  String Callback_GetDTMInformation();
	#endregion
  Guid Callback_GetClassId();
  void Callback_InitializeLogging();
  void Callback_Initialize(CdmDeviceType oDeviceType);
  String Callback_GetTag();
  bool Callback_PrepareCommunication();
  /// <summary>
  /// The ref flag lets the implementation report that the step runs asynchronously.
  /// Callback_InvokeFunction uses the same pattern.
  /// </summary>
  bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous);
  bool Callback_ReleaseCommunication();
  bool Callback_PrepareToRelease();
  bool Callback_PrepareToDelete();
  bool Callback_InvokeFunction(Int32 lFunctionId, String oInvokeId, String oParameters, ref bool bExecuteAsynchronous);
  void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument);
  bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument);
  unsafe void Callback_GetDocumentation(Int32 lFunctionId, OperationPhase eOperationPhase, CDocumentation* oDocumentation);
  void Callback_LibraryNotification(CdmLibraryNotificationCode.LibraryNotificationCode eNotificationCode);
  unsafe void Callback_AdjustFunctions(NullableHandle* oPtrFunctions, OperationPhase eOperationPhase);
  void Callback_GetItem(String oItemName, ref Object oItemValue);
  bool Callback_SetItem(String oItemName, Object oItemValue);
  void Callback_OnChildParameterChanged(String oSystemTag);
  unsafe bool Callback_ImportPrivateData(IStream* pStream);
  unsafe bool Callback_ExportPrivateData(IStream* pStream);
  // CfdtDTMBase primitives - specific for using fdt and .NET together
  String Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, String oProtocolId);
	#endregion

}


} // namespace dtmMANAGERWrapper
