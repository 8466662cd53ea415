/*
 * Request with command code 674 whose payload is four bytes: the InterfaceType byte followed by
 * three zero bytes.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
	public class TelePnCuInterfaceReq : TeleRequest
	{
		//--------------------------------------------------------------------------
		public TelePnCuInterfaceReq(byte interfaceType)
			: base(674)
		{
			InterfaceType = interfaceType;
		}

		public byte InterfaceType { get; set; }

		public override byte[] Serialize()
		{
			// InterfaceType can be changed after construction; Serialize uses its current value.
			return base.SerializeBytes(new byte[] { InterfaceType, 0, 0, 0 });
		}
	}
}
