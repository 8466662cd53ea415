/*
 * Kinds of data; NumDataTypes ends the list and equals three.
 */
namespace Wrapper.CodeUtil2.Def
{
    public enum DataType
    {
        Packet,
        NonPacket,
        Message,
        NumDataTypes,
    };
}
