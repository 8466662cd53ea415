/*
 * Reference-counted job with Execute and Complete steps. When a connection closes,
 * OnNotifyConnectionClosed writes through the bool pointer whether the job can be removed.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmJob : IdmReferenceCounted 
{
  void Execute();
  void Complete();
  unsafe void OnNotifyConnectionClosed(String oCommunicationReference, bool* bCanRemove);
    }


} // namespace dtmMANAGERWrapper
