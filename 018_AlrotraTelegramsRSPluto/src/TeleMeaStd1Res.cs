using System;
using System.Runtime.InteropServices;
using Alrotra.Pluto.UDP;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.Interop;

namespace Alrotra.Telegrams.RS.Pluto
{
    /// <summary>
    /// Reply to TeleMeaStd1Req: the Pluto state image, then the measured contour. The layout after
    /// the state image is that of the RS6045 TeleMeaStd1Res (Telnelin.RS6045.Telegrams): start,
    /// stop, resolution and reserve as ushorts, four info bytes, then distance and attribute per beam.
    /// </summary>
    public class TeleMeaStd1Res : TeleResponse
    {
        private readonly DataContent m_Content = new DataContent();

        public TeleMeaStd1Res()
            : base((ushort)eTeleCmd.MeaStd1Res)
        {
        }

        public DataContent Content
        {
            get { return m_Content; }
        }

        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);
            m_Content.Deserialize(data, TeleBase.CmdSize + StatusSize);
        }

        public class DataContent
        {
            private const int DescriptionSize = 8; // start, stop, resolution, reserve
            private const int InfoSize = 4;

            public StateImageType21 StateImage { get; private set; }
            public ushort StartIdx { get; private set; }
            public ushort StopIdx { get; private set; }
            public ushort Resolution { get; private set; }
            public ushort Reserve { get; private set; }

            /// <summary>Bit 0 of the first info byte.</summary>
            public bool IsFpDynamic { get; private set; }

            /// <summary>Second info byte: changes when the monitored field pair changes.</summary>
            public ushort GetMonitoredFpCounter { get; private set; }

            public MeaVal[] MeaValues { get; private set; }

            public void Deserialize(byte[] data, int offsetData)
            {
                int stateImageSize = Marshal.SizeOf(typeof(StateImageType21));
                int offset = offsetData + stateImageSize + DescriptionSize + InfoSize;
                if (data.Length < offset)
                {
                    throw new ResponseIncompleteException(data);
                }

                StateImage = StructHelper.FromBytes<StateImageType21>(data, offsetData, stateImageSize);
                int pos = offsetData + stateImageSize;
                var description = new BeamDescription
                {
                    Start = BitConverter.ToUInt16(data, pos),
                    Stop = BitConverter.ToUInt16(data, pos + 2),
                    Resolution = BitConverter.ToUInt16(data, pos + 4),
                    Reserved = BitConverter.ToUInt16(data, pos + 6),
                };
                StartIdx = description.Start;
                StopIdx = description.Stop;
                Resolution = description.Resolution;
                Reserve = description.Reserved;
                IsFpDynamic = (data[pos + 8] & 0x1) == 1;
                GetMonitoredFpCounter = data[pos + 9];

                int nrBeams = BeamDescriptionTool.GetBeamCount(description);
                if (!BeamDescriptionTool.IsPlausible(description, TeleMeasurementDefs.BEAM_INDEX_MAX)
                    || nrBeams == 0 || data.Length - offset != 4 * nrBeams)
                {
                    throw new ResponseInconsistentNumberMeaValuesException(StartIdx, StopIdx, Resolution, data.Length, offset);
                }

                var values = new MeaVal[nrBeams];
                for (int i = 0; i < nrBeams; i++, offset += 4)
                {
                    ushort index = (ushort)Math.Min(StartIdx + i * Resolution, StopIdx);
                    values[i] = new MeaVal(BitConverter.ToUInt16(data, offset), BitConverter.ToUInt16(data, offset + 2), index);
                }
                MeaValues = values;
            }

            /// <summary>
            /// A measured beam with the violation bits of its attribute, in the bit groups of the
            /// RS6045 MeaVal: protection field bits 0/1, first warning field bits 3/4, second
            /// warning field bits 9/10 (field and reference contour), reflector mark bit 12.
            /// </summary>
            public class MeaVal : TeleMeaOnlyRes.DataContent.MeaVal
            {
                public MeaVal(ushort distance, ushort attribute, ushort index)
                    : base(distance, attribute, index)
                {
                }

                private bool Bit(int bit)
                {
                    return ((Attribute >> bit) & 0x1) == 1;
                }

                public bool IsPfViolated { get { return Bit(0); } }
                public bool IsPfRefConViolated { get { return Bit(1); } }
                public bool IsWf1Violated { get { return Bit(3); } }
                public bool IsWf1RefConViolated { get { return Bit(4); } }
                public bool IsWf2Violated { get { return Bit(9); } }
                public bool IsWf2RefConViolated { get { return Bit(10); } }
                public bool IsReflectorMarkIdent { get { return Bit(12); } }
            }
        }
    }
}
