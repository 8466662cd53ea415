/*
 * Response telegram for the device-alignment request; it only binds the base response to the
 * AlignDeviceRes command code.
 */
using Telnelin.RS6045.Telegrams;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
public class TeleAlignDeviceRes : TeleResponse
{
    /// <summary>
    /// <see cref="TeleResponse(ushort)"/>
    /// </summary>
	public TeleAlignDeviceRes ()
		: base ((ushort) eTeleCmd.AlignDeviceRes)
	{
	}
} 
}
