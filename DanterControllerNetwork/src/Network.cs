using DanteController.Model.DeviceModel;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DanterController.Network
{
    /// <summary>
    /// Static helpers that find a local adapter by MAC address and copy its details into a
    /// DanteInterface.
    /// </summary>
    public class Network
    {
        /// <summary>
        /// Returns the IPv4 address of the network adapter that has the MAC address provided.
        /// </summary>
        /// <param name="danteInterface"> detailed info about network interface</param>
        /// <returns>IPv4 address as string</returns>
        public static string GetIpOfNetworkMacAddress(string macAddress, ref DanteInterface danteInterface)
        {
            NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            // safety in case the mac address contains dots or is in lower case...
            macAddress = macAddress == null ? "" : macAddress.Replace(".", "").ToUpper();

            // find the network interface which has the MAC address provided.
            foreach (NetworkInterface adapter in allNetworkInterfaces)
            {
                // PhysicalAddress.ToString() yields uppercase hex with no separators, such as
                // "00A0C914C829", so only dots are stripped; a MAC with colons or dashes never
                // matches. A null MAC becomes "", which can match an adapter that reports no
                // hardware address.
                if (macAddress.Equals(adapter.GetPhysicalAddress().ToString()))
                {
                    // The first IPv4 unicast address is returned and stored; IPv6 addresses are
                    // skipped.
                    foreach (var ip in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            danteInterface.IpAddress = ip.Address.ToString();
                            danteInterface.SubnetMask = ip.IPv4Mask.ToString();

                            return ip.Address.ToString();
                        }
                    }
                }
            }
            // Returns "" and leaves danteInterface unchanged when no adapter matches or the
            // matching adapter has no IPv4 address.
            return "";
        }

        /// <summary>
        ///  Get full infomation from networks
        /// </summary>
        public static void GetNetworkInformationFromMac(string macAddress, ref DanteInterface danteInterface)
        {
            NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            // safety in case the mac address contains dots or is in lower case...
            macAddress = macAddress == null ? "" : macAddress.Replace(".", "").ToUpper();

            // find the network interface which has the MAC address provided.
            foreach (NetworkInterface adapter in allNetworkInterfaces)
            {
                if (macAddress.Equals(adapter.GetPhysicalAddress().ToString()))
                {
                    GetIpAddress(adapter, ref danteInterface);

                    danteInterface.IsUp = OperationalStatus.Up == adapter.OperationalStatus;
                    // Speed is in bits per second, so 1,000,000,000 becomes "1000". Integer
                    // division truncates, so anything under 1 Mbps shows "0".
                    danteInterface.LinkSpeed = (adapter.Speed / 1000000).ToString(); // in Mbps
                    danteInterface.NetworkType = adapter.NetworkInterfaceType.ToString();
                    return;
                }
            }
        }

        public static void UpdateDanteInterface(ref DanteInterface danteInterface)
        {
            NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            // safety in case the mac address contains dots or is in lower case...
            string macAddress = danteInterface.MacAddress.Replace(".", "").ToUpper();

            // find the network interface which has the MAC address provided.
            foreach (NetworkInterface adapter in allNetworkInterfaces)
            {
                if (macAddress.Equals(adapter.GetPhysicalAddress().ToString()))
                {
                    GetIpAddress(adapter, ref danteInterface);
                    danteInterface.IsUp = OperationalStatus.Up == adapter.OperationalStatus;
                    danteInterface.LinkSpeed = (adapter.Speed / 1000000).ToString(); // in Mbps
                    danteInterface.NetworkType = adapter.NetworkInterfaceType.ToString();
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// The loop does not stop at the first match, so the last IPv4 address listed is the one
        /// stored. An adapter without IPv4 leaves the fields untouched.
        /// </summary>
        private static void GetIpAddress(NetworkInterface adapter, ref DanteInterface danteInterface)
        {
            foreach (var ip in adapter.GetIPProperties().UnicastAddresses)
            {
                if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    string ipAddress = ip.Address?.ToString();

                    danteInterface.IpAddress = string.IsNullOrEmpty(ipAddress) ? DanteInterface.NoAddress : ipAddress;
                    danteInterface.SubnetMask = ip.IPv4Mask.ToString();
                }
            }
        }

        /// <summary>
        /// Returns the text between the first occurrence of strStart and the following strEnd.
        /// </summary>
        public static string getBetween(string strSource, string strStart, string strEnd)
        {
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                // The search starts after the start marker, so an end marker that appears earlier
                // is ignored. For example, "a]b[x]c" with "[" and "]" gives "x".
                int End = strSource.IndexOf(strEnd, Start);
                // Both markers can be present but out of order, so this check is still needed.
                if (End < 0)
                {
                    return "";
                }
                return strSource.Substring(Start, End - Start);
            }

            return "";
        }
    }
}
