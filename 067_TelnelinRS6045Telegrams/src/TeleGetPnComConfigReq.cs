using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Get com profinet config request
/// </summary>
public class TeleGetPnComConfigReq : TeleRequest
{
	/// <summary>
	/// Constructor
	/// </summary>
	public TeleGetPnComConfigReq ()
		: base ((ushort) eTeleCmd.GetPnComConfigReq)
	{
	}
} }
