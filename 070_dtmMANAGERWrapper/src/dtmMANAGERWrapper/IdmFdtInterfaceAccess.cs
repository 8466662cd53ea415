/*
 * Access to native interface pointers for communication, the container, event sinks, scan events
 * and audit trail events. Each method takes and returns a pointer of the same type.
 */
namespace dtmMANAGERWrapper
{
using System.Runtime.CompilerServices;


public interface IdmFdtInterfaceAccess
{
  unsafe CommunicationPtr* GetCommunicationPointer(CommunicationPtr* p0);
  unsafe ContainerPtr* GetContainer(ContainerPtr* p0);
  unsafe EventSinkPtr* GetEventInterface(EventSinkPtr* p0);
  unsafe EventSink2Ptr* GetEventInterface2(EventSink2Ptr* p0);
  unsafe ScanEventSinkPtr* GetScanEventInterface(ScanEventSinkPtr* p0);
  unsafe AuditTrailEventSinkPtr* GetAuditTrailEventsInterface(AuditTrailEventSinkPtr* p0);
    }


} // namespace dtmMANAGERWrapper
