/*
 * Response telegram with command code 647; it parses no content of its own.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleResetPnComConfigRes : TeleResponse
	{
		public TeleResetPnComConfigRes()
			: base(647)
		{

		}
	}
}
