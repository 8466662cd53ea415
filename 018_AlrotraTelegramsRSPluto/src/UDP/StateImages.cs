using System;
using System.Runtime.InteropServices;
using Telnelin.Interop;

namespace Alrotra.Pluto.UDP
{
    /// <summary>
    /// Pluto state image, version 21, as the event log and the operating parameters carry it and
    /// StructHelper.FromBytes reads it (a sequential value type). The frame is the one of the RS6045
    /// StateImageType1 (Telnelin.RS6045.Telegrams): type byte, operation mode, 18 state bytes with
    /// the scan number in bytes 6 to 9. No document here names the Pluto bit positions; the flags
    /// below take bytes 0 to 2 in the order the views list them, the field triple and the error
    /// code follow the scan number.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct StateImageType21
    {
        public byte TypeID;
        public byte OperationMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] Bits;

        private bool Bit(int byteIndex, int bitIndex)
        {
            return Bits != null && Bits.GetBit(byteIndex, bitIndex);
        }

        public bool IsError { get { return Bit(0, 7); } }
        public bool IsWarning { get { return Bit(0, 6); } }
        public bool IsScreenError { get { return Bit(0, 5); } }
        public bool IsScreenWarn { get { return Bit(0, 4); } }
        public bool IsScreenErrWarn { get { return IsScreenError || IsScreenWarn; } }
        public bool IsEdmError { get { return Bit(0, 3); } }
        public bool IsFieldSelError { get { return Bit(0, 2); } }
        public bool IsPark { get { return Bit(0, 1); } }

        public bool IsOSSD { get { return Bit(1, 7); } }
        public bool IsPfVio { get { return Bit(1, 6); } }
        public bool IsWfVio1 { get { return Bit(1, 5); } }
        public bool IsWfVio2 { get { return Bit(1, 4); } }
        public bool IsRes { get { return Bit(1, 3); } }
        public bool IsClear { get { return Bit(1, 2); } }

        public bool IN1 { get { return Bit(2, 0); } }
        public bool IN2 { get { return Bit(2, 1); } }
        public bool IN3 { get { return Bit(2, 2); } }
        public bool IN4 { get { return Bit(2, 3); } }
        public bool IN5 { get { return Bit(2, 4); } }
        public bool IN6 { get { return Bit(2, 5); } }
        public bool IN7 { get { return Bit(2, 6); } }
        public bool IN8 { get { return Bit(2, 7); } }

        /// <summary>Bytes 6 to 9 in host byte order, as in StateImageType1.</summary>
        public uint ScanNo { get { return Bits == null ? 0 : BitConverter.ToUInt32(Bits, 6); } }

        public ushort SelectedFieldTriple { get { return Bits == null ? (ushort)0 : BitConverter.ToUInt16(Bits, 10); } }

        /// <summary>Letter of the error class (shown as a character before the number).</summary>
        public byte ErrorClass { get { return Bits == null ? (byte)0 : Bits[12]; } }

        public ushort ErrorNum { get { return Bits == null ? (ushort)0 : BitConverter.ToUInt16(Bits, 13); } }
    }

    /// <summary>
    /// Pluto state image, version 23: the version-21 image followed by the field violations, laid
    /// out like StateImageType3.FieldViolation of the RS6045 telegrams (same members, same order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct StateImageType23
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FieldViolation
        {
            public ushort FirstBeam;
            public ushort FirstDist;
            public ushort MinBeam;
            public ushort MinDist;
            public ushort LastBeam;
            public ushort LastDist;
        }

        public StateImageType21 StateImageType21;

        /// <summary>Entries as StateImageType3: set A protection, set A warning, set B protection, set B warning.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public FieldViolation[] FieldViolations;
    }
}
