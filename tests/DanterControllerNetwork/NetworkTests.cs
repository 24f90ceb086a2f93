using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using DanteController.Model.DeviceModel;
using Xunit;

namespace Tests.DanterControllerNetwork
{
    public class NetworkTests
    {
        [Fact]
        public void ReadsTheAddressOfTheInterfaceWithTheMacAddress()
        {
            var unknown = new DanteInterface { IpAddress = "kept" };
            DanterController.Network.Network.GetNetworkInformationFromMac("00.00.5e.00.53.ff", ref unknown);
            Assert.Equal("kept", unknown.IpAddress);
            Assert.Equal("", DanterController.Network.Network.GetIpOfNetworkMacAddress("00.00.5e.00.53.ff", ref unknown));

            // A real interface of this machine with a hardware address and an IPv4 address, if any.
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(a =>
                a.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0) &&
                a.GetIPProperties().UnicastAddresses.Any(u => u.Address.AddressFamily == AddressFamily.InterNetwork));
            if (adapter == null)
            {
                return;
            }
            UnicastIPAddressInformation ipv4 = adapter.GetIPProperties().UnicastAddresses.First(u => u.Address.AddressFamily == AddressFamily.InterNetwork);
            // Dante gives MAC addresses in lower case with dots, e.g. "02.fc.00.00.00.01".
            string mac = string.Join(".", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("x2")));

            var found = new DanteInterface { MacAddress = mac };
            DanterController.Network.Network.GetNetworkInformationFromMac(mac, ref found);
            Assert.Equal(ipv4.Address.ToString(), found.IpAddress);
            Assert.Equal(ipv4.IPv4Mask.ToString(), found.SubnetMask);
            Assert.Equal(adapter.OperationalStatus == OperationalStatus.Up, found.IsUp);
            Assert.Equal((adapter.Speed / 1000000).ToString(), found.LinkSpeed);

            var byIp = new DanteInterface();
            Assert.Equal(ipv4.Address.ToString(), DanterController.Network.Network.GetIpOfNetworkMacAddress(mac, ref byIp));
            Assert.Equal(ipv4.IPv4Mask.ToString(), byIp.SubnetMask);
        }
    }
}
