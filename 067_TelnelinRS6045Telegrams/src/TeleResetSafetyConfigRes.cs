/*
 * Response telegram with command code 273; it parses no content of its own.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleResetSafetyConfigRes : TeleResponse
	{
		public TeleResetSafetyConfigRes()
			: base(273)
		{

		}
	}
}
