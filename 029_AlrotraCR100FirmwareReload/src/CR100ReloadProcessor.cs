/*
 * Loads a Motorola S-record file and writes it into a CR100 device over a serial port. Initialize
 * parses the file into dataSet.DynamicBuffer, where buffer offset 0 stands for the control-block
 * start address chosen from the file's S0 header. It then reads the code start and stop addresses
 * from bytes 32 to 39 of that buffer and reports the header text and version through the status
 * callback. StartReloadSequence probes the device with short commands and, if it answers, runs
 * PerformAppBoot, a scripted state machine that sends ASCII commands and 256-byte UW write frames
 * and waits for a US0 reply to each. Initialize must run first, because every later step reads the
 * shared dataSet and the buffer it filled, and a cancel from the callback surfaces as an
 * ERROR_CANCEL exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace Alrotra.CR100.FirmwareReload
{
    /// <summary>
    /// Implements ICR100ReloadProcessor: a caller constructs it, calls Initialize with a data set,
    /// then calls StartReloadSequence.
    /// </summary>
    public class CR100ReloadProcessor : ICR100ReloadProcessor
    {
        #region PublicVariables
        /// <summary>
        /// Used as a regular-expression pattern, after ToUpper, against the uppercased S0 header
        /// text, so the dot matches any character; a header matching it selects the V1 address
        /// family.
        /// </summary>
        public const string FileIdV1 = @"bcl8.mot";
        /// <summary>
        /// V1 addresses fit in 24 bits, while the V2 ones below carry 0xFF in the top byte, which
        /// GetReloadDeviceState tests to tell the families apart. CheckFileInfoControlBlock
        /// recomputes application and boot-loader stops as start + 0x80 instead of reading these
        /// stop constants.
        /// </summary>
        public const UInt32 ApplicationControlBlockStartAddressV1 = 0xf80000;
        public const UInt32 ApplicationControlBlockStopAddressV1 = 0xf80080;
        public const UInt32 BootLoaderControlBlockStartAddressV1 = 0xffc000;
        public const UInt32 BootLoaderControlBlockStopAdressV1 = 0xffc080;
        /// <summary>
        /// The V1 test-software start also serves as the upper limit for V1 application data
        /// records and as the fallback of GetStopRecordAddress.
        /// </summary>
        public const UInt32 TestSoftwareControlBlockStartAddressV1 = 0xfe0000;
        public const UInt32 TestSoftwareControlBlockStopAddrssV1 = 0xff0000;

        /// <summary>
        /// V2 header pattern, matched as a regex in the same way as FileIdV1 and checked only when
        /// FileIdV1 does not match.
        /// </summary>
        public const string FileIdV2 = @"bcl8v2.mot";
        public const UInt32 ApplicationControlBlockStartAddressV2 = 0xfff80000;
        public const UInt32 ApplicationControlBlockStopAddressV2 = 0xfff80080;
        public const UInt32 BootLoaderControlBlockStartAddressV2 = 0xffff8000;
        public const UInt32 BootLoaderControlBlockStopAdressV2 = 0xffff8080;
        public const UInt32 TestSoftwareControlBlockStartAddressV2 = 0xfffe8000;
        public const UInt32 TestSoftwareControlBlockStopAddrssV2 = 0xfffe8080;
        #endregion

        #region ConstantsVariables
        /// <summary>
        /// Micro-states of PerformAppBoot; InitStateMachine arranges some of them into a script.
        /// Only states that have a case in PerformAppBoot's switch may appear in a script, since
        /// any other leaves reloadState unchanged and the loop revisits it again and again.
        /// </summary>
        enum EReloadProcessingState : byte
        {
            LOAD_INTERNAL_KERNEL = 0x00,
            INIT_BOOT_STATE = 0x01,
            LOAD_ERASE_KERNEL = 0x0A,
            LOAD_WRITE_KERNEL = 0x0B,
            LOAD_READ_KERNEL = 0x0C,
            LOAD_CONFIG_KERNEL = 0x0D,
            LOAD_DIAGNOSE_KERNEL = 0x0E,
            SET_ACCESS = 0x10,
            INIT_KERNEL_BOOT = 0x11,
            INIT_APP_BOOT = 0x12,
            ERASE_DATA = 0x14,
            WRITE_DATA = 0x15,
            READ_DATA = 0x16,
            CONFIG_DEVICE = 0x17,
            DIAGNOSE_DEVICE = 0x18,
            QUIT_BOOT = 0x19,
            TRANSMIT_DATA_TO_DEVICE = 0x1E,
            RECEIVE_DATA_FROM_DEVICE = 0x1F,
            EXECUTE_FUNCTION = 0x20,
            LOAD_FILE_TO_BUFFER = 0x28,
            FIND_DEVICE_AND_ITS_STATE = 0x29,
            BOOT_PRIMARY = 0x2A,
            BOOT_CONTROL_BLOCK = 0x2D,
            BOOT_SOURCE_CODE = 0x2E,
            BOOT_ERASE_KERNEL = 0x2F,
            BOOT_CONFIG_KERNEL = 0x30,
            BOOT_WRITE_KERNEL = 0x31,
            BOOT_READ_KERNEL = 0x32,
            BOOT_INFO_KERNEL = 0x33,
            BOOT_VERIFY_APP = 0x34,
            TRANSMIT_NEW_SER_CONFIG = 0x46,
            CHANGE_SERIAL_DEVICE = 0x47,
            START_CHANGE_DEC_BLOCK_ADD = 0x50,
            START_CHANGE_DEC_CODE_ADD = 0x51,
            START_CHANGE_BOOT_BLOCK_ADD = 0x52,
            START_CHANGE_BOOT_CODE_ADD = 0x53,
            BOOT_LAST_STATE_OK = 0x63,
            FINISH = 0x64
        }

        /// <summary>
        /// 255 serves as the length of the state script in InitStateMachine, where unused slots
        /// hold FINISH, and as the size of the per-line scratch buffer in SetFileInfoToBootBuffer.
        /// </summary>
        private const int MaxReloadStateRecordEventSize = 0xFF;

        /// <summary>
        /// Expected reply for every PerformAppBoot step; it is used as a regex pattern against the
        /// first three received characters.
        /// </summary>
        private const string MessageOK = @"US0";
        /// <summary>
        /// Sent first by GetReloadDeviceState when probing the device; its reply decides whether
        /// the device counts as found.
        /// </summary>
        private const string CommandLoadInternalKernel = @"UI0";
        /// <summary>
        /// Each kernel command is sent by the matching LOAD_*_KERNEL script step and must be
        /// answered with MessageOK.
        /// </summary>
        private const string CommandLoadEraseKernel = @"UFE";
        private const string CommandLoadWriteKernel = @"UFW";
        private const string CommandLoadReadKernel = @"UFR";
        /// <summary>
        /// Sent by the first step of both full boot scripts, before the baud rate is changed.
        /// </summary>
        private const string CommandLoadConfigKernel = @"UFC";
        private const string CommandLoadDiagnosisKernel = @"UFD";
        private const string CommandSetAccess = @"UA";
        /// <summary>
        /// Sent by the QUIT_BOOT step and, when the user cancels during probing, directly by
        /// GetReloadDeviceState.
        /// </summary>
        private const string CommandQuit = @"UQ";

        /// <summary>
        /// Receive attempts per script step: RECEIVE_DATA_FROM_DEVICE counts down from 5 and gives
        /// up at zero, and BOOT_LAST_STATE_OK restores the count.
        /// </summary>
        private const UInt16 MaxRepeatCounter = 5;

        /// <summary>
        /// Bytes per UW write frame; the value is also written into the frame in decimal, so its
        /// length field reads 256.
        /// </summary>
        private const UInt32 ReloadPatternSize = 0x100;
        #endregion

        /// <summary>
        /// Shared context passed to Initialize: serial device, callback, file name, addresses, fill
        /// character and the DynamicBuffer image. Every private method reads or updates it, so none
        /// of them works before Initialize.
        /// </summary>
        private CR100ReloadDataSet dataSet;

        #region RecordTypeParser
        /// <summary>
        /// Bit flags combined with |= as the parser meets S0, data and end records. RECORD_INVALID
        /// equals 7, the three lower flags together, and is tested as a mask, never assigned.
        /// </summary>
        enum S_RECORD_STATE : byte
        {
            RECORD_INIT = 0x00,
            RECORD_START = 0x01,
            RECORD_READ = 0x02,
            RECORD_STOP = 0x04,
            RECORD_INVALID = 0x08 - 0x01,
        }

        /// <summary>
        /// The numeric values match the digit after 'S', so GetRecordStringType can cast it
        /// directly; 100 marks a line that is not an S-record.
        /// </summary>
        enum S_RECORD_TYPE : byte
        {
            S_RECORD_TYPE_0 = 0,
            S_RECORD_TYPE_1,
            S_RECORD_TYPE_2,
            S_RECORD_TYPE_3,
            S_RECORD_TYPE_4,
            S_RECORD_TYPE_5,
            S_RECORD_TYPE_6,
            S_RECORD_TYPE_7,
            S_RECORD_TYPE_8,
            S_RECORD_TYPE_9,
            S_RECORD_TYPE_INVALID = 100
        }

        /// <summary>
        /// Character index where the data field begins: 2 for 'S' and the type, 2 for the count,
        /// plus 4, 6 or 8 address characters. S4 to S6 hold a sentinel that makes GetRecordData
        /// return an empty string.
        /// </summary>
        static Dictionary<S_RECORD_TYPE, UInt32> recordDataOffset = new Dictionary<S_RECORD_TYPE, UInt32> {
            {S_RECORD_TYPE.S_RECORD_TYPE_0, 8},
            {S_RECORD_TYPE.S_RECORD_TYPE_1, 8},
            {S_RECORD_TYPE.S_RECORD_TYPE_2, 10},
            {S_RECORD_TYPE.S_RECORD_TYPE_3, 12},
            {S_RECORD_TYPE.S_RECORD_TYPE_4, 0xFFFFFFFF},
            {S_RECORD_TYPE.S_RECORD_TYPE_5, 0xFFFFFFFF},
            {S_RECORD_TYPE.S_RECORD_TYPE_6, 0xFFFFFFFF},
            {S_RECORD_TYPE.S_RECORD_TYPE_7, 12},
            {S_RECORD_TYPE.S_RECORD_TYPE_8, 10},
            {S_RECORD_TYPE.S_RECORD_TYPE_9, 8},
        };
        #endregion RecordTypeParser
        #region CallbackFunction
        /// <summary>
        /// Sends a coarse progress event to the optional callback and turns a nonzero cancel flag
        /// into ERROR_CANCEL. Actions with no case here, such as APPLICATION_OK or the KERNEL
        /// actions, invoke no callback, so they can never cancel.
        /// </summary>
        private void PerformCallback(EPlotAction status)
        {
            byte ucCancel = 0x00;
            // 31 bytes: the header text taken from the first 31 bytes of the loaded control block.
            byte[] bNoStatusText = new byte[31];
            if (dataSet.StatusCallback != null)
            {
                switch (status)
                {
                    case EPlotAction.BOOT_START_READ_FILE:
                    case EPlotAction.APPLICATION_START_READ_FILE:
                    case EPlotAction.APPLICATION_START_BOOT_BUFFER:
                    case EPlotAction.BOOT_START_BOOT_BUFFER:
                        {
                            // Start-of-phase events carry no text and zero progress counts.
                            dataSet.StatusCallback(string.Empty, (byte)status, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, 0, 0);
                            break;
                        }
                    case EPlotAction.APPLICATION_GET_INFO:
                        {
                            // Relies on the buffer loaded by SetFileInfoToBootBuffer, whose offset
                            // 0 is the control-block start.
                            Array.Copy(dataSet.DynamicBuffer, 0, bNoStatusText, 0, bNoStatusText.Length);
                            string strBuffer = StringUtils.ByteArrayToString(bNoStatusText);
                            // Since + binds tighter than <<, this is ((b40 << 8) + b41) << 8, and
                            // the next two lines finish a big-endian value. For example, bytes 01
                            // 02 03 04 give 0x01020304, which is appended as "01020304"; PadLeft
                            // keeps smaller values at eight digits.
                            int iVersion = ((0xFF & dataSet.DynamicBuffer[40]) << 8) + (0xFF & dataSet.DynamicBuffer[41]) << 8;
                            iVersion = (iVersion + (0xFF & dataSet.DynamicBuffer[42])) << 8;
                            iVersion += (0xFF & dataSet.DynamicBuffer[43]);
                            strBuffer += string.Format("{0:X}", iVersion).PadLeft(8, '0');
                            dataSet.StatusCallback(strBuffer, (byte)status, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, 0, 0);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                if (ucCancel != 0)
                {
                    throw new CR100ReloadException(EReloadResult.ERROR_CANCEL, "Canceled by user");
                }
            }
        }
        #endregion CallbackFunction

        #region HelpFunction
        /// <summary>
        /// Upper address limit for data records, picked from the current control-block start. A V1
        /// application start 0xf80000 gives 0xfe0000 (the test-software start), V1 test software
        /// gives the boot-loader start, and a boot-loader start gives the top of the address space.
        /// A V2 application start gives the V2 test-software stop constant, and any unlisted start
        /// falls back to the V1 test-software start.
        /// </summary>
        private UInt32 GetStopRecordAddress()
        {
            UInt32 uiReturnValue = TestSoftwareControlBlockStartAddressV1;
            switch (dataSet.ApplicationControlBlockStartAddress)
            {
                case ApplicationControlBlockStartAddressV1:
                    {
                        uiReturnValue = TestSoftwareControlBlockStartAddressV1;
                        break;
                    }
                case TestSoftwareControlBlockStartAddressV1:
                    {
                        uiReturnValue = BootLoaderControlBlockStartAddressV1;
                        break;
                    }
                case BootLoaderControlBlockStartAddressV1:
                    {
                        // A boot-loader image accepts records up to the top of the 24-bit space
                        // here, and of the 32-bit space in the V2 case below.
                        uiReturnValue = 0xFFFFFF;
                        break;
                    }
                case ApplicationControlBlockStartAddressV2:
                    {
                        uiReturnValue = TestSoftwareControlBlockStopAddrssV2;
                        break;
                    }
                case TestSoftwareControlBlockStartAddressV2:
                    {
                        uiReturnValue = BootLoaderControlBlockStartAddressV2;
                        break;
                    }
                case BootLoaderControlBlockStartAddressV2:
                    {
                        uiReturnValue = 0xFFFFFFFF;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return uiReturnValue;
        }

        /// <summary>
        /// Moves the control-block addresses into the family named by the S0 header while keeping
        /// the role already set in dataSet; an unlisted start becomes the application block. For
        /// example, a start of 0xfff80000 with header BCL8.MOT becomes 0xf80000 with stop 0xf80080,
        /// and the boot loader becomes 0xffc000 to 0xffc080. A header matching neither pattern
        /// throws INVALID_FILE_DECODER.
        /// </summary>
        private void CheckFileInfoControlBlock(string fileId)
        {
            if (Regex.IsMatch(fileId, CR100ReloadProcessor.FileIdV1.ToUpper()))
            {
                switch (dataSet.ApplicationControlBlockStartAddress)
                {
                    case CR100ReloadProcessor.TestSoftwareControlBlockStartAddressV2:
                        {
                            dataSet.ApplicationControlBlockStartAddress = CR100ReloadProcessor.TestSoftwareControlBlockStartAddressV1;
                            dataSet.BootLoaderControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV1;
                            break;
                        }
                    case CR100ReloadProcessor.BootLoaderControlBlockStartAddressV2:
                        {
                            // A boot-loader start keeps its role, so the application and
                            // boot-loader starts end up equal, which Initialize and
                            // StartReloadSequence read as a boot-loader reload.
                            dataSet.ApplicationControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV1;
                            dataSet.BootLoaderControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV1;
                            break;
                        }
                    case CR100ReloadProcessor.ApplicationControlBlockStartAddressV2:
                    default:
                        {
                            dataSet.ApplicationControlBlockStartAddress = CR100ReloadProcessor.ApplicationControlBlockStartAddressV1;
                            dataSet.BootLoaderControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV1;
                            break;
                        }
                }
                // Both blocks are taken as 0x80 bytes long whatever their role.
                dataSet.ApplicationControlBlockStopAddress = dataSet.ApplicationControlBlockStartAddress + 0x80;
                dataSet.BootLoaderControlBlockStopAddress = dataSet.BootLoaderControlBlockStartAddress + 0x80;
            }
            else if (Regex.IsMatch(fileId, CR100ReloadProcessor.FileIdV2.ToUpper()))
            {
                switch (dataSet.ApplicationControlBlockStartAddress)
                {
                    case CR100ReloadProcessor.TestSoftwareControlBlockStartAddressV1:
                        {
                            dataSet.ApplicationControlBlockStartAddress = CR100ReloadProcessor.TestSoftwareControlBlockStartAddressV2;
                            dataSet.BootLoaderControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV2;
                            break;
                        }
                    case CR100ReloadProcessor.BootLoaderControlBlockStartAddressV1:
                        {
                            dataSet.ApplicationControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV2;
                            dataSet.BootLoaderControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV2;
                            break;
                        }
                    case CR100ReloadProcessor.ApplicationControlBlockStartAddressV1:
                    default:
                        {
                            dataSet.ApplicationControlBlockStartAddress = CR100ReloadProcessor.ApplicationControlBlockStartAddressV2;
                            dataSet.BootLoaderControlBlockStartAddress = CR100ReloadProcessor.BootLoaderControlBlockStartAddressV2;
                            break;
                        }
                }
                dataSet.ApplicationControlBlockStopAddress = dataSet.ApplicationControlBlockStartAddress + 0x80;
                dataSet.BootLoaderControlBlockStopAddress = dataSet.BootLoaderControlBlockStartAddress + 0x80;
            }
            else
            {
                throw new CR100ReloadException(EReloadResult.INVALID_FILE_DECODER, String.Format("File ID: {0} is invalid", fileId));
            }
        }
        #endregion HelpFunction
        #region FileParser
        /// <summary>
        /// Reads the file line by line into dataSet.DynamicBuffer. Loading begins only at an S0
        /// line, which selects the addresses and fills the first 0x80000 bytes with FillCharacter;
        /// data lines before it are skipped. Each accepted S1 to S3 record that lies within the
        /// control-block start and the stop limit is written at its address minus the control-block
        /// start.
        /// </summary>
        private void SetFileInfoToBootBuffer(string fileName)
        {
            S_RECORD_TYPE recordType = S_RECORD_TYPE.S_RECORD_TYPE_0;
            S_RECORD_STATE recordState = S_RECORD_STATE.RECORD_INIT;
            UInt32 uiWriteAddress = 0;
            // Computed from the addresses passed in, then computed again once the S0 header has
            // set the family.
            UInt32 uiStopRecordAddress = GetStopRecordAddress();
            Int32 iMaxSRecordSize = CR100ReloadProcessor.MaxReloadStateRecordEventSize;

            byte[] baReadBuffer = new byte[iMaxSRecordSize];
            try
            {
                StreamReader m_streamReader = new StreamReader(fileName);
                string strerData = string.Empty;
                while ((strerData = m_streamReader.ReadLine()) != null)
                {
                    Array.Clear(baReadBuffer, 0, iMaxSRecordSize);
                    // The checksum is verified before the type is looked at, so a corrupt line of
                    // any type aborts the load.
                    VerifyStringCheckSum(strerData);
                    recordType = GetRecordStringType(strerData);
                    UInt32 ucStringCount = GetRecordStringCount(strerData);
                    string strData = string.Empty;
                    switch (recordType)
                    {
                        case S_RECORD_TYPE.S_RECORD_TYPE_0:
                            {
                                // Only the first S0 line counts; a later one finds the START flag
                                // already set and is ignored.
                                if (recordState == S_RECORD_STATE.RECORD_INIT)
                                {
                                    strData = GetRecordData(strerData, recordType, ucStringCount);
                                    List<byte> bdata = new List<byte>();
                                    for (int i = 0; i < strData.Length; i += 2)
                                    {
                                        bdata.Add((byte)StringUtils.HexStringToInt(strData, i, 2));
                                    }
                                    // Hex pairs become bytes and then text, uppercased to compare
                                    // with the uppercased FileId patterns.
                                    var tmpData = StringUtils.ByteArrayToString(bdata.ToArray()).ToUpper();
                                    CheckFileInfoControlBlock(tmpData);
                                    uiStopRecordAddress = GetStopRecordAddress();
                                    recordState |= S_RECORD_STATE.RECORD_START;
                                    // DynamicBuffer must hold at least 0x80000 bytes; gaps the
                                    // file never writes read back as FillCharacter.
                                    for (int i = 0; i < 0x80000; i++)
                                    {
                                        dataSet.DynamicBuffer[i] = dataSet.FillCharacter;
                                    }
                                }
                                break;
                            }
                        case S_RECORD_TYPE.S_RECORD_TYPE_1:
                        case S_RECORD_TYPE.S_RECORD_TYPE_2:
                        case S_RECORD_TYPE.S_RECORD_TYPE_3:
                            {
                                if (((byte)recordState & (byte)S_RECORD_STATE.RECORD_START) == (byte)S_RECORD_STATE.RECORD_START)
                                {
                                    recordState |= S_RECORD_STATE.RECORD_READ;
                                    uiWriteAddress = GetRecordStringAddress(strerData, recordType);
                                    strData = GetRecordData(strerData, recordType, ucStringCount);
                                    // The whole record must fit inside the window, and a record
                                    // starting below the control block or ending past the stop
                                    // limit is dropped without error. For example, with the V1
                                    // application window 0xf80000 to 0xfe0000, an S2 record at
                                    // 0xf80100 carrying 16 bytes lands at offsets 0x100 to 0x10F.
                                    if (uiWriteAddress >= dataSet.ApplicationControlBlockStartAddress && (uiWriteAddress + (strData.Length / 2)) <= uiStopRecordAddress)
                                    {
                                        uiWriteAddress -= dataSet.ApplicationControlBlockStartAddress;
                                        // Each byte is also bounded by the 0x80000-byte buffer
                                        // size.
                                        for (int j = 0; j < (strData.Length / 2) && (uiWriteAddress + j) < 0x80000; j++)
                                        {
                                            dataSet.DynamicBuffer[uiWriteAddress + j] = (Byte)StringUtils.HexStringToInt(strData, 2 * j, 2);
                                        }
                                    }
                                    if (dataSet.StatusCallback != null)
                                    {
                                        byte ucCancel = 0x00;
                                        // done is the buffer offset for an in-range record but the
                                        // raw record address otherwise; total is fixed at 0x40000.
                                        UInt32 done = uiWriteAddress;
                                        UInt32 total = 0x40000;
                                        dataSet.StatusCallback(string.Empty, (byte)EPlotAction.APPLICATION_START_RELOAD, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, done, total);
                                        if (ucCancel != 0)
                                        {
                                            throw new CR100ReloadException(EReloadResult.ERROR_CANCEL, "Load file into buffer canceled by user");
                                        }
                                    }
                                }
                                break;
                            }
                        case S_RECORD_TYPE.S_RECORD_TYPE_7:
                        case S_RECORD_TYPE.S_RECORD_TYPE_8:
                        case S_RECORD_TYPE.S_RECORD_TYPE_9:
                            {
                                // An end record only sets the STOP flag and does not end the loop,
                                // so later lines are still read and checksummed.
                                if (((byte)recordState & (byte)S_RECORD_STATE.RECORD_READ) == (byte)S_RECORD_STATE.RECORD_READ)
                                {
                                    recordState |= S_RECORD_STATE.RECORD_STOP;
                                }
                                break;
                            }
                        default:
                            {
                                // Reached by S4 to S6 and by non-S lines. These are ignored unless
                                // START, READ and STOP are all set, that is after an end record
                                // that followed data, in which case they throw BAD_RECORD_TYPE.
                                if (((byte)recordState & (byte)S_RECORD_STATE.RECORD_INVALID) == (byte)S_RECORD_STATE.RECORD_INVALID)
                                {
                                    throw new CR100ReloadException(EReloadResult.BAD_RECORD_TYPE);
                                }
                                break;
                            }
                    }
                }
                if (m_streamReader != null)
                {
                    m_streamReader.Close();
                }
            }
            catch (FileNotFoundException e)
            {
                // A missing file maps to CAN_NOT_OPEN_FILE_DECODER, with the file name in the
                // message.
                throw new CR100ReloadException(EReloadResult.CAN_NOT_OPEN_FILE_DECODER, String.Format("Can not open file {0}", fileName), e);
            }
            catch (Exception e)
            {
                // Every other exception is rewrapped as CAN_NOT_OPEN_FILE_DECODER with the
                // original as inner exception. This includes the plain Exception from a checksum
                // failure, BAD_RECORD_TYPE, INVALID_FILE_DECODER and the user cancel above.
                throw new CR100ReloadException(EReloadResult.CAN_NOT_OPEN_FILE_DECODER, "Exception caught in SetFileInfoToBootBuffer()", e);
            }
        }

        /// <summary>
        /// Sums the count byte and all address and data bytes, which are the hex pairs from index 2
        /// up to the one before the checksum, modulo 256. It then compares the ones' complement
        /// with the final pair. For example, in S10500001234B4 the sum 05+00+00+12+34 is 0x4B,
        /// whose complement 0xB4 matches.
        /// </summary>
        private void VerifyStringCheckSum(string record)
        {
            byte ucSum = 0;
            UInt32 uiReadAddress = 2;
            Int32 iRecordLen = (Int32)GetRecordStringCount(record);
            Int32 i = 0;
            uiReadAddress = 2;
            for (i = iRecordLen - 2; i >= 0; i -= 2)
            {
                ucSum += (byte)StringUtils.HexStringToInt(record, (Int32)(uiReadAddress + i), 2);
            }
            if (((byte)(~ucSum) & 0xFF) != StringUtils.HexStringToInt(record, iRecordLen + 2, 2))
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// The count field times two gives the number of hex characters after the count, covering
        /// address, data and checksum; "S105..." gives 10.
        /// </summary>
        private UInt32 GetRecordStringCount(string record)
        {
            return StringUtils.HexStringToInt(record, 2, 2) * 2;
        }

        /// <summary>
        /// The 'S' is matched case-insensitively; anything else, including 'S' followed by a
        /// non-digit, gives S_RECORD_TYPE_INVALID.
        /// </summary>
        private S_RECORD_TYPE GetRecordStringType(string record)
        {
            S_RECORD_TYPE tempRecordType = S_RECORD_TYPE.S_RECORD_TYPE_INVALID;
            var chrarray = record.ToUpper().ToCharArray();
            if (chrarray[0] == 'S' && chrarray[1] >= '0' && chrarray[1] <= '9')
            {
                tempRecordType = (S_RECORD_TYPE)((byte)(chrarray[1] - '0'));
            }
            return tempRecordType;
        }

        /// <summary>
        /// The address field starts at character 4 and is 4, 6 or 8 hex characters wide depending
        /// on the type; 0xFFFFFFFF comes back when the line is too short to hold it.
        /// </summary>
        private UInt32 GetRecordStringAddress(string record, S_RECORD_TYPE recordType)
        {
            UInt32 uiReturnValue = 0xFFFFFFFF;
            int uiRecordOffset = 0x04;
            int uiAddressSize = 0x00;
            switch (recordType)
            {
                case S_RECORD_TYPE.S_RECORD_TYPE_0: uiAddressSize = 0x04; break;
                case S_RECORD_TYPE.S_RECORD_TYPE_1: uiAddressSize = 0x04; break;
                case S_RECORD_TYPE.S_RECORD_TYPE_2: uiAddressSize = 0x06; break;
                case S_RECORD_TYPE.S_RECORD_TYPE_3: uiAddressSize = 0x08; break;
                case S_RECORD_TYPE.S_RECORD_TYPE_7: uiAddressSize = 0x08; break;
                case S_RECORD_TYPE.S_RECORD_TYPE_8: uiAddressSize = 0x06; break;
                case S_RECORD_TYPE.S_RECORD_TYPE_9: uiAddressSize = 0x04; break;
            }
            if (record.Length >= (uiRecordOffset + uiAddressSize))
            {
                uiReturnValue = StringUtils.HexStringToInt(record, uiRecordOffset, uiAddressSize);
            }

            return uiReturnValue;
        }

        /// <summary>
        /// The data character count is count characters minus address characters minus 2 checksum
        /// characters, which equals dataLength - dataOffset + 2 because dataOffset already includes
        /// the four leading characters. For example, S10500001234B4 gives 10 - 8 + 2 = 4
        /// characters, "1234".
        /// </summary>
        private string GetRecordData(string record, S_RECORD_TYPE type, UInt32 dataLength)
        {
            string strReturnValue = string.Empty;
            var dataOffset = recordDataOffset[type];
            var writeLength = Math.Min(record.Length, (Int32)(dataLength - dataOffset + 2));

            if (dataOffset != 0xFFFFFFFF)
            {
                strReturnValue = record.Substring((Int32)dataOffset, writeLength);
            }

            return strReturnValue;
        }
        #endregion FileParser

        #region Functions
        /// <summary>
        /// Decodes two big-endian 32-bit values from the loaded control block: bytes 32 to 35 give
        /// ApplicationStartAddress and bytes 36 to 39 give ApplicationStopAddress. For example, FF
        /// F8 01 00 reads as 0xFFF80100. These values bound the code range PerformAppBoot sends and
        /// the progress it reports.
        /// </summary>
        private void GetContolBlockCheckData()
        {
            try
            {
                // A zero start defaults to the V2 application block; this does not move where the
                // bytes were placed in the buffer.
                if (dataSet.ApplicationControlBlockStartAddress == 0)
                {
                    dataSet.ApplicationControlBlockStartAddress = ApplicationControlBlockStartAddressV2;
                }
                dataSet.ApplicationStartAddress = 0xFF & (UInt32)dataSet.DynamicBuffer[32];
                dataSet.ApplicationStartAddress <<= 8;
                dataSet.ApplicationStartAddress += 0xFF & (UInt32)dataSet.DynamicBuffer[33];
                dataSet.ApplicationStartAddress <<= 8;
                dataSet.ApplicationStartAddress += 0xFF & (UInt32)dataSet.DynamicBuffer[34];
                dataSet.ApplicationStartAddress <<= 8;
                dataSet.ApplicationStartAddress += 0xFF & (UInt32)dataSet.DynamicBuffer[35];

                dataSet.ApplicationStopAddress = 0xFF & (UInt32)dataSet.DynamicBuffer[36];
                dataSet.ApplicationStopAddress <<= 8;
                dataSet.ApplicationStopAddress += 0xFF & (UInt32)dataSet.DynamicBuffer[37];
                dataSet.ApplicationStopAddress <<= 8;
                dataSet.ApplicationStopAddress += 0xFF & (UInt32)dataSet.DynamicBuffer[38];
                dataSet.ApplicationStopAddress <<= 8;
                dataSet.ApplicationStopAddress += 0xFF & (UInt32)dataSet.DynamicBuffer[39];
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the list of script steps that PerformAppBoot walks through with curState; slots
        /// after the script stay FINISH, so the walk ends there. START_APP_BOOT and START_BOOT get
        /// the same eleven steps: configure and switch the baud rate, erase, load the write kernel,
        /// write the control block, write the code, then quit. QUIT_BOOT gets only the quit step,
        /// and any other action finishes at once.
        /// </summary>
        private EReloadProcessingState[] InitStateMachine(EReloadAction action)
        {
            EReloadProcessingState[] tmpState = new EReloadProcessingState[CR100ReloadProcessor.MaxReloadStateRecordEventSize];
            for (int i = 0; i < CR100ReloadProcessor.MaxReloadStateRecordEventSize; i++)
            {
                tmpState[i] = EReloadProcessingState.FINISH;
            }
            switch (action)
            {
                case EReloadAction.START_APP_BOOT:
                    {
                        tmpState[0] = EReloadProcessingState.LOAD_CONFIG_KERNEL;
                        tmpState[1] = EReloadProcessingState.TRANSMIT_NEW_SER_CONFIG;
                        tmpState[2] = EReloadProcessingState.CHANGE_SERIAL_DEVICE;
                        tmpState[3] = EReloadProcessingState.LOAD_ERASE_KERNEL;
                        tmpState[4] = EReloadProcessingState.ERASE_DATA;
                        tmpState[5] = EReloadProcessingState.LOAD_WRITE_KERNEL;
                        tmpState[6] = EReloadProcessingState.START_CHANGE_DEC_BLOCK_ADD;
                        tmpState[7] = EReloadProcessingState.BOOT_CONTROL_BLOCK;
                        tmpState[8] = EReloadProcessingState.START_CHANGE_DEC_CODE_ADD;
                        tmpState[9] = EReloadProcessingState.BOOT_SOURCE_CODE;
                        tmpState[10] = EReloadProcessingState.QUIT_BOOT;
                        break;
                    }
                case EReloadAction.START_BOOT:
                    {
                        tmpState[0] = EReloadProcessingState.LOAD_CONFIG_KERNEL;
                        tmpState[1] = EReloadProcessingState.TRANSMIT_NEW_SER_CONFIG;
                        tmpState[2] = EReloadProcessingState.CHANGE_SERIAL_DEVICE;
                        tmpState[3] = EReloadProcessingState.LOAD_ERASE_KERNEL;
                        tmpState[4] = EReloadProcessingState.ERASE_DATA;
                        tmpState[5] = EReloadProcessingState.LOAD_WRITE_KERNEL;
                        tmpState[6] = EReloadProcessingState.START_CHANGE_DEC_BLOCK_ADD;
                        tmpState[7] = EReloadProcessingState.BOOT_CONTROL_BLOCK;
                        tmpState[8] = EReloadProcessingState.START_CHANGE_DEC_CODE_ADD;
                        tmpState[9] = EReloadProcessingState.BOOT_SOURCE_CODE;
                        tmpState[10] = EReloadProcessingState.QUIT_BOOT;
                        break;
                    }
                case EReloadAction.QUIT_BOOT:
                    {
                        tmpState[0] = EReloadProcessingState.QUIT_BOOT;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return tmpState;
        }

        /// <summary>
        /// Runs a two-level state machine on its own SerialFrame, opened from the port and current
        /// baud rate of dataSet.SerialDevice. processState[curState] is the script step. Each step
        /// that talks to the device fills baTransmitBuffer and baCompareBuffer and passes through
        /// TRANSMIT_DATA_TO_DEVICE, EXECUTE_FUNCTION and RECEIVE_DATA_FROM_DEVICE. A matching reply
        /// leads to BOOT_LAST_STATE_OK, which advances curState and resets the retry count, and the
        /// frame is closed on FINISH or on any exception.
        /// </summary>
        private void PerformAppBoot(EReloadAction action)
        {
            /////////////////
            //Variables
            bool bGoOn = true;
            bool bReceiveValid = false;
            UInt16 uiRepeatCounter = CR100ReloadProcessor.MaxRepeatCounter;

            byte[] baReceiveBuffer = new byte[0x400];
            byte[] baTransmitBuffer = new byte[0x400];
            byte[] baCompareBuffer = new byte[0x400];

            // Current and end address of the range being written; the START_CHANGE_ steps set them
            // and the write steps advance uiAddress.
            UInt32 uiAddress = 0x01;
            UInt32 uiStopAddress = 0x01;

            EReloadProcessingState[] processState = InitStateMachine(action);
            EReloadProcessingState reloadState;
            int curState = 0;
            SerialFrame commObject = new SerialFrame(EBccMode.NONE);
            /////////////////
            try
            {
                // Starts at the SerialDevice's current rate, which GetReloadDeviceState may have
                // left at 9600.
                commObject.ComName = dataSet.SerialDevice.ComName;
                commObject.BaudRate = dataSet.SerialDevice.BaudRate;
                commObject.OpenAndConfigComm();

                //
                // Discard out buffer before first send to initialise
                //
                commObject.DiscardOutBuffer();
                //
                // the initial BCC Mode must be NONE (we don't know what the configuration of the device is)
                //
                var bccmode = commObject.BccMode;

                //
                // Start the boot process for the application
                //
                reloadState = processState[curState];

                while (bGoOn)
                {
                    if (bReceiveValid)
                    {
                        bGoOn = false;
                    }
                    switch (reloadState)
                    {
                        case EReloadProcessingState.LOAD_CONFIG_KERNEL:
                            {
                                // Each sending step pairs a command with the expected reply and
                                // hands over to TRANSMIT_DATA_TO_DEVICE; the erase, write and quit
                                // steps follow the same pattern.
                                baTransmitBuffer = StringUtils.StringToByteArray(CommandLoadConfigKernel);
                                baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                break;
                            }
                        case EReloadProcessingState.TRANSMIT_NEW_SER_CONFIG:
                            {
                                UInt32 uiBaudRate = dataSet.ApplicationReloadBaudrate;
                                // The new rate is announced at the old rate and must be
                                // acknowledged before CHANGE_SERIAL_DEVICE switches the host. A
                                // rate not listed leaves baTransmitBuffer as it was, so the
                                // preceding UFC command goes out again.
                                switch (uiBaudRate)
                                {
                                    case 2400:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC20000");
                                        break;

                                    case 4800:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC30000");
                                        break;

                                    case 9600:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC40000");
                                        break;

                                    case 19200:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC50000");
                                        break;

                                    case 38400:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC60000");
                                        break;

                                    case 57600:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC70000");
                                        break;

                                    case 115200:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC80000");
                                        break;

                                    case 128000:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC10000");
                                        break;

                                    case 256000:
                                        baTransmitBuffer = StringUtils.StringToByteArray("UC90000");
                                        break;
                                }
                                baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                break;
                            }
                        // Reopens the frame at ApplicationReloadBaudrate without sending anything
                        // and moves straight to the next step; every later frame uses the new
                        // rate.
                        case EReloadProcessingState.CHANGE_SERIAL_DEVICE:
                            {
                                try
                                {
                                    commObject.CloseComm();
                                    commObject.BaudRate = (int)(dataSet.ApplicationReloadBaudrate);
                                    commObject.OpenAndConfigComm();
                                    reloadState = EReloadProcessingState.BOOT_LAST_STATE_OK;
                                }
                                catch (Exception ex)
                                {

                                    throw ex;

                                }
                                break;
                            }
                        case EReloadProcessingState.LOAD_ERASE_KERNEL:
                            {
                                baTransmitBuffer = StringUtils.StringToByteArray(CommandLoadEraseKernel);
                                baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                break;
                            }
                        case EReloadProcessingState.ERASE_DATA:
                            {
                                // The erase command depends on which block the control-block start
                                // names; an unlisted address leaves the preceding UFE command in
                                // baTransmitBuffer.
                                switch (dataSet.ApplicationControlBlockStartAddress)
                                {
                                    case BootLoaderControlBlockStartAddressV1:
                                        {
                                            baTransmitBuffer = StringUtils.StringToByteArray("UE0000"); //First Block Address + Blockcount
                                            break;
                                        }
                                    case TestSoftwareControlBlockStartAddressV1:
                                        {
                                            baTransmitBuffer = StringUtils.StringToByteArray("UE0404"); //First Block Address + Blockcount
                                            break;
                                        }
                                    case ApplicationControlBlockStartAddressV1:
                                        {
                                            baTransmitBuffer = StringUtils.StringToByteArray("UE0510"); //First Block Address + Blockcount
                                            break;
                                        }
                                    case TestSoftwareControlBlockStartAddressV2:
                                        {
                                            baTransmitBuffer = StringUtils.StringToByteArray("UE0202"); //First Block Address + Blockcount
                                            break;
                                        }
                                    case ApplicationControlBlockStartAddressV2:
                                        {
                                            baTransmitBuffer = StringUtils.StringToByteArray("UE0309"); //First Block Address + Blockcount
                                            break;
                                        }
                                    case BootLoaderControlBlockStartAddressV2:
                                        {
                                            baTransmitBuffer = StringUtils.StringToByteArray("UE0000");
                                            break;
                                        }
                                    default:
                                        {
                                            break;
                                        }
                                }
                                baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                break;
                            }
                        case EReloadProcessingState.LOAD_WRITE_KERNEL:
                            {
                                baTransmitBuffer = StringUtils.StringToByteArray(CommandLoadWriteKernel);
                                baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                break;
                            }
                        case EReloadProcessingState.START_CHANGE_DEC_BLOCK_ADD:
                            {
                                // Control-block range, from start to start + 0x80 as set by
                                // CheckFileInfoControlBlock.
                                uiAddress = dataSet.ApplicationControlBlockStartAddress;
                                uiStopAddress = dataSet.ApplicationControlBlockStopAddress;

                                reloadState = EReloadProcessingState.BOOT_LAST_STATE_OK;
                                break;
                            }
                        // Sends one 256-byte chunk per pass. curState-- cancels the ++ in
                        // BOOT_LAST_STATE_OK, so after the reply this step runs again until
                        // uiAddress reaches uiStopAddress. With a 0x80-byte block the first chunk
                        // already passes the stop, so only one frame is sent, carrying the block
                        // and the 0x80 bytes after it.
                        case EReloadProcessingState.BOOT_CONTROL_BLOCK:
                            {
                                if (uiAddress < uiStopAddress)
                                {
                                    int iDynamicOffset = (int)dataSet.ApplicationControlBlockStartAddress;
                                    string strData = string.Empty;
                                    int iPatternCounter = 0;
                                    for (iPatternCounter = 0; iPatternCounter < ReloadPatternSize; iPatternCounter++)
                                    {
                                        // Buffer offset is the device address minus the
                                        // control-block start, the same base
                                        // SetFileInfoToBootBuffer used when loading.
                                        int iPosition = (int)uiAddress - iDynamicOffset;
                                        strData += string.Format("{0:x}", dataSet.DynamicBuffer[iPosition]).PadLeft(2, '0').ToUpper();
                                        uiAddress++;
                                    }
                                    // Frame layout: UW, the chunk start as eight lowercase hex
                                    // digits, the size in decimal, then the data as uppercase hex.
                                    // A start of 0xfff80000 gives "UWfff80000256" followed by 512
                                    // hex characters.
                                    baTransmitBuffer = StringUtils.StringToByteArray(String.Format("UW{0}{1}{2}",
                                                                                                    string.Format("{0:x}", uiAddress - iPatternCounter).PadLeft(8, '0'),
                                                                                                    ReloadPatternSize,
                                                                                                    strData));
                                    baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                    reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                    curState--;
                                }
                                else
                                {
                                    reloadState = EReloadProcessingState.BOOT_LAST_STATE_OK;
                                }
                                break;
                            }
                        case EReloadProcessingState.START_CHANGE_DEC_CODE_ADD:
                            {
                                // Code range decoded from the control block by
                                // GetContolBlockCheckData.
                                uiAddress = dataSet.ApplicationStartAddress;
                                uiStopAddress = dataSet.ApplicationStopAddress;
                                reloadState = EReloadProcessingState.BOOT_LAST_STATE_OK;
                                break;
                            }
                        // Uses the same chunk loop as BOOT_CONTROL_BLOCK over the code range, also
                        // indexed from the control-block start. Chunks are full unless uiAddress
                        // reaches 0xFFFFFFFF, so the last one may run past ApplicationStopAddress.
                        // For example, start 0xfff80100 and stop 0xfff80300 send chunks at
                        // 0xfff80100 and 0xfff80200.
                        case EReloadProcessingState.BOOT_SOURCE_CODE:
                            {
                                if (uiAddress < uiStopAddress)
                                {
                                    int iDynamicOffset = (int)dataSet.ApplicationControlBlockStartAddress;
                                    string Data = string.Empty;
                                    int iPatternCounter = 0;
                                    for (iPatternCounter = 0; (iPatternCounter < ReloadPatternSize) && (uiAddress < 0xFFFFFFFF); iPatternCounter++)
                                    {
                                        int iPosition = (int)uiAddress - iDynamicOffset;
                                        Data += String.Format("{0:x}", dataSet.DynamicBuffer[iPosition]).PadLeft(2, '0').ToUpper();
                                        uiAddress++;
                                    }
                                    baTransmitBuffer = StringUtils.StringToByteArray(String.Format("UW{0}{1}{2}",
                                                                                                    string.Format("{0:x}", uiAddress - iPatternCounter).PadLeft(8, '0'),
                                                                                                    ReloadPatternSize,
                                                                                                    Data));
                                    baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                    reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                    curState--;
                                }
                                else
                                {
                                    reloadState = EReloadProcessingState.BOOT_LAST_STATE_OK;
                                }
                                break;
                            }
                        case EReloadProcessingState.QUIT_BOOT:
                            {
                                baTransmitBuffer = StringUtils.StringToByteArray(CommandQuit);
                                baCompareBuffer = StringUtils.StringToByteArray(MessageOK);
                                reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                break;
                            }
                        case EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE:
                            {
                                // Pending output is cleared before each send, including resends
                                // after a failed reply.
                                commObject.DiscardOutBuffer();
                                commObject.SendCommBuffer(baTransmitBuffer);
                                reloadState = EReloadProcessingState.EXECUTE_FUNCTION;
                                break;
                            }
                        case EReloadProcessingState.EXECUTE_FUNCTION:
                            {
                                //
                                // only pass thru callback if currently reloading firmware area
                                //
                                if ((dataSet.StatusCallback != null) && (uiAddress >= dataSet.ApplicationStartAddress) && (uiAddress <= dataSet.ApplicationStopAddress))
                                {
                                    byte ucCancel = 0x00;
                                    // Progress is counted from the control-block start, less the
                                    // chunk just sent. With the control block at 0xfff80000, after
                                    // the chunk at 0xfff80100 uiAddress is 0xfff80200, so done is
                                    // 0x100, and total is the stop minus the control-block start.
                                    // The text passed is the previous reply, and only a cancel
                                    // value of exactly 1 aborts here.
                                    UInt32 done = uiAddress - dataSet.ApplicationControlBlockStartAddress - ReloadPatternSize;
                                    UInt32 total = uiStopAddress - dataSet.ApplicationControlBlockStartAddress;
                                    dataSet.StatusCallback(StringUtils.ByteArrayToString(baReceiveBuffer), (byte)EPlotAction.APPLICATION_START_INFO, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, done, total);
                                    if (ucCancel == 0x01)
                                    {
                                        throw new CR100ReloadException(EReloadResult.ERROR_CANCEL);
                                    }
                                }
                                reloadState = EReloadProcessingState.RECEIVE_DATA_FROM_DEVICE;
                                break;
                            }
                        case EReloadProcessingState.RECEIVE_DATA_FROM_DEVICE:
                            {
                                // Counts attempts, not failures: the fifth receive without a match
                                // throws ERROR_RECEIVE_STATUS, and any earlier mismatch resends
                                // the same frame.
                                uiRepeatCounter--;
                                commObject.ReceiveCommBuffer(ref baReceiveBuffer, baReceiveBuffer.Length - 1);
                                string strCmp = StringUtils.ByteArrayToString(baCompareBuffer);
                                // Only the first strCmp.Length characters are matched, with the
                                // expected text used as a regex pattern, so text after US0 in the
                                // reply is allowed.
                                if (Regex.IsMatch(StringUtils.ByteArrayToString(baReceiveBuffer).Substring(0, Math.Min(strCmp.Length, baReceiveBuffer.Length - 1)), strCmp))
                                {
                                    reloadState = EReloadProcessingState.BOOT_LAST_STATE_OK;
                                }
                                else
                                {
                                    if (uiRepeatCounter <= 0)
                                    {
                                        throw new CR100ReloadException(EReloadResult.ERROR_RECEIVE_STATUS);
                                    }
                                    reloadState = EReloadProcessingState.TRANSMIT_DATA_TO_DEVICE;
                                }

                                break;
                            }
                        case EReloadProcessingState.BOOT_LAST_STATE_OK:
                            {
                                // Advances the script; the write steps decrement curState
                                // beforehand so that they repeat.
                                reloadState = processState[++curState];
                                uiRepeatCounter = CR100ReloadProcessor.MaxRepeatCounter;
                                break;
                            }
                        case EReloadProcessingState.FINISH:
                            {
                                // Ends the loop and closes the frame once the script runs into its
                                // FINISH slots.
                                bGoOn = false;
                                commObject.CloseComm();
                                break;
                            }
                    }
                }
            }

            /////////////////
            //End
            catch (Exception e)
            {
                // The frame is closed on every failure, cancel included, before the exception is
                // passed on.
                commObject.CloseComm();
                throw e;
            }
        }
        #endregion // Functions

        #region Methode
        /// <summary>
        /// Probes the device on dataSet.SerialDevice and sets ReloadDeviceState: INIT at first,
        /// NORMAL when the reply begins with either of two known two-byte prefixes. On NORMAL it
        /// opens a second frame, sends UD1 and then UD2, and passes each reply to the callback as
        /// actions 2 and 3. BOOT and PRIMARY_BOOT are never set here, and SerialDevice.BaudRate may
        /// be left at 9600 afterwards.
        /// </summary>
        private void GetReloadDeviceState()
        {
            byte[] receiveBuffer = new byte[0x100];
            byte[] sendBuffer = new byte[0x10];

            SerialFrame commTest = null;
            try
            {
                if (dataSet.StatusCallback != null)
                {
                    byte ucCancel = 0x00;

                    // Action 0 marks the start of the search; a cancel here aborts before the port
                    // is opened.
                    dataSet.StatusCallback(string.Empty, 0, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, 0, 0);
                    if (ucCancel != 0)
                    {
                        throw new CR100ReloadException(EReloadResult.ERROR_CANCEL);
                    }
                }
                dataSet.ReloadDeviceState = EReloadDeviceState.INIT;

                // Only one stop bit is accepted; any other setting throws INVALID_START_STOP
                // before the port is opened.
                if (dataSet.SerialDevice.StartStop != System.IO.Ports.StopBits.One)
                {
                    throw new CR100ReloadException(EReloadResult.INVALID_START_STOP);
                }

                dataSet.SerialDevice.OpenAndConfigComm();
                System.Threading.Thread.Sleep(100);
                sendBuffer = StringUtils.StringToByteArray(CommandLoadInternalKernel);
                dataSet.SerialDevice.SendCommBuffer(sendBuffer);
                System.Threading.Thread.Sleep(200);

                int configuredBaudRate = dataSet.SerialDevice.BaudRate;
                // For a V2 control block (top byte 0xFF) at a rate other than 9600, a single-byte
                // probe is tried at 9600 first and, if nothing arrives, again at the configured
                // rate. A receive count of 0 is taken as no reply.
                if ((configuredBaudRate != 9600) && (dataSet.ApplicationControlBlockStartAddress & 0xFF000000) == 0xFF000000)
                {
                    dataSet.SerialDevice.CloseComm();
                    dataSet.SerialDevice.BaudRate = 9600;
                    dataSet.SerialDevice.OpenAndConfigComm();
                    sendBuffer = new byte[] { 0x56 };
                    dataSet.SerialDevice.SendCommBuffer(sendBuffer);
                    if (0 == dataSet.SerialDevice.ReceiveCommBuffer(ref receiveBuffer, receiveBuffer.Length - 1))
                    {
                        dataSet.SerialDevice.CloseComm();
                        dataSet.SerialDevice.BaudRate = configuredBaudRate;
                        dataSet.SerialDevice.OpenAndConfigComm();
                        dataSet.SerialDevice.SendCommBuffer(sendBuffer);
                        System.Threading.Thread.Sleep(200);
                        dataSet.SerialDevice.ReceiveCommBuffer(ref receiveBuffer, receiveBuffer.Length - 1);
                    }
                }
                else
                {
                    // Otherwise the reply to UI0 is read at the configured rate and, if nothing
                    // arrives, UI0 is sent again at 9600, where the rate then stays.
                    if ((0 == dataSet.SerialDevice.ReceiveCommBuffer(ref receiveBuffer, receiveBuffer.Length - 1)) &&
                        (configuredBaudRate != 9600))
                    {
                        dataSet.SerialDevice.CloseComm();
                        dataSet.SerialDevice.BaudRate = 9600;
                        dataSet.SerialDevice.OpenAndConfigComm();
                        dataSet.SerialDevice.SendCommBuffer(sendBuffer);
                        System.Threading.Thread.Sleep(200);
                        dataSet.SerialDevice.ReceiveCommBuffer(ref receiveBuffer, receiveBuffer.Length - 1);
                    }
                }
                dataSet.SerialDevice.CloseComm();
                // A zero first byte is treated as no reply and leaves the state INIT, which
                // StartReloadSequence turns into ERROR_CAN_NOT_FIND_DEVICE_STATE.
                if (receiveBuffer[0] != 0)
                {
                    if (receiveBuffer[0] == 0x42 && receiveBuffer[1] == 0x42 || receiveBuffer[0] == 0x55 && receiveBuffer[1] == 0x53)
                    {
                        dataSet.ReloadDeviceState = EReloadDeviceState.NORMAL;
                        if (dataSet.StatusCallback != null)
                        {
                            byte ucCancel = 0x00;
                            dataSet.StatusCallback(string.Empty, 1, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, 0, 0);
                            if (ucCancel != 0)
                            {
                                throw new CR100ReloadException(EReloadResult.ERROR_CANCEL);
                            }
                        }

                        // A separate frame with BCC mode NONE, on the same port and rate, carries
                        // the UD queries; finally closes it if an exception leaves it open.
                        commTest = new SerialFrame(EBccMode.NONE);
                        commTest.ComName = dataSet.SerialDevice.ComName;
                        commTest.BaudRate = dataSet.SerialDevice.BaudRate;
                        commTest.OpenAndConfigComm();
                        System.Threading.Thread.Sleep(100);

                        sendBuffer = StringUtils.StringToByteArray("UD1");

                        // The third byte becomes 0x33 only when the control-block start equals one
                        // of the test-software stop constants.
                        if (dataSet.ApplicationControlBlockStartAddress == CR100ReloadProcessor.TestSoftwareControlBlockStopAddrssV1 ||
                            dataSet.ApplicationControlBlockStartAddress == CR100ReloadProcessor.TestSoftwareControlBlockStopAddrssV2)
                        {
                            sendBuffer[2] = 0x33;
                        }

                        System.Threading.Thread.Sleep(200);

                        commTest.SendCommBuffer(sendBuffer);
                        commTest.ReceiveCommBuffer(ref receiveBuffer, receiveBuffer.Length - 1);

                        if (dataSet.StatusCallback != null)
                        {
                            byte ucCancel = 0x00;
                            dataSet.StatusCallback(StringUtils.ByteArrayToString(receiveBuffer), 2, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, 0, 0);
                            if (ucCancel != 0)
                            {
                                // On cancel, UQ is sent before the frame is closed.
                                commTest.SendCommBuffer(StringUtils.StringToByteArray(CommandQuit));
                                commTest.CloseComm();
                                throw new CR100ReloadException(EReloadResult.ERROR_CANCEL);
                            }
                        }

                        sendBuffer = StringUtils.StringToByteArray("UD2");
                        commTest.SendCommBuffer(sendBuffer);
                        commTest.ReceiveCommBuffer(ref receiveBuffer, receiveBuffer.Length - 1);

                        if (dataSet.StatusCallback != null)
                        {
                            byte ucCancel = 0x00;
                            dataSet.StatusCallback(StringUtils.ByteArrayToString(receiveBuffer), 3, (byte)EDeviceStatus.CR100_MOTOROLA, ref ucCancel, 0, 0);
                            if (ucCancel != 0)
                            {
                                commTest.SendCommBuffer(StringUtils.StringToByteArray(CommandQuit));
                                commTest.CloseComm();
                                throw new CR100ReloadException(EReloadResult.ERROR_CANCEL);
                            }
                        }

                        commTest.DiscardBuffers();
                        commTest.CloseComm();
                    }
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                // A refused port access maps to ERROR_CAN_NOT_OPEN_COM; other exceptions are
                // rethrown as they are.
                throw new CR100ReloadException(EReloadResult.ERROR_CAN_NOT_OPEN_COM, "Can not open serial Com Port", e);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closes the shared device on every path; PerformAppBoot later opens its own frame
                // on the same port name.
                dataSet.SerialDevice.CloseComm();
                if (commTest != null)
                {
                    commTest.CloseComm();
                }
            }
        }
        #endregion
        #region ICR100ReloadProcessor Members

        /// <summary>
        /// Set true only at the end of a successful Initialize.
        /// </summary>
        public bool Initialized
        {
            get;
            set;
        }

        public CR100ReloadProcessor()
        {
            Initialized = false;
        }

        /// <summary>
        /// Stores the data set, then reports whether a boot-loader image (control-block start equal
        /// to boot-loader start) or an application is being read. It then parses the file into
        /// DynamicBuffer, decodes the code range from it and reports the header text and version.
        /// Each step reads what the previous one filled in, so the order matters, and any exception
        /// leaves Initialized false.
        /// </summary>
        public void Initialize(CR100ReloadDataSet tmpData)
        {
            //
            // Reload Handler Sample Code
            //

            //
            // Declarations
            //
            Initialized = false;
            this.dataSet = tmpData;

            /////////////////
            //Init
            if (dataSet.ApplicationControlBlockStartAddress == dataSet.BootLoaderControlBlockStartAddress)
            {
                PerformCallback(EPlotAction.BOOT_START_READ_FILE);
            }
            else
            {
                PerformCallback(EPlotAction.APPLICATION_START_READ_FILE);
            }
            //
            // Read reload file software and save the required information
            //
            this.SetFileInfoToBootBuffer(dataSet.ApplicationFileName);
            this.GetContolBlockCheckData();
            PerformCallback(EPlotAction.APPLICATION_GET_INFO);

            Initialized = true;
        }

        /// <summary>
        /// Saves DeviceState and SerialDevice.BaudRate, probes the device and, for NORMAL or BOOT,
        /// runs the full boot script, then restores the rate that probing may have changed. A user
        /// cancel anywhere, the probe included, runs the QUIT_BOOT script, restores the rate,
        /// resets ReloadDeviceState to INIT and returns normally. Other failures restore
        /// DeviceState and rethrow.
        /// </summary>
        public void StartReloadSequence()
        {
            ///////////
            // Start reload Sequence
            //
            //		0. Save the old device state
            //		1. Find the device and it's state
            //		2. Start reload
            //		3. Restore the organigal state
            EReloadMode oldDeviceState = dataSet.DeviceState;
            int oldBaudRate = dataSet.SerialDevice.BaudRate;
            ///////////
            try
            {
                GetReloadDeviceState();
                // INIT, the state left when the probe got no usable reply, falls to the default
                // case and throws.
                switch (dataSet.ReloadDeviceState)
                {
                    case EReloadDeviceState.NORMAL:
                        {
                            //
                            // Perform Application boot from application
                            //
                            if (dataSet.ApplicationControlBlockStartAddress == dataSet.BootLoaderControlBlockStartAddress)
                            {
                                PerformCallback(EPlotAction.BOOT_START_BOOT_BUFFER);
                            }
                            else
                            {
                                PerformCallback(EPlotAction.APPLICATION_START_BOOT_BUFFER);
                            }
                            PerformAppBoot(EReloadAction.START_APP_BOOT);
                            dataSet.SerialDevice.BaudRate = oldBaudRate;
                            PerformCallback(EPlotAction.APPLICATION_OK);

                            break;
                        }
                    case EReloadDeviceState.BOOT:
                        {
                            //
                            // Perform Application boot from boot software
                            //
                            if (dataSet.ApplicationControlBlockStartAddress == dataSet.BootLoaderControlBlockStartAddress)
                            {
                                PerformCallback(EPlotAction.BOOT_START_BOOT_BUFFER);
                            }
                            else
                            {
                                PerformCallback(EPlotAction.APPLICATION_START_BOOT_BUFFER);
                            }
                            PerformAppBoot(EReloadAction.START_BOOT);
                            dataSet.SerialDevice.BaudRate = oldBaudRate;
                            PerformCallback(EPlotAction.APPLICATION_OK);

                            break;
                        }
                    // No write script runs for PRIMARY_BOOT; only the two KERNEL actions are
                    // passed, and PerformCallback invokes no callback for them.
                    case EReloadDeviceState.PRIMARY_BOOT:
                        {
                            //
                            // No Reload function available yet
                            //
                            PerformCallback(EPlotAction.KERNEL_START_BOOT_BUFFER);
                            dataSet.SerialDevice.BaudRate = oldBaudRate;
                            PerformCallback(EPlotAction.KERNEL_OK);

                            break;
                        }
                    default:
                        {
                            throw new CR100ReloadException(EReloadResult.ERROR_CAN_NOT_FIND_DEVICE_STATE);
                        }
                }
                dataSet.DeviceState = oldDeviceState;
            }
            catch (CR100ReloadException e1)
            {
                if (e1.GetExceptionNumber() == EReloadResult.ERROR_CANCEL)
                {
                    // Sends UQ through a fresh frame at the SerialDevice's current rate; an
                    // exception from this call leaves the catch block unhandled.
                    PerformAppBoot(EReloadAction.QUIT_BOOT);
                    dataSet.SerialDevice.BaudRate = oldBaudRate;
                    dataSet.ReloadDeviceState = EReloadDeviceState.INIT;
                }
                else
                {
                    dataSet.DeviceState = oldDeviceState;
                    throw e1;
                }
            }
            catch (Exception e)
            {
                dataSet.DeviceState = oldDeviceState;
                throw e;
            }
        }
        #endregion // ICR100ReloadProcessor Members
    }
}
