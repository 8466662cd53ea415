/*
 * Wraps a caller-supplied native CFunctionBase pointer, forwarding the enabled, checked and
 * visible flags to Module1 and exposing the same address as an IFunction pointer.
 */
namespace dtmMANAGERWrapper
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

public partial class CdmFunctionBase : IdmFunction, IDisposable
{
	private unsafe CFunctionBase* m_pFunctionBase;

	public unsafe CdmFunctionBase(CFunctionBase* pFunctionBase)
	{
		this.m_pFunctionBase = pFunctionBase;
	}

	public virtual unsafe void SetEnabled([MarshalAs(UnmanagedType.U1)] bool enabled)
	{
		Module1.FunctionSetEnabled(this.m_pFunctionBase, enabled);
	}

	public virtual unsafe void SetChecked([MarshalAs(UnmanagedType.U1)] bool @checked)
	{
		Module1.FunctionSetChecked(this.m_pFunctionBase, @checked);
	}

	public virtual unsafe void SetVisible([MarshalAs(UnmanagedType.U1)] bool visible)
	{
		Module1.FunctionSetVisible(this.m_pFunctionBase, visible);
	}

	public unsafe IFunction* GetUnmanagedObject()
	{
		// A C# pointer cast does not adjust the address, so the object is returned from its start.
		return (IFunction*)this.m_pFunctionBase;
	}

	/// <summary>
	/// Empty, so disposing releases nothing here.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
	{
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

}
