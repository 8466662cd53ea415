/*
 * Request telegram with command code 664; it adds nothing to TeleRequest.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TelePnOperatingParameterReq : TeleRequest
	{
		public TelePnOperatingParameterReq()
			: base(664)
		{

		}
	}
}
