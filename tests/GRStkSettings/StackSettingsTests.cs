using System;
using System.Linq;
using GRStkSettings.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRStkSettings
{
    /// <summary>
    /// The stack and device pages and the IP settings dialog, as the stack settings tab builds
    /// them over the active kernel. The tab itself, the other dialogs and the views need WPF and
    /// GRCommMgr's manager on its dispatcher; the pages are given no manager here.
    /// </summary>
    public class StackSettingsTests
    {
        [Fact]
        public void TheIPDialogSetsInvalidAddressesToZeroAndEnablesOKOnlyWhileAllAreValid()
        {
            var dialog = new IPSettingsDlgVM(false, "10.0.0.300", "10.0.0.1", "255.0.255.0", true, "", "8.8.8.8");

            Assert.Equal(new[] { "0.0.0.0", "10.0.0.1", "0.0.0.0", "", "8.8.8.8" },
                new[] { dialog.IPAddress, dialog.Gateway, dialog.SubnetMask, dialog.DNSAddress1, dialog.DNSAddress2 });
            Assert.True(dialog.CanOkCommand(null));

            dialog.Gateway = "10.0.0";
            Assert.False(dialog.CanOkCommand(null));
            dialog.Gateway = "10.0.0.1";
            dialog.SubnetMask = "255.255.0.255";
            Assert.False(dialog.CanOkCommand(null));
            dialog.SubnetMask = "255.255.240.0";
            Assert.True(dialog.CanOkCommand(null));
            // The address may not stay empty, where the gateway and DNS may.
            dialog.IPAddress = "";
            Assert.False(dialog.CanOkCommand(null));
        }

        [Fact]
        public void TurningDHCPOnTurnsDNSOffAndResetsTheAddressesTypedWrong()
        {
            var dialog = new IPSettingsDlgVM(false, "10.0.0.5", "10.0.0.1", "255.255.255.0", true, "8.8.8.8", "8.8.4.4");
            dialog.IPAddress = "abc";
            dialog.DNSAddress2 = "8.8.4";

            dialog.UseDHCP = true;

            Assert.False(dialog.UseDNS);
            Assert.False(dialog.IsStaticIPSettingEnabled);
            Assert.Equal(new[] { "0.0.0.0", "8.8.8.8", "0.0.0.0" }, new[] { dialog.IPAddress, dialog.DNSAddress1, dialog.DNSAddress2 });
            Assert.True(dialog.CanOkCommand(null));
        }

        [Fact]
        public void TheStackPagesTimeZoneDaylightSavingAndNTPValuesReachTheKernelsStackSettings()
        {
            var kernel = new Kernel();
            var page = new StackMgtVM(kernel, null);
            TimeZoneInfo zone = page.TimeZoneInfoList.First(z => z.Id != TimeZoneInfo.Local.Id);

            page.SelectedTimeZoneInfo = zone;
            page.DateTime_UseDaylightSavings = true;
            page.UseNTPServers = "Off";
            page.NTPServer1 = "ntp1.example";
            page.NTPServer2 = "ntp2.example";

            StackSettings settings = kernel.GetStackSettings();
            Assert.Equal(zone.Id, settings.TimeZone.Id);
            Assert.True(settings.UseDaylightSavings);
            Assert.Equal(new[] { "Off", "ntp1.example", "ntp2.example" }, new[] { settings.NtpClockMaster, settings.NTP_Server1, settings.NTP_Server2 });
            Assert.Equal(zone.Id, new StackMgtVM(kernel, null).SelectedTimeZoneInfo.Id);
        }

        [Fact]
        public void TheDevicePagesAddressNameSerialAndNotificationSettingsReachTheDeviceAndStackSettings()
        {
            // Made as the kernel's device factory makes a GR unit, without the pin file it reads
            // beside the program, which under Mono is Mono's own folder.
            var kernel = new Kernel();
            var unit = new CGRDevice(1, DeviceInfo.ProductID.TLP320, null) { Name = "GR-A" };
            var device = new Device(DeviceInfo.ProductID.TLP320) { DeviceProps = unit };
            var page = new DeviceMgtVM(device, kernel, null);

            page.IPAddress = "192.168.1.20";
            page.Subnet = "255.255.255.0";
            page.Gateway = "192.168.1.1";
            page.DNSAddress1 = "192.168.1.2";
            page.MulticastIPAddress = "224.0.0.9";
            page.DeviceName = "GR-Main";
            page.SelectedBaudRateIndex = 3;
            page.SelectedSerialEchoIndex = 1;
            page.SelectedFlowControlIndex = 1;
            page.UseSMTP = true;
            page.EmailGroup = "admins";

            Assert.Equal(new[] { "192.168.1.20", "255.255.255.0", "192.168.1.1", "192.168.1.2", "224.0.0.9", "GR-Main" },
                new[] { unit.EthernetValuesObject.IPAddress, unit.EthernetValuesObject.SubnetMask, unit.EthernetValuesObject.Gateway, unit.EthernetValuesObject.DNSAddress1, unit.DanteCustEvtMulticastIPAddress, unit.Name });
            Assert.Equal(new byte[] { 3, 1, 1 }, new[] { unit.SerialPort.BaudRate, unit.SerialPort.Echo, unit.SerialPort.FlowControl });
            Assert.True(kernel.GetStackSettings().UseSMTP);
            Assert.Equal("admins", kernel.GetStackSettings().EmailGroup);

            // A text that is no address stays on the page; the device keeps its last valid one.
            page.IPAddress = "192.168.1";
            Assert.Equal("192.168.1", page.IPAddress);
            Assert.Equal("192.168.1.20", unit.EthernetValuesObject.IPAddress);

            // Turning static addresses on puts 0.0.0.0 where the page holds a wrong one.
            page.StaticIPAddressEnable = true;
            Assert.False(unit.EthernetValuesObject.DHCPEnable);
            Assert.Equal("0.0.0.0", unit.EthernetValuesObject.IPAddress);
        }
    }
}
