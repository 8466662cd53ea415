/*
 * Describes reading and writing the AssemblyNo as a fixed 32-character ASCII buffer.
 * SetAssemblyNoReq (404) sends an AssemblyNoData, while GetAssemblyNoReq (406) sends no payload.
 * Each reply handler is built for the next command number, and only GetAssemblyNoRes deserializes
 * a payload into Data.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;
using Telnelin.Common.Utils;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    //SetAssemblyNo
    //GetAssemblyNo
    [Struct(Pack = 1)]
    public class AssemblyNoData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// This is the raw buffer, mapped as ASCII with a fixed length of 32, and the AssemblyNo
        /// property converts to and from it through ZeroTerminatedCharArrayTool.
        /// </summary>
        [StructField(Order = 1, CharMapping = CharMapping.AsciiBuffer)]
        [StructArray(ArrayType.FixedSize, 32)]
        public char[] _AssemblyNo;

        public string AssemblyNo
        {
            get
            {
                return ZeroTerminatedCharArrayTool.ZeroTerminatedToString(_AssemblyNo);
            }
            set
            {
                // Stores exactly the characters of the string, and a null string throws
                // NullReferenceException.
                _AssemblyNo = value.ToCharArray();
            }
        }
    }

    [Struct(Pack = 1)]
    public class SetAssemblyNoReq : CommandRequest
    {
        [StructField(Order = 3)]
        public AssemblyNoData Data;

        public SetAssemblyNoReq()
            : base((eTeleCmd)404)
        {
            // Size 32 matches the fixed 32-character buffer, and the text itself is assigned
            // afterwards through Data.AssemblyNo.
            Data = new AssemblyNoData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.ASCIIChar,
                    Size = 32
                }
            };
        }
    }

    public class SetAssemblyNoRes : ErrorResponseHandler
    {
        public SetAssemblyNoRes()
            : base(405)
        {
        }
    }

    [Struct(Pack = 1)]
    public class GetAssemblyNoReq : CommandRequest
    {
        public GetAssemblyNoReq()
            : base((eTeleCmd)406)
        {
        }
    }

    public class GetAssemblyNoRes : ErrorResponseHandler
    {
        public GetAssemblyNoRes()
            : base(407)
        {
        }

        public AssemblyNoData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(AssemblyNoData)) as AssemblyNoData;
        }
    }
}
