/*
 * Request telegram whose command code comes from eTeleCmd.SerialNrReq; it adds nothing else.
 */
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleSerialNumberReq : TeleRequest
	{
		public TeleSerialNumberReq()
			: base((ushort)eTeleCmd.SerialNrReq)
		{

		}
	}
}
