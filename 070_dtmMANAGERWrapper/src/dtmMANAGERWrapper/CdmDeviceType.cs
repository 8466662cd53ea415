/*
 * Wraps a native CDeviceType that is either borrowed from the caller or allocated here, and adds a
 * static dotted-version comparison and an OEM name lookup. Overloads of the Add methods fill in
 * defaults: an empty name, Communication_Required, or LevelOfSupport_Partial.
 */
namespace dtmMANAGERWrapper
{
	using System;

public partial class CdmDeviceType : IDisposable
{
	/// <summary>
	/// Set only by the parameterless constructor, so it is null whenever the instance wraps a
	/// caller's pointer.
	/// </summary>
	private unsafe CDeviceType* m_pMyDeviceType;

	private unsafe CDeviceType* m_pDeviceType;

	public unsafe CdmDeviceType(CDeviceType* pDeviceType)
	{
		this.m_pMyDeviceType = null;
		this.m_pDeviceType = pDeviceType;
	}

	public unsafe CdmDeviceType()
	{
		// If DeviceTypeConstruct throws, the finally block deletes the raw 20-byte block; a null
		// allocation leaves both fields null.
		CDeviceType* ptr = (CDeviceType*)Module1.@new(20u);
		bool constructed = false;
		CDeviceType* pMyDeviceType;
		try
		{
			if (ptr != null)
			{
				pMyDeviceType = Module1.DeviceTypeConstruct(ptr);
			}
			else
			{
				pMyDeviceType = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(ptr);
			}
		}
		this.m_pDeviceType = pMyDeviceType;
		this.m_pMyDeviceType = pMyDeviceType;
	}

	public unsafe CDeviceType* GetUnmanagedCDeviceType()
	{
		return this.m_pDeviceType;
	}

	/// <summary>
	/// Compares part by part as integers, treating missing or unparsable parts as 0: "1.2" equals
	/// "1.2.0", and "1.10" against "1.9" returns 1 because 10 &gt; 9.
	/// </summary>
	public static int CompareVerInfo_Version(string lhs, string rhs)
	{
		string[] lhsParts = lhs.Split(new char[1]
		{
			'.'
		});
		string[] rhsParts = rhs.Split(new char[1]
		{
			'.'
		});
		for (int i = 0; i < Math.Max(lhsParts.Length, rhsParts.Length); i++)
		{
			int lhsPart = 0;
			int rhsPart = 0;
			if (i < lhsParts.Length)
			{
				int.TryParse(lhsParts[i], out lhsPart);
			}
			if (i < rhsParts.Length)
			{
				int.TryParse(rhsParts[i], out rhsPart);
			}
			if (lhsPart > rhsPart)
			{
				return 1;
			}
			if (lhsPart < rhsPart)
			{
				return -1;
			}
		}
		return 0;
	}

	public string GetOemByManufacturer(uint manufacturerId)
	{
		// Returns the name of the OemId member that has this value, or an empty string when no
		// member has it.
		if (Enum.IsDefined(typeof(OemId), manufacturerId))
		{
			return Enum.ToObject(typeof(OemId), manufacturerId).ToString();
		}
		return "";
	}

	public void AddBusCategory(string oBusCategory, string oBusCategoryName)
	{
		this.AddBusCategory(oBusCategory, oBusCategoryName, dmLibConst.CommunicationType.Communication_Required);
	}

	public void AddBusCategory(string oBusCategory)
	{
		this.AddBusCategory(oBusCategory, "", dmLibConst.CommunicationType.Communication_Required);
	}

	public void AddCurrentDataSetFormat(string oDataSetID)
	{
		this.AddCurrentDataSetFormat(oDataSetID, "");
	}

	public void AddSupportedDataSetFormat(string oDataSetID, dmLibConst.LevelOfSupport eLevel)
	{
		this.AddSupportedDataSetFormat(oDataSetID, eLevel, "");
	}

	public void AddSupportedDataSetFormat(string oDataSetID)
	{
		this.AddSupportedDataSetFormat(oDataSetID, dmLibConst.LevelOfSupport.LevelOfSupport_Partial, "");
	}

	public unsafe void Clear()
	{
		Module1.DeviceTypeClear(this.m_pDeviceType);
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

}
