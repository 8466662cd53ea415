using System;
using System.Text;
using Telnelin.Common.Utils;
using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Command Error Response
    /// This Class define the body telegram when the header has fail response (CommandResponse-State=0x01)
    /// 
    /// CommandErrorResponse
    /// Offset | 0                 | 1                    | 2                  | 3
    /// ------- ------------------- -------------------- -------------------- ------------------
    /// 0       | ErrorIdDesc - DataType (0x0004) | ErrorIdDesc - ExtensionSize (0x0000)
    /// 4       | ErrorID 
    /// 8       | ErrorDescDesc - DataType (0x0100 | ErrorDescDesc - ExtensionSize (MaximumSize of Byte array + 0x0004)
    /// 12      | ErrorDesc (null terminated string bytes)
    /// ...     | DataDesc - DataType (0xTTTT == TT Describe the data) | DataDesc - ExtensionSize (0xllll == optional command data description, 0x0000 if no optional data)
    /// ...     | Data
    /// ------- ------------------- -------------------- -------------------- ------------------
    /// 
    /// </summary>
    [StructAttribute(Pack = 1)]
    public class CommandErrorResponse
    {
        /// <summary>
        /// Field order is the wire layout of the error body: description, error id, description,
        /// then the text bytes.
        /// </summary>
        [StructField(Order = 0)] public DataDescription ErrorIdDesc;   // Data Info: UInt32
        [StructField(Order = 1)] public uint ErrorID;
        [StructField(Order = 2)] public DataDescription ErrorDesc;     // Data Info: Null terminated string, UInt MaximumSize of Byte array + 0x0004
        /// <summary>
        /// The text array takes the rest of the body, up to 1024 bytes. Bytes after the terminating
        /// zero hold optional data that ErrorData returns.
        /// </summary>
        [StructField(Order = 3), StructArray(ArrayType.Var, 1024)] public byte[] _Error;

        /// <summary>
        /// Create an unknown error response
        /// </summary>
        public static CommandErrorResponse Unknown()
        {
            // Used when a failed reply has no body. uint.MaxValue marks the id as unknown.
            return new CommandErrorResponse
                {
                    Error = "Unknown",
                    ErrorID = uint.MaxValue
                };
        }

        /// <summary>
        /// Get/Set the Error Description
        /// </summary>
        public string Error
        {
            get
            {
                return Telnelin.Common.Utils.ZeroTerminatedCharArrayTool.ZeroTerminatedToString(_Error);
            }
            set
            {
                // ASCII encoding turns any non-ASCII character into '?'. No terminating zero is
                // appended, so ErrorData of a value set here returns null.
                _Error = UTF8Encoding.ASCII.GetBytes(value);
            }
        }

        /// <summary>
        /// Get the error Data
        /// </summary>
        public Byte[] ErrorData 
        {
            get { return BehindZeroTerminatedToData(_Error); }
        }

        /// <summary>
        /// Returns the bytes after the first zero, or null when there is no zero or it is the last
        /// byte. Example: { 'A', 0, 7, 8 } gives { 7, 8 }.
        /// </summary>
        private static Byte[] BehindZeroTerminatedToData(Byte[] data) 
        {
            int indexZero = Array.IndexOf(data, (byte)0x00);

            //kein zero gefunden oder zero ist am ende
            if ((indexZero < 0) || (indexZero + 1 >= data.Length))
                return null;

            var result = new byte[data.Length - indexZero - 1];
            Array.Copy(data, indexZero + 1, result, 0, data.Length - indexZero - 1);
            return result;
        }
    }
}
