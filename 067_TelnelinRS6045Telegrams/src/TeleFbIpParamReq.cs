using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Request ip parameter
/// </summary>
public class TeleFbIpParamReq : TeleRequest
{
	/// <summary>
	/// Constructor
	/// </summary>
	public TeleFbIpParamReq ()
		: base ((ushort) eTeleCmd.FbIpParamReq)
	{
	}
} 
}
