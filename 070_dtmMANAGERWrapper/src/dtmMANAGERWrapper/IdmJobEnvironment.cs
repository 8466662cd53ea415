/*
 * What a job can reach from its owner: the connection list, the DTM status, the tag, a send queue
 * that takes native job pointers, and aborting a connection by its reference.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmJobEnvironment
{
  IdmConnectionList GetConnectionList();
  IdmDTMStatus GetDTMStatus();
  unsafe void AddToSendQueue(CdmCommonJobBase* pJob);
  String GetTag();
  void AbortDeviceConnection(String communicationRef);
    }


} // namespace dtmMANAGERWrapper
