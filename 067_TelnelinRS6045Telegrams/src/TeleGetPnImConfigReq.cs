using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Get im profinet config request
/// </summary>
public class TeleGetPnImConfigReq : TeleRequest
{
	/// <summary>
	/// Constructor
	/// </summary>
	public TeleGetPnImConfigReq ()
		: base ((ushort) eTeleCmd.GetPnImConfigReq)
	{
	}
} 
}
