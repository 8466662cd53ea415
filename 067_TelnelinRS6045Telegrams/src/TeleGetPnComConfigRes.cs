using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;
using Telnelin.Compress;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Com profinet response
/// </summary>
public class TeleGetPnComConfigRes : TeleGetConfigRes
{
	/// <summary>
	/// Constructor
	/// </summary>
	public TeleGetPnComConfigRes ()
		: base (eTeleCmd.GetPnComConfigRes)
	{
	}
} }
