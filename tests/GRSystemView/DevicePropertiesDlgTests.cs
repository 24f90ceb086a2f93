using GRSystemView.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRSystemView
{
    public class DevicePropertiesDlgTests
    {
        [Fact]
        public void DhcpResetsAnInvalidAddressAndOkWaitsForEveryFieldToBeValid()
        {
            var device = new Device(DeviceInfo.ProductID.TLP320) { DeviceProps = new CGRDevice(1, DeviceInfo.ProductID.TLP320, null), Name = "GR-A" };
            var vm = new DevicePropertiesDlgVM(device);
            vm.UseDHCP = false;
            vm.IPAddress = "192.0.2.10";
            vm.SubnetMask = "255.255.255.0";
            vm.Gateway = "192.0.2.1";
            vm.DNSAddress1 = "";
            vm.DNSAddress2 = "";
            Assert.True(vm.OkCommand.CanExecute(null));

            vm.IPAddress = "192.0.2.300";
            Assert.False(vm.OkCommand.CanExecute(null));

            vm.UseDHCP = true;
            Assert.Equal("0.0.0.0", vm.IPAddress);
            Assert.Equal("192.0.2.1", vm.Gateway);
            Assert.True(vm.OkCommand.CanExecute(null));

            vm.DeviceName = "GR A";
            Assert.False(vm.OkCommand.CanExecute(null));
        }
    }
}
