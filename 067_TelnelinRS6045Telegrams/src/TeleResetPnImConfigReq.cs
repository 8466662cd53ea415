/*
 * Request telegram with command code 654; it adds nothing to TeleRequest.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleResetPnImConfigReq : TeleRequest
	{
		public TeleResetPnImConfigReq()
			: base(654)
		{

		}
	}
}
