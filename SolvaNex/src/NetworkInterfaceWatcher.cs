using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace SolvaNex
{
    /// <summary>
    /// The network adapters the locators send their discovery queries from, as they stand at each
    /// call.
    /// </summary>
    public static class NetworkInterfaceWatcher
    {
        /// <summary>
        /// The adapters that are up, loopback left out, as VelreNex's locator base takes them.
        /// </summary>
        public static IEnumerable<NetworkInterface> ActiveNetworkInterfaces
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(ni => ni.OperationalStatus == OperationalStatus.Up
                        && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .ToArray();
            }
        }
    }
}
