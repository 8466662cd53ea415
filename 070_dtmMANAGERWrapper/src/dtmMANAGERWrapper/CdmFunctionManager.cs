/*
 * Wraps a native CFunctionManager and keeps a dictionary from function ID to managed
 * CdmFunctionBase. The short CreateFunction overloads forward to fuller ones, filling in
 * AcceptedState.Ignore when no state is given and false for the final argument; GetFunction reads
 * back from the dictionary.
 */
namespace dtmMANAGERWrapper
{
	using System;
	using System.Collections.Generic;

public partial class CdmFunctionManager
{
	private unsafe CFunctionManager* m_pFunctionManager;

	/// <summary>
	/// Keyed by function ID; created empty in the constructor and only read in this file.
	/// </summary>
	private Dictionary<int, CdmFunctionBase> m_Functions;

	public unsafe CdmFunctionManager(CFunctionManager* pFunctionManager)
	{
		this.m_pFunctionManager = pFunctionManager;
		this.m_Functions = new Dictionary<int, CdmFunctionBase>();
	}

	public CdmFunctionBase CreateFunction(int nFunctionID, string labelKey, IdmFunction.AcceptedState eAcceptedState)
	{
		return this.CreateFunction(nFunctionID, labelKey, eAcceptedState, false);
	}

	public CdmFunctionBase CreateFunction(int nFunctionID, string labelKey)
	{
		return this.CreateFunction(nFunctionID, labelKey, IdmFunction.AcceptedState.Ignore, false);
	}

	public CdmFunctionBase CreateFunction(int nFunctionID, string labelKey, string progID, IdmFunction.AcceptedState eAcceptedState)
	{
		return this.CreateFunction(nFunctionID, labelKey, progID, eAcceptedState, false);
	}

	public CdmFunctionBase CreateFunction(int nFunctionID, string labelKey, string progID)
	{
		return this.CreateFunction(nFunctionID, labelKey, progID, IdmFunction.AcceptedState.Ignore, false);
	}

	public CdmFunctionBase CreateFunction(int nFunctionID, dmLibConst.ApplicationId appID, string progID, IdmFunction.AcceptedState eAcceptedState)
	{
		return this.CreateFunction(nFunctionID, appID, progID, eAcceptedState, false);
	}

	public CdmFunctionBase CreateFunction(int nFunctionID, dmLibConst.ApplicationId appID, string progID)
	{
		return this.CreateFunction(nFunctionID, appID, progID, IdmFunction.AcceptedState.Ignore, false);
	}

	public CdmFunctionBase GetFunction(int nFunctionID)
	{
		// The indexer throws KeyNotFoundException for an ID with no entry rather than returning
		// null.
		return this.m_Functions[nFunctionID];
	}
}

}
