/*
 * Gives each production and diagnosis request a 16-bit code and gives its response the next code.
 * The receiver requests take their codes from the shared eTeleCmdCommon enum. The rest sit at even
 * offsets from PlaceholderBase, so every request and response pair fills two adjacent codes
 * without overlapping the next pair.
 */
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Internal (production and diagnosis) command codes of the RS6045; each response is its
    /// request plus one. Codes that no source names are placeholders from PlaceholderBase on.
    /// </summary>
    public enum RS6045Command : ushort
    {
        GET_CONTROLER_IRQ_RELAY = 504,  // 036's test list: 504 IGetDiagMeasController
        /// <summary>
        /// With the request at 504, the response is 505.
        /// </summary>
        GET_CONTROLER_IRQ_RELAY_RES = GET_CONTROLER_IRQ_RELAY + 1,
        GET_RECEIVER_ABS_LIMITS = eTeleCmdCommon.DiagDataAbsReceiverLimitsReq,
        /// <summary>
        /// Only the request codes come from eTeleCmdCommon; each response code is computed here as
        /// request plus one.
        /// </summary>
        GET_RECEIVER_ABS_LIMITS_RES = GET_RECEIVER_ABS_LIMITS + 1,
        GET_RECEIVER_CALIB_DATA = eTeleCmdCommon.DiagDataReceiverCalibReq,
        GET_RECEIVER_CALIB_DATA_RES = GET_RECEIVER_CALIB_DATA + 1,
        GET_RECEIVER_REL_LIMITS = eTeleCmdCommon.DiagDataRelReceiverLimitsReq,
        GET_RECEIVER_REL_LIMITS_RES = GET_RECEIVER_REL_LIMITS + 1,

        // No source names the codes below: placeholders, one even/odd pair each.
        PlaceholderBase = 0xFE00,
        /// <summary>
        /// Example: GET_LASER_ACT_VOLT is 0xFE00 and its response is 0xFE01, so the next request
        /// must start at 0xFE02; offsets stay even and step by two.
        /// </summary>
        GET_LASER_ACT_VOLT = PlaceholderBase + 0x00,
        GET_LASER_ACT_VOLT_RES = GET_LASER_ACT_VOLT + 1,
        GET_MEAS_VALUE_TD_RELAY_FLOAT = PlaceholderBase + 0x02,
        GET_MEAS_VALUE_TD_RELAY_FLOAT_RES = GET_MEAS_VALUE_TD_RELAY_FLOAT + 1,
        GET_REFERENCE_TD_RELAY = PlaceholderBase + 0x04,
        GET_REFERENCE_TD_RELAY_RES = GET_REFERENCE_TD_RELAY + 1,
        GET_REFERENCE_TD_RELAY_VALIDATION = PlaceholderBase + 0x06,
        GET_REFERENCE_TD_RELAY_VALIDATION_RES = GET_REFERENCE_TD_RELAY_VALIDATION + 1,
        LCOM_CMD_ACTIVATE_MEAS_HW = PlaceholderBase + 0x08,
        LCOM_CMD_ACTIVATE_MEAS_HW_RES = LCOM_CMD_ACTIVATE_MEAS_HW + 1,
        LCOM_CMD_CALCULATE_ANGLE_ADJ = PlaceholderBase + 0x0A,
        LCOM_CMD_CALCULATE_ANGLE_ADJ_RES = LCOM_CMD_CALCULATE_ANGLE_ADJ + 1,
        LCOM_CMD_CALC_TDC_ADJ = PlaceholderBase + 0x0C,
        LCOM_CMD_CALC_TDC_ADJ_RES = LCOM_CMD_CALC_TDC_ADJ + 1,
        LCOM_CMD_FORMAT_ROTOR_FS = PlaceholderBase + 0x0E,
        LCOM_CMD_FORMAT_ROTOR_FS_RES = LCOM_CMD_FORMAT_ROTOR_FS + 1,
        LCOM_CMD_GET_CPU_ASSEMLY_NO = PlaceholderBase + 0x10,
        LCOM_CMD_GET_CPU_ASSEMLY_NO_RES = LCOM_CMD_GET_CPU_ASSEMLY_NO + 1,
        LCOM_CMD_SET_CPU_ASSEMLY_NO = PlaceholderBase + 0x12,
        LCOM_CMD_SET_CPU_ASSEMLY_NO_RES = LCOM_CMD_SET_CPU_ASSEMLY_NO + 1,
        LCOM_CMD_GET_FACTORY_DATA = PlaceholderBase + 0x14,
        LCOM_CMD_GET_FACTORY_DATA_RES = LCOM_CMD_GET_FACTORY_DATA + 1,
        LCOM_CMD_GET_LASER_FLASH_NOM_VOLT = PlaceholderBase + 0x16,
        LCOM_CMD_GET_LASER_FLASH_NOM_VOLT_RES = LCOM_CMD_GET_LASER_FLASH_NOM_VOLT + 1,
        LCOM_CMD_SET_LASER_FLASH_NOM_VOLT = PlaceholderBase + 0x18,
        LCOM_CMD_SET_LASER_FLASH_NOM_VOLT_RES = LCOM_CMD_SET_LASER_FLASH_NOM_VOLT + 1,
        LCOM_CMD_GET_PRODUCTION_DTO = PlaceholderBase + 0x1A,
        LCOM_CMD_GET_PRODUCTION_DTO_RES = LCOM_CMD_GET_PRODUCTION_DTO + 1,
        LCOM_CMD_SET_PRODUCTION_DTO = PlaceholderBase + 0x1C,
        /// <summary>
        /// The last pair ends at 0xFE1D, so a new pair would begin at PlaceholderBase + 0x1E.
        /// </summary>
        LCOM_CMD_SET_PRODUCTION_DTO_RES = LCOM_CMD_SET_PRODUCTION_DTO + 1,
    }
}
