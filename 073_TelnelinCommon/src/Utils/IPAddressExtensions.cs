using System.Net;
using System.Net.Sockets;

namespace Telnelin.Common.Utils
{
    /// <summary>
    /// Parsing and checking of IPv4 device addresses. The callers were written against two
    /// spellings of the result names; names that mean the same outcome share one value.
    /// </summary>
    public static class IPAddressExtensions
    {
        public enum eResult
        {
            /// <summary>A usable host address.</summary>
            Valid = 0,

            /// <summary>No address given (empty text).</summary>
            AddressNull = 1,
            IP_INVALID_IP_CONTENT = AddressNull,
            INVALID_AND_AMBIGUOUS = AddressNull,
            NotPossibleInUse = AddressNull,

            /// <summary>Text that is not a dotted IPv4 address.</summary>
            AddressError = 2,
            IP_INVALID_IP_FORMAT = AddressError,

            /// <summary>127.x.x.x.</summary>
            LoopbackError = 3,
            IP_LOOPBACK = LoopbackError,

            /// <summary>First byte 0 or 224 and above (multicast, reserved, broadcast).</summary>
            NoValidIpCell = 4,
            IP_OUTOFRANGE = NoValidIpCell,
        }

        /// <summary>
        /// Null for empty text; IPAddress.None (255.255.255.255) for text that is not four
        /// dot-separated numbers 0..255, so CheckAsAddress can tell the two apart.
        /// </summary>
        public static IPAddress Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
                return null;

            string[] parts = text.Trim().Split('.');
            if (parts.Length != 4)
                return IPAddress.None;

            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                byte b;
                if (parts[i].Length == 0 || !byte.TryParse(parts[i].Trim(), out b))
                    return IPAddress.None;
                bytes[i] = b;
            }
            return new IPAddress(bytes);
        }

        public static eResult CheckAsAddress(this IPAddress address)
        {
            if (address == null)
                return eResult.AddressNull;
            if (address.AddressFamily != AddressFamily.InterNetwork || address.Equals(IPAddress.None))
                return eResult.AddressError;

            byte[] bytes = address.GetAddressBytes();
            if (bytes[0] == 127)
                return eResult.LoopbackError;
            if (bytes[0] == 0 || bytes[0] >= 224)
                return eResult.NoValidIpCell;

            return eResult.Valid;
        }

        internal static uint ToUInt32(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}
