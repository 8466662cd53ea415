using System.Net;
using System.Net.Sockets;

namespace Telnelin.Common.Utils
{
    /// <summary>
    /// Checks of an IPv4 subnet mask and of an address against its mask. The callers were written
    /// against several spellings of the result names; names that mean the same outcome share one
    /// value.
    /// </summary>
    public static class SubnetMask
    {
        public enum eResult
        {
            Valid = 0,

            /// <summary>No mask, not IPv4, or all zeros.</summary>
            Error = 1,
            SM_INVALID = Error,

            /// <summary>The one bits are not contiguous from the top.</summary>
            SequenceError = 2,
            SM_NOT_CONSECUTIVE = SequenceError,
        }

        public enum eCompareResult
        {
            Ok = 0,

            /// <summary>Address or mask missing or invalid; the two cannot be compared.</summary>
            Error = 1,
            CO_INVALID = Error,
            CanNotCompare = Error,
            LAST_ADDRESSING_TO_SUBMASK = Error,

            /// <summary>The address itself is fine but the mask leaves no host part for it
            /// (a /31 or /32 mask): the mask does not fit.</summary>
            ResultIp_NotInSubnet = 2,
            NOT_IN_SUBNET = ResultIp_NotInSubnet,
            DifferentSubnet = ResultIp_NotInSubnet,
            VALID = ResultIp_NotInSubnet,

            /// <summary>All host bits zero: the network address.</summary>
            ResultIp_HostPartZero = 3,
            HOST_PART_ZERO = ResultIp_HostPartZero,
            IsNetworkAddress = ResultIp_HostPartZero,
            SELF_ADDRESSING_TO_SUBMASK = ResultIp_HostPartZero,

            /// <summary>All host bits one: the broadcast address.</summary>
            ResultIp_HostPartFull = 4,
            ALL_HOST_BITS_SET = ResultIp_HostPartFull,
            IsBroadcastAddress = ResultIp_HostPartFull,
            BROADCAST_ADDRESSING_TO_SUBMASK = ResultIp_HostPartFull,

            /// <summary>All network bits zero.</summary>
            ResultIp_NetworkPartZero = 5,
            NETWORK_BIT_ZERO = ResultIp_NetworkPartZero,
            NotPossibleInUse = ResultIp_NetworkPartZero,
            ALL_HOSTS_ADDRESSING_TO_SUBMASK = ResultIp_NetworkPartZero,
        }

        public static eResult CheckAsSubnetMask(this IPAddress subnetMask)
        {
            if (subnetMask == null || subnetMask.AddressFamily != AddressFamily.InterNetwork)
                return eResult.Error;

            uint mask = IPAddressExtensions.ToUInt32(subnetMask);
            if (mask == 0)
                return eResult.Error;

            // Contiguous ones from the top: the inverted mask plus one is a power of two.
            uint inverted = ~mask;
            if ((inverted & (inverted + 1)) != 0)
                return eResult.SequenceError;

            return eResult.Valid;
        }

        public static eCompareResult CheckAddressAgainstSubnetMask(IPAddress address, IPAddress subnetMask)
        {
            if (address.CheckAsAddress() != IPAddressExtensions.eResult.Valid || CheckAsSubnetMask(subnetMask) != eResult.Valid)
                return eCompareResult.Error;

            uint ip = IPAddressExtensions.ToUInt32(address);
            uint mask = IPAddressExtensions.ToUInt32(subnetMask);
            uint hostMask = ~mask;

            if (hostMask <= 1)
                return eCompareResult.ResultIp_NotInSubnet;
            if ((ip & mask) == 0)
                return eCompareResult.ResultIp_NetworkPartZero;
            if ((ip & hostMask) == 0)
                return eCompareResult.ResultIp_HostPartZero;
            if ((ip & hostMask) == hostMask)
                return eCompareResult.ResultIp_HostPartFull;

            return eCompareResult.Ok;
        }

        /// <summary>
        /// The class default mask for the address: 255.0.0.0 (class A), 255.255.0.0 (class B),
        /// 255.255.255.0 otherwise. Null for a missing or non-IPv4 address.
        /// </summary>
        public static IPAddress GetDefaultMaskByAddress(IPAddress address)
        {
            if (address == null || address.AddressFamily != AddressFamily.InterNetwork)
                return null;

            byte first = address.GetAddressBytes()[0];
            if (first < 128)
                return IPAddress.Parse("255.0.0.0");
            if (first < 192)
                return IPAddress.Parse("255.255.0.0");
            return IPAddress.Parse("255.255.255.0");
        }
    }
}
