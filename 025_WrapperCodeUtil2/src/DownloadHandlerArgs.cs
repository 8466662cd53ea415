/*
 * Event signature and argument type for downloads; the arguments carry no data.
 */
using System;

namespace Wrapper.CodeUtil2
{
	public delegate int DownloadHandler(object sender, DownloadHandlerArgs args);

	public class DownloadHandlerArgs : EventArgs
	{
		public DownloadHandlerArgs()
		{
		}
	}
}
