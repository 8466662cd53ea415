/*
 * Decodes the error details that follow a response's command and status words when the status is
 * not Ok. ErrorResponseHandler overrides the error hook of CommandResponseHandler and deserializes
 * the remaining bytes into CommandErrorResponse, or builds a placeholder when no bytes remain.
 * CommandErrorResponse holds an error id and an error byte field whose text ends at the first zero
 * byte. Any bytes after that zero are exposed separately as ErrorData.
 */
using System;
using System.Text;
using Telnelin.Common.Utils;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal
{
    [Struct(Pack = 1)]
    public class CommandErrorResponse
    {
        [StructField(Order = 0)]
        public DataDescription ErrorIdDesc;

        [StructField(Order = 1)]
        public UInt32 ErrorID;

        [StructField(Order = 2)]
        public DataDescription ErrorDesc;

        [StructField(Order = 3)]
        [StructArray(ArrayType.AutoSize, 1024L)]
        public byte[] _Error;

        public static CommandErrorResponse Unknown()
        {
            // ErrorID MaxValue marks the placeholder, and the text goes through the Error setter,
            // so _Error holds the seven ASCII bytes with no zero and ErrorData returns null.
            return new CommandErrorResponse() { Error = "Unknown", ErrorID = UInt32.MaxValue, };
        }

        public string Error
        {
            get { return ZeroTerminatedCharArrayTool.ZeroTerminatedToString(_Error); }
            // No terminating zero is appended, so after a set, ErrorData sees no separator.
            set { _Error = Encoding.ASCII.GetBytes(value); }
        }
        public byte[] ErrorData
        {
            get { return BehindZeroTerminatedToData(_Error); }
        }

        private static byte[] BehindZeroTerminatedToData(byte[] data)
        {
            int posZeroTerminated = Array.IndexOf<byte>(data, 0);

            // Example: {0x41,0,7,8} has its zero at index 1 and yields {7,8}. A missing zero, or a
            // zero in the last byte, yields null rather than an empty array.
            if ((posZeroTerminated < 0) || (posZeroTerminated + 1 >= data.Length))
            {
                return null;
            }

            var result = new byte[data.Length - posZeroTerminated - 1];

            Array.Copy(data, posZeroTerminated + 1, result, 0, data.Length - posZeroTerminated - 1);

            return result;
        }
    }

    public class ErrorResponseHandler : CommandResponseHandler
    {
        public CommandErrorResponse CommandErrorResponse { get; private set; }

        public ErrorResponseHandler(ushort expectedCommand) : this((eTeleCmd)expectedCommand) { }

        public ErrorResponseHandler(eTeleCmd expectedCommand) : base(expectedCommand)
        {
        }

        public override void DeserializeError(byte[] data, int offset, int length)
        {
            // Length counts only the bytes after the 4-byte response header, so zero means the
            // error status arrived without details.
            if (length > 0)
            {
                CommandErrorResponse = BufferSerialization.Deserialize(data, offset, length, typeof(CommandErrorResponse)) as CommandErrorResponse;
            }
            else
            {
                CommandErrorResponse = CommandErrorResponse.Unknown();
            }
        }
    }
}
