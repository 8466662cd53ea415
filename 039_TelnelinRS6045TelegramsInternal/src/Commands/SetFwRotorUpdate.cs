/*
 * RotorFWUpdateReq sends command 448 with no payload fields, and RotorFWUpdateRes, built for 449,
 * only inherits error handling without reading any data.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands {
    [Struct(Pack = 1)]
    public class RotorFWUpdateReq : Alrotra.Telegrams.RS.Base.CommandRequest {
        public RotorFWUpdateReq()
            : base(448) {
        }
    }

    public class RotorFWUpdateRes : Alrotra.Telegrams.RS.Base.ErrorResponseHandler {
        public RotorFWUpdateRes()
            : base(449) {
        }
    }
}
