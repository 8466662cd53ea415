/*
 * Executes under an invoke id and is given the notification interface to signal through.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmFunctionCommand
{
  void Execute(String oInvokeId, IdmDTMNotification poNotification);
    }


} // namespace dtmMANAGERWrapper
