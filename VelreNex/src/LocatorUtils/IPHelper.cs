using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace LocatorUtils
{
    /// <summary>
    /// Address rules of the locators.
    /// </summary>
    public static class IPHelper
    {
        /// <summary>
        /// True when other lies in the subnet of localAddress, one of this machine's IPv4
        /// addresses, as its adapter's mask gives it. False for an address this machine lacks.
        /// </summary>
        public static bool IsInSameNetworkAs(IPAddress localAddress, IPAddress other)
        {
            var local = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(adapter => adapter.GetIPProperties().UnicastAddresses)
                .FirstOrDefault(info => info.Address.Equals(localAddress) && info.IPv4Mask != null);
            if (local == null || other.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }
            byte[] mask = local.IPv4Mask.GetAddressBytes();
            byte[] a = localAddress.GetAddressBytes();
            byte[] b = other.GetAddressBytes();
            for (int i = 0; i < mask.Length; i++)
            {
                if ((a[i] & mask[i]) != (b[i] & mask[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
