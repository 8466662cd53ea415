/*
 * Wraps a native CUIManager, forwarding initialization, opening and closing of views, and suspend
 * and resume to Module1.
 */
namespace dtmMANAGERWrapper
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

public partial class CdmUIManager
{
	private unsafe CUIManager* m_pUIManager;

	public unsafe CdmUIManager(CUIManager* pUIManager)
	{
		this.m_pUIManager = pUIManager;
	}

	public unsafe void Initialize(CDTMBase* poDTMBase)
	{
		CDTMBase* ptr;
		if (poDTMBase != null)
		{
			// The same DTM base is passed twice: unchanged as the IDTMNotification pointer, and 4
			// bytes further in as the IContainerServices pointer; the null check keeps a null
			// input null instead of producing address 4.
			ptr = (CDTMBase*)((byte*)poDTMBase + 4);
		}
		else
		{
			ptr = null;
		}
		Module1.UIManagerInitialize(this.m_pUIManager, (IContainerServices*)ptr, (IDTMNotification*)poDTMBase);
	}

	public unsafe void Terminate()
	{
		Module1.UIManagerTerminate(this.m_pUIManager);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool OpenActiveX(CdmFunctionBase oFunction)
	{
		// Passes the native pointer that the function's GetUnmanagedObject returns.
		return Module1.UIManagerOpenActiveX(this.m_pUIManager, oFunction.GetUnmanagedObject());
	}

	public unsafe void CloseAll()
	{
		Module1.UIManagerCloseAll(this.m_pUIManager);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsOpen(string oProgId)
	{
		// Forwards with -1 as the second argument.
		return this.IsOpen(oProgId, -1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool HasOpenViews()
	{
		return Module1.UIManagerHasOpenViews(this.m_pUIManager);
	}

	public unsafe void Suspend([MarshalAs(UnmanagedType.U1)] bool waitAndDispatch)
	{
		Module1.UIManagerSuspend(this.m_pUIManager, waitAndDispatch);
	}

	public unsafe void Resume()
	{
		Module1.UIManagerResume(this.m_pUIManager);
	}
}

}
