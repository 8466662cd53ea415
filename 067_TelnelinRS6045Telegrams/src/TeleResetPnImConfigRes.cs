/*
 * Response telegram with command code 655; it parses no content of its own.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleResetPnImConfigRes : TeleResponse
	{
		public TeleResetPnImConfigRes()
			: base(655)
		{

		}
	}
}
