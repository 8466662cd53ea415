using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;
using Telnelin.Compress;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Im profinet response
/// </summary>
public class TeleGetPnImConfigRes : TeleGetConfigRes
{
	/// <summary>
	/// Constructor
	/// </summary>
	public TeleGetPnImConfigRes ()
		: base (eTeleCmd.GetPnImConfigRes)
	{
	}
} }
