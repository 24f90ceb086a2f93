using System.Linq;
using Model;
using RmrProtocol_V10;
using TNResourceAllocation.ViewModel;
using Xunit;
using CommonText = Common.Properties.Resources;

namespace Tests.TNResourceAllocation
{
    public class SingleChannelSelectorVMTests
    {
        [Fact]
        public void FreeChannelsAreAutoNamedAroundTakenNamesAndCommittedToTheChosenSubroom()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Beta");
            kernel.AddDevice(DeviceInfo.ProductID.TIC4F3A1P, "Alpha");
            Device taken = kernel.AddDevice(DeviceInfo.ProductID.TIC8F3D8P, "Gamma");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room", 1);
            string baseName = CommonText.UtahSysDefaultNameVOIP;
            kernel.AllocateChannel(EPhysicalComponentType.VOIP, DeviceInfo.ConnectorType.VOIP_AUX, room.ID, taken.ID, 0, baseName + "_001", 10, 10);

            var vm = new SingleChannelSelectorVM(kernel, room, SingleChannelSelectorVM.ChannelType.voip);
            Assert.Equal(new[] { "Alpha", "Beta" }, vm.AvailableChannels.Select(c => c.DeviceName));
            vm.SelectAllBtnClickCommand.Execute(null);
            vm.ApplyToAllUnnamedCommand.Execute(null);

            Assert.Equal(2, vm.NumItemsSelected);
            Assert.Equal(new[] { baseName + "_002", baseName + "_003" }, vm.AvailableChannels.Select(c => c.Name));

            Subroom right = room.GetAtomicSubroomList().Last();
            vm.CommitSelections(right);

            Assert.Equal(3, kernel.AllocatedConnectors.Count);
            PhysicalComponent committed = room.GetPhysicalComponent(baseName + "_003");
            Assert.Equal(EPhysicalComponentType.VOIP, committed.PhysicalComponentType);
            Assert.True(right.ContainsPoint((double)committed.X, (double)committed.Y));
            Assert.Empty(new SingleChannelSelectorVM(kernel, room, SingleChannelSelectorVM.ChannelType.voip).AvailableChannels);
        }
    }
}
