using GRViewFilterProj.ViewModel;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRViewFilterProj
{
    public class ViewFilterTests
    {
        private const DeviceInfo.ProductID Device = DeviceInfo.ProductID.GreenRiverLocationIDDevice;

        [Fact]
        public void NothingIsFilteredUntilAKindIsHiddenAndCopiesAgreeWithTheComparison()
        {
            var filter = new GRViewFilter(Device);
            Assert.True(filter.NoItemsFiltered());
            Assert.Equal(GRViewFilter.GRFilterState.allUnFiltered, filter.GetDanteFilterState());

            var copy = new GRViewFilter(filter);
            Assert.False(copy.FilterIsDifferent(filter));
            Assert.False(copy.CopyViewFilter(filter));

            filter.IN_Mic = false;
            Assert.False(filter.NoItemsFiltered());
            Assert.True(copy.FilterIsDifferent(filter));
            Assert.True(copy.CopyViewFilter(filter));
            Assert.False(copy.IN_Mic);
            Assert.Equal(Device, copy.DeviceType);
            Assert.False(copy.FilterIsDifferent(filter));

            Assert.True(filter.ClearViewFilter());
            Assert.True(filter.NoItemsFiltered());
            Assert.False(filter.ClearViewFilter());
        }

        [Fact]
        public void WithoutGroupsAtLeastOneResourceMustStayVisible()
        {
            var filter = new GRViewFilter(Device) { IN_Mic = false, OUT_OutputGR = false, Dante1 = false };
            Assert.Equal("", filter.IsValid());

            filter.ShowGroups = false;
            Assert.False(string.IsNullOrEmpty(filter.IsValid()));
            Assert.Equal(GRViewFilter.GRFilterState.allFiltered, filter.GetDanteFilterState());

            filter.Dante1 = true;
            Assert.Equal("", filter.IsValid());
        }

        [Fact]
        public void TheDialogEditsAWorkingCopyAndOffersApplyOnlyWhileItDiffers()
        {
            var filter = new GRViewFilter(Device);
            var vm = new GRViewFilterVM(ref filter, true);
            Assert.False(vm.ApplyFilterCommand.CanExecute(null));
            Assert.False(vm.ShowAllCommand.CanExecute(null));

            vm.ShowIndividualResources = false;
            Assert.False(vm.Microphone);
            Assert.False(vm.OutputGR);
            Assert.False(vm.DanteChannels);
            Assert.True(filter.IN_Mic);
            Assert.True(vm.ApplyFilterCommand.CanExecute(null));

            // A click on the cleared network box turns its connectors back on.
            vm.DanteChannels = true;
            Assert.True(vm.DanteOne);

            vm.ShowAllCommand.Execute(null);
            Assert.True(vm.Microphone && vm.OutputGR && vm.ShowGroups);
            Assert.False(vm.ApplyFilterCommand.CanExecute(null));

            // Where groups can't be filtered, the working copy starts with them off.
            var noGroups = new GRViewFilterVM(ref filter, false);
            Assert.False(noGroups.ShowGroups);
            Assert.True(filter.ShowGroups);
        }
    }
}
