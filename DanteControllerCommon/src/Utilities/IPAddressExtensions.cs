using System.Net;

namespace DanteController.Common.Utilities
{
    public static class IPAddressExtensions
    {
        /// <summary>
        /// True when both addresses have the same mask and the same network under it:
        /// 192.168.1.5/255.255.255.0 and 192.168.1.20/255.255.255.0 do; 10.0.0.5/255.0.0.0 and
        /// 192.168.1.20/255.255.0.0 do not.
        /// </summary>
        public static bool IsInSameSubnet(this IPAddress address, IPAddress mask, IPAddress otherAddress, IPAddress otherMask)
        {
            byte[] bytes = address.GetAddressBytes();
            byte[] maskBytes = mask.GetAddressBytes();
            byte[] otherBytes = otherAddress.GetAddressBytes();
            byte[] otherMaskBytes = otherMask.GetAddressBytes();
            if (bytes.Length != otherBytes.Length || maskBytes.Length != bytes.Length || otherMaskBytes.Length != bytes.Length)
            {
                return false;
            }
            for (int i = 0; i < bytes.Length; i++)
            {
                if (maskBytes[i] != otherMaskBytes[i] || (bytes[i] & maskBytes[i]) != (otherBytes[i] & otherMaskBytes[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
