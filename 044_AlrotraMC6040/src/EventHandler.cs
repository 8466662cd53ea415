/*
 * Declares a callback type for events whose handlers receive only the sender.
 */
namespace Alrotra.MC6040
{   
    public delegate void EventReceivedHandler(object sender);

}
