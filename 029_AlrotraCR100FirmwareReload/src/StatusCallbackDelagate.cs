/*
 * Cdecl callback signature for native code, where data marshals as an ANSI string and abort is
 * passed by reference.
 */
using System.Runtime.InteropServices;

namespace Alrotra.CR100.FirmwareReload
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void StatusCallbackDelagate([MarshalAs(UnmanagedType.LPStr), Out] string data, byte plotAction, byte plotMode, ref byte abort, uint start, uint stop);
}
