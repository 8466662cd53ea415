/*
 * Reference-counted connection identified by its communication reference string. It has string
 * attributes set and read by name, and a call that takes and returns a native events pointer.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmConnection : IdmReferenceCounted , IdmOptimizable
{
  unsafe CommunicationEventsPtr* GetCallback(CommunicationEventsPtr* p0);
  System.String GetCommunicationReference();
  void SetAttribute(System.String oAttribute, System.String oValue);
  System.String GetAttribute(System.String oAttribute);
   }


} // namespace dtmMANAGERWrapper
