/*
 * Adds no members, so Run, CancelAction and GetResult come from HandlerBase.
 */
namespace Alrotra.FDT.DCR40DTM.Handler
{
    public class Connection : HandlerBase
    {
    }
}
