/*
 * Request telegram with command code 646; it adds nothing to TeleRequest.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleResetPnComConfigReq : TeleRequest
	{
		public TeleResetPnComConfigReq()
			: base(646)
		{

		}
	}
}
