/*
 * Builds outgoing command telegrams. CommandRequest lays out a 16-bit command code followed by two
 * reserved bytes. CommandRequestHandler pairs any request object with a Header2 and turns the
 * request into bytes through BufferSerialization.
 */
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal
{
    // ################################################
    // ### G E N E R I C   C O M M A N D   R E Q U E S T
    // ################################################

    [Struct(Pack = 1)]
    public class CommandRequest
    {
        [StructField(Order = 0)]
        public ushort _Command;

        [StructField(Order = 1)]
        public byte Reserved1;
        [StructField(Order = 2)]
        public byte Reserved2;

        public eTeleCmd Command
        {
            get { return (eTeleCmd)_Command; }
            set { _Command = (ushort)value; }
        }

        /// <summary>
        /// Casting to eTeleCmd and back to ushort keeps any 16-bit code, even one the enum does not
        /// name.
        /// </summary>
        public CommandRequest(ushort command) : this((eTeleCmd)command) { }

        public CommandRequest(eTeleCmd command)
        {
            Command = command;
        }
    }

    public class CommandRequestHandler
    {
        public Header2 Header2 { get; private set; }

        public object Request { get; private set; }

        /// <summary>
        /// Falls back to Header2.Default() when the caller supplies no header.
        /// </summary>
        public CommandRequestHandler(object request)
            : this(Header2.Default(), request)
        { }

        public CommandRequestHandler(Header2 header2, object request)
        {
            Header2 = header2;
            Request = request;
        }

        public virtual byte[] Serialize()
        {
            byte[] buffer = BufferSerialization.Serialize(Request);

            return buffer;
        }
    }
}
