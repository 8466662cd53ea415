using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	/// <summary>
	/// Provider which display error message.
	/// </summary>
	public class ErrorProviderNativeWindowHook : NativeWindow
	{
		/// <summary>
		/// Set once the handle is released; nothing in this class clears it again.
		/// </summary>
		internal bool mBlnTrigerRefresh;

		private int mInt407Count;

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x407) //Hooks the undocumented WM_USER message that's responsible for the TT_ACTIVATED message (since the WM_TT* messages are useless)
			{
				// Only four 0x407 messages in a row release the handle; any other message resets
				// the run.
				mInt407Count++;
				if (mInt407Count > 3)
				{ //Trigger 3 or more 407 messages as they're used for other functionality.
					ReleaseHandle();
					mBlnTrigerRefresh = true; //Don't refresh inside this message - it tends to freeze
				}
			}
			else
			{ mInt407Count = 0; }
			base.WndProc(ref m);
		}
	}
}
