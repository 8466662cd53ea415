using System;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Command: Set DI outputs.
    /// </summary>
    [Struct(Pack = 1)]
    public class OutputData
    {
        #region Enums
        /// <summary>
        /// The <see cref="OutputData.Outputs"/> values.
        /// </summary>
        public enum Value
        {
            /// <summary>
            /// These values go into the uint slots of Outputs, one per output.
            /// </summary>
            Low = 0,
            High = 1,
            /// <summary>
            /// DoNotTouch leaves an output at its present state, so a caller can change one output
            /// without knowing the others.
            /// </summary>
            DoNotTouch = 2
        }
        #endregion

        #region Properties
        /// <summary>
        ///  输出数据描述。
        /// </summary>
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// Number of array:10
        /// </summary>
        [StructField(Order = 1), StructArray(ArrayType.Embedded, 10)]
        public uint[] Outputs
        {
            get { return m_Outputs; }
            set
            {
                // The array is embedded with a fixed size of 10 elements, so any other length
                // would break the packed layout; a null value throws NullReferenceException here
                // instead.
                if (value.Length != 10)
                    throw new ArrayTypeMismatchException("Array size must be 10.");

                // The array is stored by reference, so later changes by the caller alter the data
                // that will be sent.
                m_Outputs = value;
            }
        }
        #endregion

        #region Fields
        private uint[] m_Outputs;
        #endregion
    }

    /// <summary>
    /// Request for setting DI outputs (Command code: 0x027C).
    /// </summary>
    [Struct(Pack=1)]
    public class SetOutputsReq : CommandRequest
    {
        /// <summary>
        /// Data.
        /// </summary>
        [StructField(Order=3)]
        public OutputData Data;

        /// <summary>
        /// outputs must hold exactly 10 values from Value; the setter on Outputs enforces the
        /// length.
        /// </summary>
        public SetOutputsReq(uint[] outputs)
            : base ((ushort)Commands.CMD_SET_OUTPUTS_0x027C)
        {
            // The descriptor states Size 10 to match the ten embedded elements of Outputs.
            Data = new OutputData
            {
                Descriptor = new DataDescription
                {
                    DataType = DataDescription.DataTypeDef.Byte,
                    Size = 10,
                },
                Outputs = outputs
            };
        }
    }

    /// <summary>
    /// Response for setting DI outputs (Response code: 0x027D).
    /// </summary>
    public class SetOutputsRes : ErrorResponseHandler
    {
        public SetOutputsRes()
            : base ((ushort)Commands.RSP_SET_OUTPUTS_0x027D)
        {
        }
    }
}
