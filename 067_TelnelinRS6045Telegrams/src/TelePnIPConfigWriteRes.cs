/*
 * Response telegram with command code 663; it parses no content of its own.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
	public class TelePnIPConfigWriteRes : TeleResponse
	{
		//--------------------------------------------------------------------------
		public TelePnIPConfigWriteRes()
			: base(663)
		{
		}
	}
}
