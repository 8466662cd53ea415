using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Command Response
    /// This Class define the header that must be following in all telegrams described as CommandResponse using the GenericHandler.
    /// The body comes with the Response-type
    /// 
    /// CommandResponse
    /// Offset | 0                 | 1                  | 2 | 3
    /// ------- ----------------- -------------------- ------------------
    /// 0	   |    Command	       | State(0x0000/0x0001)
    ///        |                   | (success/fail)
    /// ------- ----------------- -------------------- ------------------
    /// 
    /// </summary>
    [StructAttribute(Pack = 1)]
    public class CommandResponse
    {
        /// <summary>
        /// Field order is the wire layout: bytes 0-1 hold the command and bytes 2-3 the status.
        /// </summary>
        [StructField(Order = 0)] public ushort _Command = 0x00;
        [StructField(Order = 1)] public ushort _Status;

        /// <summary>
        /// Get/Set Command
        /// </summary>
        public ushort Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        /// <summary>
        /// Get/Set Status
        /// </summary>
        public StatusDef Status
        {
            // The cast does not check the value, so any status other than 0 or 1 is still returned
            // as an unnamed StatusDef.
            get { return (StatusDef)_Status; }
            set { _Status = (ushort)value; }
        }

        /// <summary>
        /// Constructor of CommandResponse
        /// </summary>

        public CommandResponse()
        {
        }

        /// <summary>
        /// Status type
        /// </summary>
        public enum StatusDef : ushort
        {
            /// <summary>
            /// Request success
            /// </summary>
            Ok = 0,
            /// <summary>
            /// Request fail
            /// </summary>
            RequestFaild = 1
        }
    }
}
