using System;
using System.Text;
using Telnelin.Common.Utils;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// TeleBase
    /// Telegram core with base properties and functions for RequestTelegram 
    /// and ResponseTelegram
    /// </summary>
    public abstract class TeleBase
    {
        /// <summary>
        /// Every telegram begins with a 2-byte command.
        /// </summary>
        public static readonly UInt16 CmdSize = 2;

        /// <summary>
        /// Gets/sets the cmd.
        /// </summary>
        /// <value>
        /// The cmd.
        /// </value>
        public UInt16 Cmd { get; protected set; }


        protected TeleBase()
            : this(0)
        {

        }

        protected TeleBase(ushort cmd)
        {
            Cmd = cmd;
        }

        /// <summary>
        /// Serialize the Command
        /// </summary>
        /// <returns></returns>
        public byte[] SerializeCommand()
        {
            // BitConverter uses the machine's byte order, which is little-endian on usual .NET
            // platforms. Example: 0x1234 is written as 34 12.
            return BitConverter.GetBytes(Cmd);
        }

        /// <summary>
        /// Deserialize the command
        /// </summary>
        /// <param name="data"></param>
        public void DeserializeCommand(byte[] data)
        {
            // The caller must supply at least 2 bytes, or BitConverter throws.
            Cmd = BitConverter.ToUInt16(data, 0);
        }
    }
}
