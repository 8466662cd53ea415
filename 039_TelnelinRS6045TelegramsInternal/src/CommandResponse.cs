/*
 * Parses incoming responses, each of which starts with a command code and a status word.
 * Deserialize reads those 4 bytes and checks the command against the one expected. It then passes
 * the remaining bytes to DeserialzeData on Ok or to DeserializeError on any other status.
 * Subclasses override these hooks to decode the payload, and the base versions ignore it.
 */
using System;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal
{
    [Struct(Pack = 1)]
    public class CommandResponse
    {
        public enum StatusDef : ushort
        {
            Ok = 0,
            RequestFaild
        }

        [StructField(Order = 0)]
        public UInt16 _Command;

        [StructField(Order = 1)]
        public UInt16 _Status;

        public eTeleCmd Command
        {
            get { return (eTeleCmd)_Command; }
            set { _Command = (ushort)value; }
        }

        public StatusDef Status
        {
            get { return (StatusDef)_Status; }
            set { _Status = (ushort)value; }
        }
    }

    public class CommandResponseHandler
    {
        public eTeleCmd ExpectedCommand { get; private set; }

        public CommandResponse CommandResponse { get; private set; }

        public CommandResponseHandler(ushort expectedCommand) : this((eTeleCmd)expectedCommand) { }

        public CommandResponseHandler(eTeleCmd expectedCommand)
        {
            ExpectedCommand = expectedCommand;
        }

        public void Deserialize(byte[] data)
        {
            // Four bytes match the two UInt16 fields of CommandResponse, and a shorter buffer
            // throws before anything is deserialized.
            const int expectedLength = 4;

            if (data.Length < expectedLength)
            {
                throw new Exception(string.Format("Too few bytes received (expected: {0}, received: {1}).", expectedLength, data.Length));
            }

            CommandResponse = BufferSerialization.Deserialize(data, 0, expectedLength, typeof(CommandResponse)) as CommandResponse;

            // The command is checked before the status, so a reply to another command throws even
            // when it carries an error.
            if (CommandResponse.Command != ExpectedCommand)
            {
                throw new Exception(string.Format("Unexpected response command (expected: {0}, received: {1}).", ExpectedCommand, CommandResponse.Command));
            }

            // Every status other than Ok, including values StatusDef does not name, goes to the
            // error hook. Example: ten bytes with status 0 call DeserialzeData(data, 4, 6).
            if (CommandResponse.Status == CommandResponse.StatusDef.Ok)
            {
                DeserialzeData(data, expectedLength, data.Length - expectedLength);
            }
            else
            {
                DeserializeError(data, expectedLength, data.Length - expectedLength);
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
