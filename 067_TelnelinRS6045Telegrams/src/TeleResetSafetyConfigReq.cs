/*
 * Request telegram with command code 272; it adds nothing to TeleRequest.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleResetSafetyConfigReq : TeleRequest
	{
		public TeleResetSafetyConfigReq()
			: base(272)
		{

		}
	}
}
