using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Command Request
    /// This Class create the request command (include the header1)
    /// </summary>
    [StructAttribute(Pack = 1)]
    public class CommandRequest
    {
        /// <summary>
        /// Field order and Pack = 1 give a 4-byte block: the 2-byte command followed by two
        /// reserved bytes.
        /// </summary>
        [StructField(Order = 0)] public ushort _Command = 0x00;
        [StructField(Order = 1)] public byte Reserved1 = 0x00;
        [StructField(Order = 2)] public byte Reserved2 = 0x00;



        /// <summary>
        /// Get/Set Command
        /// </summary>
        public ushort Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

 
        /// <summary>
        /// The reserved bytes stay zero unless a caller sets them.
        /// </summary>
        public CommandRequest(ushort command)
        {
            Command = command;
        }
    }
}
