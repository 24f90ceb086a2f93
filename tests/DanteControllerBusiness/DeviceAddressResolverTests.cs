using System.Net;
using DanteController.Common.Utilities;
using Xunit;

namespace Tests.DanteControllerBusiness
{
    public class DeviceAddressResolverTests
    {
        /// <summary>
        /// DeviceAddressResolver logs its subnet warning through WPF's Application, which Mono lacks,
        /// so ResolveDeviceAddress can't run here; the subnet rule it rests on does.
        /// </summary>
        [Fact]
        public void AnAddressIsInTheInterfaceSubnetOnlyWithTheSameMaskAndNetwork()
        {
            IPAddress mask = IPAddress.Parse("255.255.255.0");
            IPAddress address = IPAddress.Parse("192.168.1.5");
            Assert.True(address.IsInSameSubnet(mask, IPAddress.Parse("192.168.1.20"), mask));
            Assert.False(address.IsInSameSubnet(mask, IPAddress.Parse("192.168.2.20"), mask));
            Assert.False(address.IsInSameSubnet(mask, IPAddress.Parse("192.168.1.20"), IPAddress.Parse("255.255.0.0")));
        }
    }
}
