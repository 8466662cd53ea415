/*
 * Pairs 16-bit command codes with response codes, each response being its command plus one:
 * CMD_GET_INPUT 0x027E is answered by RSP_GET_INPUT 0x027F.
 */
namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Internal command codes; each name carries its code.
    /// </summary>
    public enum Commands : ushort
    {
        CMD_GET_INPUT_0x027E = 0x027E,
        CMD_GET_OPERATION_MODE_0x0192 = 0x0192,
        CMD_GET_RECVR_ACT_TRG_VOLT_0x01BA = 0x01BA,
        CMD_GET_WALK_ERROR_TABLE_0x01F6 = 0x01F6,
        /// <summary>
        /// The set and get operation-mode codes 0x0190 and 0x0192 are two apart, so their responses
        /// 0x0191 and 0x0193 stay distinct.
        /// </summary>
        CMD_SET_OPERATION_MODE_0x0190 = 0x0190,
        CMD_SET_OUTPUTS_0x027C = 0x027C,
        RSP_GET_INPUT_0x027F = 0x027F,
        RSP_GET_OPERATION_MODE_0x0193 = 0x0193,
        RSP_GET_RECVR_ACT_TRG_VOLT_0x01BB = 0x01BB,
        RSP_GET_WALK_ERROR_TABLE_0x01F7 = 0x01F7,
        RSP_SET_OPERATION_MODE_0x0191 = 0x0191,
        RSP_SET_OUTPUTS_0x027D = 0x027D,
    }
}
