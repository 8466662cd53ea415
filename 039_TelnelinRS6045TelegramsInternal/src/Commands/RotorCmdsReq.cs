/*
 * Formats the rotor file system with a request that carries only its command code and a reply with
 * no payload. Success or failure therefore comes only from the base error handling.
 */
using System;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class FormatRotorFSReq : CommandRequest
    {
        public FormatRotorFSReq()
            : base((UInt16)RS6045Command.LCOM_CMD_FORMAT_ROTOR_FS)
        {
        }
    }

    public class FormatRotorFSRes : ErrorResponseHandler
    {
        public FormatRotorFSRes()
            : base((UInt16)RS6045Command.LCOM_CMD_FORMAT_ROTOR_FS_RES)
        {
        }
    }
}
