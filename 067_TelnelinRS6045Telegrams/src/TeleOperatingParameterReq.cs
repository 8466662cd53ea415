/*
 * Request telegram with command code 48; it adds nothing to TeleRequest.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleOperatingParameterReq : TeleRequest
	{
		public TeleOperatingParameterReq()
			: base(48)
		{
			
		}
	}
}
