/*
 * Request telegram with command code 656; it adds nothing to TeleRequest.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
	public class TelePnImConstParamReq : TeleRequest
	{
		public TelePnImConstParamReq()
			: base(656)
		{
			
		}
	}
}
