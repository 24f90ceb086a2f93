using System.Collections.ObjectModel;
using System.Linq;
using Model;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using Xunit;
using static Common.Utahsystem;

namespace Tests.PropertyChannels
{
    public class PropertyListGroupVMTests
    {
        private static uint AddMic(PhysicalRoom room, Device unit, string name, int connectorIndex)
        {
            // The channels' property objects come from the factory's TS128VD, which serves them for the unit.
            uint physCompID = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, name, null, 10m, 10m, DeviceInfo.ProductID.TS128VD, unit.ID, connectorIndex, true);
            return room.GetAllLogicalComponentsByPhysCompID(physCompID).First().ID;
        }

        [Fact]
        public void AGroupsPanelListsItsMembersChannelsByNameAndFollowsTheGroup()
        {
            var kernel = new Kernel();
            Device unit = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            uint micB = AddMic(room, unit, "MicB", 0);
            uint micA = AddMic(room, unit, "MicA", 1);
            Subroom subroom = room.GetAllSubrooms()[0];
            Config config = subroom.AudioConfigs.Values.First();
            ComponentGroup group = room.AddComponentGroup("Table", subroom.ID, ERoutableType.Microphone);
            group.AddComponent(micB);
            group.AddComponent(micA);

            var vm = new PropertyListGroupVM(room, subroom, config, group, ERoutableType.Microphone);
            ObservableCollection<IWPropertyChannel> channels = vm.Channels;
            Assert.Equal(new[] { "MicA", "MicB" }, channels.Select(c => c.Name));
            Assert.Same(config.GetPropertyObject(micA), channels[0]);
            Assert.Equal("Table", vm.GroupName);

            group.RemoveComponent(micA);
            vm.RebuildChannels();
            Assert.Same(channels, vm.Channels);
            Assert.Equal(new[] { "MicB" }, vm.Channels.Select(c => c.Name));
        }
    }
}
