/*
 * Response telegram with command code 675; it parses no content of its own.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
	public class TelePnCuInterfaceRes : TeleResponse
	{
		//--------------------------------------------------------------------------
		public TelePnCuInterfaceRes()
			: base(675)
		{
		}
	}
}
