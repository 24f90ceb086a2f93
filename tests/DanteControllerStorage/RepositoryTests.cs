using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DanteController.Model;
using DanteController.Storage;
using Xunit;

namespace Tests.DanteControllerStorage
{
    /// <summary>
    /// Add, Remove and ClearDevice go through the WPF Dispatcher's Invoke(Action), which Mono's
    /// WindowsBase lacks, so they are not run here; the steps that take no dispatcher are.
    /// </summary>
    [Collection("Dante repository")]
    public class RepositoryTests
    {
        private static Device NewDevice(string name)
        {
            var device = new Device();
            device.DeviceInfo.Name = name;
            return device;
        }

        [Fact]
        public void ConnectingAndLoadingADeviceRaiseTheirEventsWithItsName()
        {
            var events = new List<string>();
            EventHandler<string> connected = (s, name) => events.Add("connected " + name);
            EventHandler<string> loaded = (s, name) => events.Add("loaded " + name);
            Repository.Storage.DeviceConnected += connected;
            Repository.Storage.DeviceLoaded += loaded;
            try
            {
                Repository.Storage.DeviceConnectedFunc("Mixer");
                Repository.Storage.DeviceLoadedFunc("Mixer");
            }
            finally
            {
                Repository.Storage.DeviceConnected -= connected;
                Repository.Storage.DeviceLoaded -= loaded;
            }
            Assert.Equal(new[] { "connected Mixer", "loaded Mixer" }, events);
        }

        [Fact]
        public void ADeviceThatFailsToConnectIsDroppedWithoutRemovedEvent()
        {
            Repository storage = Repository.Storage;
            var removed = new List<string>();
            EventHandler<string> onRemoved = (s, name) => removed.Add(name);
            storage.Devices = new ObservableCollection<Device> { NewDevice("Amp"), NewDevice("Mixer") };
            storage.deviceNameList = new List<string> { "Amp", "Mixer" };
            storage.DeviceRemoved += onRemoved;
            try
            {
                storage.RemoveOldDevice("Amp");
            }
            finally
            {
                storage.DeviceRemoved -= onRemoved;
            }

            Assert.False(storage.Exist("Amp"));
            Assert.Null(storage["Amp"]);
            Assert.Null(storage["mixer"]);
            Assert.Equal("Mixer", storage["Mixer"].DeviceInfo.Name);
            Assert.Empty(removed);
        }

        [Fact]
        public void WithNoDeviceReportingMasterThereIsNoMasterClock()
        {
            Repository storage = Repository.Storage;
            storage.Devices = new ObservableCollection<Device> { NewDevice("Amp") };
            storage.Devices[0].ClockStatus.PrimaryStatus = "Slave";

            Assert.Null(storage.FindMasterClock());
        }

        [Fact]
        public void IdleOnlyMoreThanFiveSecondsAfterTheLastUpdate()
        {
            Repository storage = Repository.Storage;
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

            storage.LastUpdated = now;
            Assert.False(storage.IsIdle());
            storage.LastUpdated = now - 6000;
            Assert.True(storage.IsIdle());
        }
    }
}
