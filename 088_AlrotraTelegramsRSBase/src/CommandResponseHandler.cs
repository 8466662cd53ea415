using Telnelin.Interop;
using System;


namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Base parser for CommandResponse telegrams; subclasses override the two hooks to read the
    /// body.
    /// </summary>
    public class CommandResponseHandler
    {
        public ushort ExpectedCommand { get; private set; }
        public CommandResponse CommandResponse { get; private set; }

        public CommandResponseHandler(ushort expectedCommand)
        {
            ExpectedCommand = expectedCommand;
        }

        public void Deserialize(byte[] data)
        {
            // The 4-byte minimum is the size of CommandResponse: a 2-byte command and a 2-byte
            // status.
            if (data.Length < 4)
            {
                throw new Exception(string.Format("Too few bytes received (expected: {0}, received: {1}).", 4, data.Length));
            }

            CommandResponse = BufferSerialization.Deserialize(data, 0, 4, typeof(CommandResponse)) as CommandResponse;

            // The command is checked before the status, so a mismatched reply throws even when its
            // status is Ok.
            if (CommandResponse.Command != ExpectedCommand)
            {
                throw new Exception(string.Format("Unexpected response command (expected: {0}, received: {1}).", ExpectedCommand, CommandResponse.Command));
            }

            // Only Ok counts as success; every other status value goes to the error hook. The body
            // hooks may receive a length of 0.
            if (CommandResponse.Status == CommandResponse.StatusDef.Ok)
            {
                DeserialzeData(data, 4, data.Length - 4);
            }
            else
            {
                DeserializeError(data, 4, data.Length - 4);
            }
        }



        public virtual void DeserialzeData(byte[] data, int offset, int length)
        {
        }
        public virtual void DeserializeError(byte[] data, int offset, int length)
        {
        }
    }
}
