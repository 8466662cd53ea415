using Telnelin.Interop;


namespace Alrotra.Telegrams.RS.Base
{
    public class ErrorResponseHandler : CommandResponseHandler
    {
        public CommandErrorResponse CommandErrorResponse { get; private set; }

        public ErrorResponseHandler(ushort expectedCommand)
            : base(expectedCommand)
        {
        }

        /// <summary>
        /// An empty error body yields CommandErrorResponse.Unknown() instead of being deserialized,
        /// so CommandErrorResponse is never null after a failed reply.
        /// </summary>
        public override void DeserializeError(byte[] data, int offset, int length)
        {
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
