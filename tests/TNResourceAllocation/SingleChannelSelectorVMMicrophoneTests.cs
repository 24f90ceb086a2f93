using System.Linq;
using Model;
using RmrProtocol_V10;
using TNResourceAllocation.ViewModel;
using Xunit;

namespace Tests.TNResourceAllocation
{
    public class SingleChannelSelectorVMMicrophoneTests
    {
        [Fact]
        public void AUnitsMicrophonesAreListedAndTheSelectedOnesGoToTheRoom()
        {
            var kernel = new Kernel();
            // The TIMP NR units the model makes bring no channels; a TS128VD brings 12 microphones
            // and 8 outputs.
            Device unit = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2D8P, "Rack");
            unit.ProductID = DeviceInfo.ProductID.TS128VD;
            PhysicalRoom room = kernel.AddPhysicalRoom("Room", 1);

            var mics = new SingleChannelSelectorVM(kernel, room, SingleChannelSelectorVM.ChannelType.microphones);
            Assert.Equal(12, mics.TotalItems);
            Assert.Equal(8, new SingleChannelSelectorVM(kernel, room, SingleChannelSelectorVM.ChannelType.outputs).TotalItems);
            mics.AvailableChannels[0].IsSelected = true;
            mics.AvailableChannels[3].IsSelected = true;
            mics.ApplyToAllUnnamedCommand.Execute(null);
            mics.CommitSelections(room.GetAtomicSubroomList().First());

            Assert.Equal(new[] { 0, 3 }, kernel.AllocatedConnectors.Select(c => c.ConnectorIndex));
            Assert.All(kernel.AllocatedConnectors, c => Assert.Equal(DeviceInfo.ConnectorType.MICROPHONE_PRIMARY, c.DeviceConnType));
            Assert.Equal(2, room.GetAllPhysicalComponents(EPhysicalComponentType.Microphone).Count);
            Assert.Equal(10, new SingleChannelSelectorVM(kernel, room, SingleChannelSelectorVM.ChannelType.microphones).TotalItems);
        }
    }
}
