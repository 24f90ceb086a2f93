using System.Collections.Generic;
using HDLViewFilterProj.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;

namespace Tests.HDLViewFilterProj
{
    public class HDLViewFilterTests
    {
        [Fact]
        public void ClearingShowsEveryKindAndDeviceAgain()
        {
            var filter = new HDLViewFilter();
            var kernel = new Kernel();
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            filter.InitializeDevices(new List<Device> { main });
            filter.Microphone = false;
            filter.Dante = false;
            filter.ShowGroups = false;
            filter.DeviceObjsDictionary[main.ID].DeviceIsChecked = false;
            Assert.False(filter.NoItemsFiltered());

            Assert.True(filter.ClearViewFilter());

            Assert.True(filter.NoItemsFiltered());
            Assert.True(filter.Microphone && filter.Dante && filter.ShowGroups && filter.ShowGroupMembers);
            Assert.True(filter.DeviceObjsDictionary[main.ID].DeviceIsChecked);
            Assert.False(filter.ClearViewFilter());
        }

        [Fact]
        public void TheDanteStateFollowsTheDanteKind()
        {
            var filter = new HDLViewFilter();
            Assert.Equal(HDLViewFilter.HDLFilterState.AllVisible, filter.GetDanteFilterState());

            filter.Dante = false;

            Assert.Equal(HDLViewFilter.HDLFilterState.Hidden, filter.GetDanteFilterState());
        }
    }
}
