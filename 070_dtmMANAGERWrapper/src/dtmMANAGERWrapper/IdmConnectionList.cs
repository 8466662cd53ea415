/*
 * Connections kept by communication reference: count, existence test, add, find, and a remove that
 * returns a connection. ListConnections fills a list the caller supplies.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public interface IdmConnectionList
{
  int GetCount();
  Boolean Exists(String oCommunicationReference);
  void AddConnection(IdmConnection poConnection);
  IdmConnection RemoveConnection(String oCommunicationReference);
  IdmConnection FindConnection(String oCommunicationReference);
  void ListConnections(List<String> listOfCommunicationReferences);
   }


} // namespace dtmMANAGERWrapper
