using wcl;

namespace Telnelin.BTCrypt
{
    /// <summary>
    /// Pairing with a Bluetooth device.
    /// </summary>
    public class TelnelinBTCrypt
    {
        public static class BTPairing
        {
            /// <summary>
            /// Pairs <paramref name="device"/> through <paramref name="radio"/> with the PIN;
            /// returns the wcl result code (WCL_E_SUCCESS when paired).
            /// </summary>
            public static int PairDevice(wclBluetoothDevice device, wclBluetoothRadio radio, string pin)
            {
                return device.Pair(radio, pin);
            }
        }
    }
}
