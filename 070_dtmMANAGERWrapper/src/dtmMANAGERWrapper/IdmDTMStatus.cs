/*
 * State and status contract for a DTM: state machine state, data set state, communicating and busy
 * flags, tag and label text, FDT version and current language.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmDTMStatus
{
  /// <summary>
  /// Only the three-argument SetState carries a communication error. CdmDTMBase maps the shorter
  /// forms onto it with bForce false and an empty string.
  /// </summary>
  void SetState(CdmDTMStateMachine.DTMState eNewState, bool bForce, String oCommunicationError);
  void SetState(CdmDTMStateMachine.DTMState eNewState, bool bForce);
  void SetState(CdmDTMStateMachine.DTMState eNewState);
  void SetDataSetState(dmLibConst.DataSetState eNewState);
  void SetIsCommunicating(dmLibConst.CommunicatingStatus eCommunicatingStatus);
  void SetIsCommunicating(bool bIsCommunicating);
  CdmDTMStateMachine.DTMState GetState();
  dmLibConst.DataSetState GetDataSetState();
  void VerifyCondition(CFdtVersionExtenderBase.DTMOutgoingCondition eCondition);
  void VerifyCondition(CdmDTMStateMachine.DTMCondition eCondition);
  bool IsBusy();
  void SetBusy(bool bBusy);
  String GetTag();
  String GetSystemTag();
  String GetVersionInfo();
  /// <summary>
  /// Overloaded by argument: without one it reads the permission, and with a bool it sets it.
  /// </summary>
  bool CanOpenPrivateDialog();
  void CanOpenPrivateDialog(bool bAllowed);
  dmLibConst.FdtVersion GetFdtVersion();
  String GetSystemGuiLabel();
  void SetSystemGuiLabel(String oSystemGuiLabel);
  void SetIsModifiedInDevice(bool bIsModifiedInDevice);
  bool GetIsModifiedInDevice();
  String GetCurrentLanguageID();
    }


} // namespace dtmMANAGERWrapper
