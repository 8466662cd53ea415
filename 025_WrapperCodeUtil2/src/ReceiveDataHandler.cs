/*
 * Event signature for text data decoded by a device's receive callback.
 */
using Wrapper.CodeUtil2.Def;

namespace Wrapper.CodeUtil2
{
	public delegate void ReceiveDataHandler(object sender, ReceiveDataHandlerArgs args);
}
