using System;
using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;


namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// see rsnetztelshort.h STATE_IMAGE_TYPE1
/// </summary>
[StructAttribute (Pack = 1)] // pack specifies the byte alignment of the struct members.
public class StateImageType1 : StateImageType, IRawDataAccess
{
	/// <summary>
	/// The field order here sets the binary layout read by BufferSerialization. OperationMode
	/// precedes the 18 _Bits bytes.
	/// </summary>
	[StructFieldAttribute (Order = 1)]
	public byte OperationMode;

	[StructFieldAttribute (Order = 2), StructArray (ArrayType.Static, 18)]
	public byte [] _Bits;

	/// <summary>
	/// A view into _Bits that reads the parent's bytes on each access, so it always reflects the
	/// current state image. It uses the 4 bytes from Offset to Offset+3.
	/// </summary>
	public class ProtectionFunction
	{
		public	bool IsActive
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 7); }
		}
		public	bool IsWfFree
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 6); }
		}
		public	bool IsPfFree
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 5); }
		}
		public	bool IsRestartActive
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 4); }
		}
		public	bool IsFFOutActive
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 3); }
		}
		public	bool IsRestartWfActive
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 2); }
		}
		public	bool IsFFOutWfActive
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 1); }
		}
		public	bool IsWfConfiguredAsPf
		{
			get { return DataAccess.GetBytes ().GetBit (Offset, 0); }
		}

		/// <summary>
		/// The high nibble of the second byte is the bank and the low nibble is field pair 1. Each
		/// nibble ranges 0 to 15.
		/// </summary>
		public ushort SelectedBank
		{
			get { return (ushort) ((DataAccess.GetBytes () [Offset + 1] >> 4) & 0xf) ; }
		}

		public	ushort SelectedFieldPair1
		{
			get { return (ushort) ((DataAccess.GetBytes () [Offset + 1] >> 0) & 0xf) ; }
		}

		public	ushort SelectedFieldPair2
		{
			get { return (ushort) ((DataAccess.GetBytes () [Offset + 2] >> 4) & 0xf) ; }
		}

		public	ushort SelectedFieldPair3
		{
			get { return (ushort) ((DataAccess.GetBytes () [Offset + 2] >> 0) & 0xf) ; }
		}

		public	bool IsWfSeg1Free
		{
			get { return DataAccess.GetBytes ().GetBit (Offset + 3, 7); }
		}
		public	bool IsWfSeg2Free
		{
			get { return DataAccess.GetBytes ().GetBit (Offset + 3, 6); }
		}
		public	bool IsPfSeg1Free
		{
			get { return DataAccess.GetBytes ().GetBit (Offset + 3, 5); }
		}
		public	bool IsPfSeg2Free
		{
			get { return DataAccess.GetBytes ().GetBit (Offset + 3, 4); }
		}
		/// <summary>
		/// Bits 1 and 0 of the fourth byte are not read.
		/// </summary>
		public	bool IsFpSel1
		{
			get { return DataAccess.GetBytes ().GetBit (Offset + 3, 3); }
		}
		public	bool IsFpSel2
		{
			get { return DataAccess.GetBytes ().GetBit (Offset + 3, 2); }
		}




		public ProtectionFunction (IRawDataAccess dataAccess, int  offset)
		{
			DataAccess = dataAccess;
			Offset = offset;
		}

		readonly int Offset;
		readonly IRawDataAccess DataAccess;

	}

	public	ProtectionFunction ProtectionFunctionA;
	public	ProtectionFunction ProtectionFunctionB;

	public StateImageType1 ()
	{
		TypeID = 1;
		// Function A uses _Bits bytes 10 to 13 and B uses 14 to 17, both inside the 18-byte array.
		ProtectionFunctionA = new ProtectionFunction (this, 10);
		ProtectionFunctionB = new ProtectionFunction (this, 14);
	}
	/// <summary>
	/// <see cref="_Bits"/>
	/// </summary>
	public static new int SizeOf
	{
		// The fixed size used to slice the state image out of a reply. Derived types add their own
		// part.
		get { return 20; }
	}

	/// <summary>
	/// Returns the live array, not a copy, so writes through it change the state image.
	/// </summary>
	public	byte []GetBytes ()
	{
		return _Bits;
	}

	/// <summary>
	/// System error status
	/// </summary>
	public bool IsError
	{
		// Bytes 0 to 5 are flag bits, read most significant bit first: GetBit(0, 7) is the top bit
		// of byte 0.
		get { return _Bits.GetBit (0, 7); }
	}

	/// <summary>
	/// System alarm status
	/// </summary>
	public bool IsAlarm
	{
		get { return _Bits.GetBit (0, 6); }
	}

	/// <summary>
	/// Screening state of the optical measurement channels
	/// </summary>
	public	bool IsScreen
	{
		get { return _Bits.GetBit (0, 5); }
	}

	/// <summary>
	/// External device monitoring (EDM)
	/// </summary>
	public	bool IsEdm
	{
		get { return _Bits.GetBit (0, 4); }
	}

	/// <summary>
	/// Field pair error (sender has failed)
	/// </summary>
	public	bool IsFieldPairError
	{
		get { return _Bits.GetBit (0, 3); }
	}

	/// <summary>
	/// Emergency stop error (sender has failed)
	/// </summary>
	public	bool IsEStopError
	{
		get { return _Bits.GetBit (0, 2); }
	}

	/// <summary>
	/// Switching state of all safety-related switching 
	/// outputs channel A (OSSD1a and OSSD2a)
	/// </summary>
	public	bool IsOssdA
	{
		get { return _Bits.GetBit (0, 1); }
	}

	/// <summary>
	/// Switching state of all safety-related switching 
	/// outputs channel B (OSSD1b and OSSD2b)
	/// </summary>
	public	bool IsOssdB
	{
		get { return _Bits.GetBit (0, 0); }
	}

	/// <summary>
	/// State of the input "Test_Reset/Blank_Selector" (Pin 6)
	/// </summary>
	public	bool IsStatusInputSeOn
	{
		get { return _Bits.GetBit (1, 7); }
	}

	/// <summary>
	/// "Mode Park" is active
	/// </summary>
	public	bool IsModePark
	{
		get { return _Bits.GetBit (1, 6); }
	}

	/// <summary>
	///  linkAges of ODSD segment 1 is below the specified value
	/// </summary>
	public	bool IsRflSeg1
	{
		get { return _Bits.GetBit (1, 5); }
	}

	/// <summary>
	///  linkAges of ODSD segment 2 is below the specified value 
	/// </summary>
	public	bool IsRflSeg2
	{
		get { return _Bits.GetBit (1, 4); }
	}

	/// <summary>
	///  linkAges of ODSD segment 3 is below the specified value 
	/// </summary>
	public	bool IsRflSeg3
	{
		get { return _Bits.GetBit (1, 3); }
	}

	/// <summary>
	/// linkAges of ODSD segment 4 is below the specified value 
	/// </summary>
	public	bool IsRflSeg4
	{
		get { return _Bits.GetBit (1, 2); }
	}

	/// <summary>
	/// The OSSD1a is switched off due to reaching a warning range 
	/// </summary>
	public	bool IsOssdWfA
	{
		get { return _Bits.GetBit (1, 1); }
	}

	/// <summary>
	/// The OSSD1b is switched off due to reaching a warning range
	/// </summary>
	public	bool IsOssdWfB
	{
		get { return _Bits.GetBit (1, 0); }
	}

	/// <summary>
	/// Field pair 1 monitored
	/// </summary>
	public	bool IsF1
	{
		get { return _Bits.GetBit (2, 7); }
	}

	/// <summary>
	///  Field pair 2 monitored
	/// </summary>
	public	bool IsF2
	{
		get { return _Bits.GetBit (2, 6); }
	}

	/// <summary>
	/// Field pair 3 monitored
	/// </summary>
	public	bool IsF3
	{
		get { return _Bits.GetBit (2, 5); }
	}

	/// <summary>
	///  Field pair 4 monitored
	/// </summary>
	public	bool IsF4
	{
		get { return _Bits.GetBit (2, 4); }
	}

	/// <summary>
	/// Field pair 5 monitored
	/// </summary>
	public	bool IsF5
	{
		get { return _Bits.GetBit (2, 3); }
	}

	/// <summary>
	/// Field pair 6 monitored
	/// </summary>
	public	bool IsF6
	{
		get { return _Bits.GetBit (2, 2); }
	}

	/// <summary>
	/// Field pair 7 monitored
	/// </summary>
	public	bool IsF7
	{
		get { return _Bits.GetBit (2, 1); }
	}

	/// <summary>
	///  Field pair 8 monitored
	/// </summary>
	public	bool IsF8
	{
		get { return _Bits.GetBit (2, 0); }
	}

	/// <summary>
	/// Field pair 9 monitored
	/// </summary>
	public	bool IsF9
	{
		get { return _Bits.GetBit (3, 7); }
	}

	/// <summary>
	/// Field pair 10 monitored
	/// </summary>
	public bool IsF10
	{
		get { return _Bits.GetBit (3, 6); }
	}

	/// <summary>
	/// Reserve
	/// </summary>
	public	bool IsRes1
	{
		get { return _Bits.GetBit (3, 5); }
	}

	/// <summary>
	/// Reserve
	/// </summary>
	public	bool IsRes2
	{
		get { return _Bits.GetBit (3, 4); }
	}

	public	bool IsEA1
	{
		get { return _Bits.GetBit (3, 3); }
	}

	public	bool IsEA2
	{
		get { return _Bits.GetBit (3, 2); }
	}

	public	bool IsEA3
	{
		get { return _Bits.GetBit (3, 1); }
	}

	public	bool IsEA4
	{
		get { return _Bits.GetBit (3, 0); }
	}

	public	bool IsSE1
	{
		get { return _Bits.GetBit (4, 7); }
	}

	public	bool IsSE2
	{
		get { return _Bits.GetBit (4, 6); }
	}

	public	bool IsNpnPnP
	{
		get { return _Bits.GetBit (4, 5); }
	}

	public	bool IsA1
	{
		get { return _Bits.GetBit (4, 4); }
	}

	public	bool IsA2
	{
		get { return _Bits.GetBit (4, 3); }
	}

	public	bool IsA3
	{
		get { return _Bits.GetBit (4, 2); }
	}

	public	bool IsA4
	{
		get { return _Bits.GetBit (4, 1); }
	}

	public	bool IsMELD
	{
		get { return _Bits.GetBit (4, 0); }
	}

	public	bool IsRecordActive
	{
		get { return _Bits.GetBit (5, 7); }
	}

	/// <summary>
	/// Stored in _Bits bytes 6 to 9 in host byte order, between the flag bytes and the protection
	/// function bytes.
	/// </summary>
	public	uint ScanNo
	{
		get { return BitConverter.ToUInt32 (_Bits, 6) ; }
		set
		{
			byte [] intData = BitConverter.GetBytes (value);
			// Copies all 4 bytes in place, so ScanNo round-trips through the getter.
			System.Array.Copy (intData, 0, _Bits, 6, intData.Length);
		}
	}
}
}
