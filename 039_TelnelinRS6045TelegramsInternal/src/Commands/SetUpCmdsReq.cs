/*
 * Set-up and factory telegrams covering the CPU assembly number, factory data, activation of the
 * measurement hardware, angle and TDC hit-counter adjustment, and laser voltages. Each exchange
 * pairs a CommandRequest subclass with an ErrorResponseHandler subclass. The request is built with
 * its command code and, when it sends data, a DataDescription descriptor sized to the values that
 * follow. The response either has no payload or decodes one with BufferSerialization.Deserialize
 * into a Pack=1 layout class. Set requests create their descriptor in the constructor and expose
 * Data as a public field for the caller to fill before sending, while get responses fill Data only
 * in DeserialzeData.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Common.Utils;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Holds a descriptor followed by a fixed block of 32 characters, and is used both to send and
    /// to receive the assembly number.
    /// </summary>
    [Struct(Pack = 1)]
    public class CpuAssemblyNoData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// Serialized as FixedSizeAscii in a 32-element array. The serializer works on this raw
        /// field, while callers go through the CpuAssemblyNo property.
        /// </summary>
        [StructField(Order = 1, CharMapping = CharMapping.FixedSizeAscii)]
        [StructArray(ArrayType.WordArray, 32)]
        public char[] _CpuAssemblyNo;

        /// <summary>
        /// String view of _CpuAssemblyNo. The setter stores the characters of the given string
        /// unchanged, without padding or cutting them to the declared 32. A null value throws
        /// NullReferenceException from ToCharArray.
        /// </summary>
        public string CpuAssemblyNo
        {
            get { return ZeroTerminatedCharArrayTool.ZeroTerminatedToString(_CpuAssemblyNo); }
            set { _CpuAssemblyNo = value.ToCharArray(); }
        }
    }

    [Struct(Pack = 1)]
    public class SetCpuAssemblyNoReq : CommandRequest
    {
        [StructField(Order = 3)]
        public CpuAssemblyNoData Data;

        public SetCpuAssemblyNoReq()
            : base((UInt16)RS6045Command.LCOM_CMD_SET_CPU_ASSEMLY_NO)
        {
            // Size 32 matches the 32-element character array. The number itself still has to be
            // set through Data.CpuAssemblyNo.
            Data = new CpuAssemblyNoData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_String,
                    Size = 32
                },
            };
        }
    }

    /// <summary>
    /// Asks for the stored number. GetCpuAssemblyNoRes decodes the reply into the same
    /// CpuAssemblyNoData layout that is used for setting it.
    /// </summary>
    [Struct(Pack = 1)]
    public class GetCpuAssemblyNoReq : CommandRequest
    {
        public GetCpuAssemblyNoReq()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_CPU_ASSEMLY_NO)
        {
        }
    }

    /// <summary>
    /// Acknowledgement only; it declares no payload.
    /// </summary>
    public class SetCpuAssemblyNoRes : ErrorResponseHandler
    {
        public SetCpuAssemblyNoRes()
            : base((UInt16)RS6045Command.LCOM_CMD_SET_CPU_ASSEMLY_NO_RES)
        {
        }
    }

    public class GetCpuAssemblyNoRes : ErrorResponseHandler
    {
        public CpuAssemblyNoData Data { get; private set; }

        public GetCpuAssemblyNoRes()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_CPU_ASSEMLY_NO_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // The as cast leaves Data null when deserialization yields no CpuAssemblyNoData.
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(CpuAssemblyNoData)) as CpuAssemblyNoData;
        }
    }

    /// <summary>
    /// Factory calibration block: a descriptor, then 22 values at Orders 1 to 22, all 32-bit. All
    /// are unsigned except the two TDC stop corrections, which are Int32 and may be negative. A new
    /// field needs the next free Order so that the existing positions stay unchanged.
    /// </summary>
    [Struct(Pack = 1)]
    public class FactoryDataData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 Version { get; set; }

        [StructField(Order = 2)]
        public UInt32 ApdNomVoltage { get; set; }

        [StructField(Order = 3)]
        public UInt32 ApdGradient { get; set; }

        [StructField(Order = 4)]
        public UInt32 ApdBreakVoltage { get; set; }

        [StructField(Order = 5)]
        public UInt32 ApdBreakVoltageDetected { get; set; }

        [StructField(Order = 6)]
        public UInt32 TransmVoltage { get; set; }

        [StructField(Order = 7)]
        public UInt32 TdcResolution { get; set; }

        [StructField(Order = 8)]
        public Int32 TdcStop2Correction { get; set; }

        [StructField(Order = 9)]
        public Int32 TdcStop3Correction { get; set; }

        [StructField(Order = 10)]
        public UInt32 MeasStartOffset { get; set; }

        [StructField(Order = 11)]
        public UInt32 ZeroImpulseDelay { get; set; }

        [StructField(Order = 12)]
        public UInt32 Range { get; set; }

        [StructField(Order = 13)]
        public UInt32 Tpd1Max { get; set; }

        [StructField(Order = 14)]
        public UInt32 Tpd1Min { get; set; }

        [StructField(Order = 15)]
        public UInt32 Tpd1Mean { get; set; }

        [StructField(Order = 16)]
        public UInt32 Tpd2Max { get; set; }

        [StructField(Order = 17)]
        public UInt32 Tpd2Min { get; set; }

        [StructField(Order = 18)]
        public UInt32 Tpd2Mean { get; set; }

        [StructField(Order = 19)]
        public UInt32 RefMeasCorrection { get; set; }
        
        /// <summary>
        /// Orders 20 to 22 follow RefMeasCorrection. The layout carries two version fields, Version
        /// at Order 1 and Version2 here.
        /// </summary>
        [StructField(Order = 20)]
        public UInt32 Version2 { get; set; }
        
        [StructField(Order = 21)]
        public UInt32 RefUbrMeasPos { get; set; }
        
        [StructField(Order = 22)]
        public UInt32 RefBrightMeasPos { get; set; }
    }

    /// <summary>
    /// Sends only the command code; GetFactoryDataRes decodes the reply.
    /// </summary>
    [Struct(Pack = 1)]
    public class GetFactoryDataReq : CommandRequest
    {
        public GetFactoryDataReq()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_FACTORY_DATA)
        {
        }
    }

    public class GetFactoryDataRes : ErrorResponseHandler
    {
        public FactoryDataData Data { get; private set; }

        public GetFactoryDataRes()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_FACTORY_DATA_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // Data stays null if the deserializer returns anything other than FactoryDataData.
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(FactoryDataData)) as FactoryDataData;
        }
    }

    /// <summary>
    /// Neither the request nor the reply carries a payload, so the outcome comes only through the
    /// base error handling of ActivateMeasHwRes.
    /// </summary>
    [Struct(Pack = 1)]
    public class ActivateMeasHwReq : CommandRequest
    {
        public ActivateMeasHwReq()
            : base((UInt16)RS6045Command.LCOM_CMD_ACTIVATE_MEAS_HW)
        {
        }
    }

    public class ActivateMeasHwRes : ErrorResponseHandler
    {
        public ActivateMeasHwRes()
            : base((UInt16)RS6045Command.LCOM_CMD_ACTIVATE_MEAS_HW_RES)
        {
        }
    }

    /// <summary>
    /// Holds a descriptor plus one 32-bit target index.
    /// </summary>
    [Struct(Pack = 1)]
    public class CalculateAngleReqData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 TargetIndex { get; set; }
    }

    [Struct(Pack = 1)]
    public class CalculateAngleAdjReq : CommandRequest
    {
        [StructField(Order = 3)]
        public CalculateAngleReqData Data { get; private set; }

        public CalculateAngleAdjReq(UInt32 index)
            : base((UInt16)RS6045Command.LCOM_CMD_CALCULATE_ANGLE_ADJ)
        {
            // Size 1 covers the single TargetIndex value that the caller supplies.
            Data = new CalculateAngleReqData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U32,
                    Size = 1
                },
                TargetIndex = index
            };
        }
    }

    public class CalculateAngleAdjRes : ErrorResponseHandler
    {
        public CalculateAngleAdjRes()
            : base((UInt16)RS6045Command.LCOM_CMD_CALCULATE_ANGLE_ADJ_RES)
        {
        }
    }

    /// <summary>
    /// Carries no payload in either direction, like ActivateMeasHwReq.
    /// </summary>
    [Struct(Pack = 1)]
    public class CalculateTdcHitcounterAdjReq : CommandRequest
    {
        public CalculateTdcHitcounterAdjReq()
            : base((UInt16)RS6045Command.LCOM_CMD_CALC_TDC_ADJ)
        {
        }
    }

    public class CalculateTdcHitcounterAdjRes : ErrorResponseHandler
    {
        public CalculateTdcHitcounterAdjRes()
            : base((UInt16)RS6045Command.LCOM_CMD_CALC_TDC_ADJ_RES)
        {
        }
    }

    /// <summary>
    /// Holds a descriptor, then a single 32-bit voltage that only GetLaserActVoltRes fills.
    /// </summary>
    [Struct(Pack = 1)]
    public class LaserActVoltData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 LaserActVolt { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetLaserActVoltReq : CommandRequest
    {
        /// <summary>
        /// Read-only request; this file declares no set request for this value.
        /// </summary>
        public GetLaserActVoltReq() : base((UInt16)RS6045Command.GET_LASER_ACT_VOLT)
        {
        }
    }

    public class GetLaserActVoltRes : ErrorResponseHandler
    {
        public LaserActVoltData Data { get; private set; }

        public GetLaserActVoltRes()
            : base((UInt16)RS6045Command.GET_LASER_ACT_VOLT_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(LaserActVoltData)) as LaserActVoltData;
        }
    }

    [Struct(Pack = 1)]
    public class LaserFlashNomVoltData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 LaserFlashNomVolt { get; set; }
    }

    [Struct(Pack = 1)]
    public class SetLaserFlashNomVoltReq : CommandRequest
    {
        /// <summary>
        /// A public field so the caller can set LaserFlashNomVolt after construction; the
        /// constructor leaves it at 0.
        /// </summary>
        [StructField(Order = 3)]
        public LaserFlashNomVoltData Data;
        public SetLaserFlashNomVoltReq()
            : base((UInt16)RS6045Command.LCOM_CMD_SET_LASER_FLASH_NOM_VOLT)
        {
            // Size 1 counts the one 32-bit voltage after the descriptor.
            Data = new LaserFlashNomVoltData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U32,
                    Size = 1
                },
            };
        }
    }

    [Struct(Pack = 1)]
    public class GetLaserFlashNomVoltReq : CommandRequest
    {
        public GetLaserFlashNomVoltReq()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_LASER_FLASH_NOM_VOLT)
        {
        }
    }

    public class SetLaserFlashNomVoltRes : ErrorResponseHandler
    {
        public SetLaserFlashNomVoltRes()
            : base((UInt16)RS6045Command.LCOM_CMD_SET_LASER_FLASH_NOM_VOLT_RES)
        {
        }
    }

    /// <summary>
    /// Decodes into the same LaserFlashNomVoltData layout that the set request sends, so a value
    /// read back can be written again unchanged.
    /// </summary>
    public class GetLaserFlashNomVoltRes : ErrorResponseHandler
    {
        public LaserFlashNomVoltData Data { get; private set; }

        public GetLaserFlashNomVoltRes()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_LASER_FLASH_NOM_VOLT_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(LaserFlashNomVoltData)) as LaserFlashNomVoltData;
        }
    }

    /// <summary>
    /// Same shape as LaserFlashNomVoltData: a descriptor and one 32-bit voltage.
    /// </summary>
    [Struct(Pack = 1)]
    public class LaserNomVoltData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 LaserNomVolt { get; set; }
    }
}
