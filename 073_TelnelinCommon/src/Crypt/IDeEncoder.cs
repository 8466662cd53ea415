namespace Telnelin.Common.Crypt
{
    /// <summary>
    /// Turns one plain byte into its encoded form; index is the byte's position in the buffer.
    /// </summary>
    public interface IEncoder
    {
        byte Encode(byte value, int index);
    }

    /// <summary>
    /// Reverses IEncoder.Encode for the byte at the same position.
    /// </summary>
    public interface IDecoder
    {
        byte Decode(byte value, int index);
    }

    public interface IDeEncoder : IEncoder, IDecoder
    {
    }
}
