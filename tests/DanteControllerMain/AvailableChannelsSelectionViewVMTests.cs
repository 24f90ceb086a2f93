using System.Collections.ObjectModel;
using System.Linq;
using DanteController.Common.Controls.DanteTree;
using DanteControllerMain.ViewModel;
using Xunit;

namespace Tests.DanteControllerMain
{
    /// <summary>
    /// Channels move between the available and the selected tree, by channel or by device.
    /// </summary>
    public class AvailableChannelsSelectionViewVMTests
    {
        [Fact]
        public void RemovingADeviceNodeOfTheSelectedTreeGivesItsChannelsBack()
        {
            var vm = new AvailableChannelsSelectionViewVM();
            var device = new DanteTreeItemViewModel(vm.AvailableChannelsTree, false) { DisplayName = "DevA", DeviceName = "DevA", ChannelId = -1 };
            var ch1 = new DanteTreeItemViewModel(null, false) { DisplayName = "ch1", DeviceName = "DevA", ChannelId = 1 };
            device.Children.Add(ch1);
            device.Children.Add(new DanteTreeItemViewModel(null, false) { DisplayName = "ch2", DeviceName = "DevA", ChannelId = 2 });
            vm.AvailableChannelsTree.Children.Add(device);

            vm.ClickAddButton.Execute(new ObservableCollection<object> { ch1 });
            vm.ClickRemoveButton.Execute(new ObservableCollection<object> { vm.SelectedChannelsTree.Children.Single() });

            Assert.Empty(vm.SelectedChannelsTree.Children);
            Assert.Equal(new[] { "ch1", "ch2" }, vm.AvailableChannelsTree.Children.Single().Children.Select(c => c.DisplayName));
        }
    }
}
