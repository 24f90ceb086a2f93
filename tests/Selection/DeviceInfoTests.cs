using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using Common;
using RmrProtocol_V10;
using Xunit;

namespace Tests.Selection
{
    using DeviceFamily = global::Selection.DeviceFamily;
    using DeviceInfo = global::Selection.DeviceInfo;

    /// <summary>
    /// A discovered unit and its family. DeviceInfo's constructor and its IsAvailable setter name
    /// WPF's CommandManager, which Mono lacks: the device is made without its constructor and
    /// given the discovery info its constructor would keep.
    /// </summary>
    public class DeviceInfoTests
    {
        private static DeviceInfo Device(string serial, params CVTableDevice[] table)
        {
            var discovery = new CDiscovery();
            discovery.VTable.VTableDevice = table;
            var info = new DiscoveryDeviceInfo(new DeviceIdentifier((ushort)EDeviceType.DSP, serial, IPAddress.Loopback), discovery, new DateTime(1));
            var device = (DeviceInfo)FormatterServices.GetUninitializedObject(typeof(DeviceInfo));
            typeof(DeviceInfo).GetField("_discoveryDeviceInfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(device, info);
            return device;
        }

        [Fact]
        public void AHotEntryOfTheTableIsReportedThoughALaterEntryIsCool()
        {
            DeviceInfo device = Device("S-1",
                new CVTableDevice { CpuTemperature = 63m, PowerSupplyTemperature = 40m },
                new CVTableDevice { CpuTemperature = 45m, PowerSupplyTemperature = 41m });

            Assert.Equal(63.0, device.MostCriticalTemperature);
            Assert.Equal(CommonResources.Properties.Resources.TemperatureCritical, device.TemperatureToolTip);
        }

        [Fact]
        public void RemovingTheLastDeviceOfAFamilyTellsTheViewItsAvailabilityChanged()
        {
            var family = new DeviceFamily(null, "7", "Room");
            family.Devices.Add(Device("S-1", new CVTableDevice()));
            var raised = new List<string>();
            family.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            family.HandleDeviceRemoval(new DeviceIdentifier((ushort)EDeviceType.DSP, "S-1", IPAddress.Loopback));

            Assert.Empty(family.Devices);
            Assert.Contains("IsAvailable", raised);
        }
    }
}
