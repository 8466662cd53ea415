using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Response to <see cref="TeleIMZeroConfigWriteReq"/>
/// </summary>
public class TeleIMZeroConfigWriteRes : TeleResponse
{

	/// <summary>
	/// <see cref="TeleResponse(ushort)"/>
	/// </summary>
	public TeleIMZeroConfigWriteRes ()
		: base ((ushort) eTeleCmd.IMZeroConfigWriteRes)
	{
	}

}
}
