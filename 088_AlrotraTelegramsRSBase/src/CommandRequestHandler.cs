using Telnelin.Interop;

namespace Alrotra.Telegrams.RS.Base
{
    public class CommandRequestHandler
    {

        /// <summary>
        /// Get/Set Header
        /// </summary>
        public Header2 Header2 { get; private set; } 

        /// <summary>
        /// Get/Set Request
        /// </summary>
        public object Request { get; private set; }

        /// <summary>
        /// Uses Header2.Default(), so the destination, source and telegram type come from that
        /// factory.
        /// </summary>
        public CommandRequestHandler(object request)
            : this(Header2.Default(), request)
        {
        }

        public CommandRequestHandler(Header2 header2, object request)
        {
            Header2 = header2;
            Request = request;
        }

        /// <summary>
        /// Only Request is serialized; Header2 is held but never written into the returned bytes.
        /// </summary>
        public virtual byte[] Serialize()
        {
            return BufferSerialization.Serialize(Request);
        }
    }
}
