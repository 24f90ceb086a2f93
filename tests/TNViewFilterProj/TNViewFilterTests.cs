using System.Collections.Generic;
using System.Linq;
using Model;
using RmrProtocol_V10;
using TNViewFilterProj.ViewModel;
using Xunit;

namespace Tests.TNViewFilterProj
{
    public class TNViewFilterTests
    {
        private readonly Kernel _kernel = new Kernel();
        private readonly Device _main;
        private readonly Device _second;

        public TNViewFilterTests()
        {
            _main = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            _second = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2D8P, "Second");
        }

        [Fact]
        public void ADeviceKeepsItsCheckAcrossInitializeDevicesAndAGoneDeviceLeaves()
        {
            var filter = new TNViewFilter();
            filter.InitializeDevices(new List<Device> { _main, _second });
            int changes = 0;
            filter.DeviceObjsChangedEvent += () => changes++;
            filter.DeviceObjsDictionary[_second.ID].DeviceIsChecked = false;
            Assert.Equal(1, changes);

            _second.Name = "Renamed";
            filter.InitializeDevices(new List<Device> { _second });

            TNViewFilter.DeviceObj entry = filter.DeviceObjs.Single();
            Assert.Equal(_second.ID, entry.IDofDevice);
            Assert.Equal("Renamed", entry.DeviceName);
            Assert.False(entry.DeviceIsChecked);

            filter.InitializeDevices(new List<Device> { _main, _second });
            Assert.True(filter.DeviceObjsDictionary[_main.ID].DeviceIsChecked);
        }

        [Fact]
        public void NothingIsFilteredUntilSomethingIsHiddenAndClearShowsAll()
        {
            var filter = new TNViewFilter();
            filter.InitializeDevices(new List<Device> { _main, _second });
            Assert.True(filter.NoItemsFiltered());
            Assert.False(filter.ClearViewFilter());

            filter.DeviceObjsDictionary[_main.ID].DeviceIsChecked = false;
            Assert.False(filter.NoItemsFiltered());
            filter.Telco = false;
            filter.ShowGroups = false;

            Assert.True(filter.ClearViewFilter());
            Assert.True(filter.NoItemsFiltered());
            Assert.True(filter.ShowGroups);
            Assert.True(filter.Telco);
            Assert.True(filter.DeviceObjsDictionary[_main.ID].DeviceIsChecked);
        }

        [Fact]
        public void CopyViewFilterCopiesExactlyWhenFilterIsDifferentSaysSo()
        {
            var shared = new TNViewFilter();
            shared.InitializeDevices(new List<Device> { _main, _second });
            var working = new TNViewFilter(shared);
            Assert.False(working.FilterIsDifferent(shared));
            Assert.False(shared.CopyViewFilter(working));

            working.DeviceObjsDictionary[_second.ID].DeviceIsChecked = false;
            Assert.True(shared.DeviceObjsDictionary[_second.ID].DeviceIsChecked);
            Assert.True(working.FilterIsDifferent(shared));
            Assert.True(shared.CopyViewFilter(working));
            Assert.False(shared.DeviceObjsDictionary[_second.ID].DeviceIsChecked);
            Assert.False(shared.FilterIsDifferent(working));

            working.Dante = false;
            Assert.True(shared.FilterIsDifferent(working));
            Assert.True(shared.CopyViewFilter(working));
            Assert.Equal(TNViewFilter.TNFilterState.allFiltered, shared.GetDanteFilterState());
        }

        [Fact]
        public void HidingEveryKindIsRefusedOnlyWithoutGroups()
        {
            var filter = new TNViewFilter
            {
                Microphone = false, ProcBlk = false, Fader = false, Telco = false, Voip = false,
                Skype = false, USB = false, Output = false
            };
            Assert.Equal("", filter.IsValid());

            filter.ShowGroups = false;
            Assert.Equal("View filter class cant filter all items", filter.IsValid());

            filter.Skype = true;
            Assert.Equal("", filter.IsValid());
        }
    }
}
