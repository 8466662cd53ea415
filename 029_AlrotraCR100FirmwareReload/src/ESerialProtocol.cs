/*
 * Byte-sized codes for the serial protocol in use, with zero meaning none.
 */
namespace Alrotra.CR100.FirmwareReload
{
	public enum ESerialProtocol : byte
		{
				NO_PROTOCOL = 0,
				
				
				MULTINENT_PROTOCOL = 1,
				
				
				DAISY_CHIAN_PROTOCOL = 2
		}
		

}
