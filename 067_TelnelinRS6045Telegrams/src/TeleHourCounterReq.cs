using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Request the hour counter
/// </summary>
public class TeleHourCounterReq : TeleRequest
{
	/// <summary>
	/// Constructor
	/// </summary>
	public TeleHourCounterReq ()
		: base ((ushort) eTeleCmd.HourCounterReq)
	{
	}
} 
}
