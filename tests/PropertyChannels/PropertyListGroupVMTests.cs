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
        private readonly Kernel _kernel = new Kernel();
        private readonly Device _unit;
        private readonly PhysicalRoom _room;
        private readonly Subroom _subroom;

        public PropertyListGroupVMTests()
        {
            _unit = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            _room = _kernel.AddPhysicalRoom("Room");
            _subroom = _room.GetAllSubrooms()[0];
        }

        private Config Config => _subroom.AudioConfigs.Values.First();

        private uint AddMic(string name, int connectorIndex)
        {
            // The channels' property objects come from the factory's TS128VD, which serves them for the unit.
            uint physCompID = _room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, name, null, 10m, 10m, DeviceInfo.ProductID.TS128VD, _unit.ID, connectorIndex, true);
            return _room.GetAllLogicalComponentsByPhysCompID(physCompID).First().ID;
        }

        [Fact]
        public void AGroupsPanelListsItsMembersChannelsByNameAndFollowsTheGroup()
        {
            uint micB = AddMic("MicB", 0);
            uint micA = AddMic("MicA", 1);
            ComponentGroup group = _room.AddComponentGroup("Table", _subroom.ID, ERoutableType.Microphone);
            group.AddComponent(micB);
            group.AddComponent(micA);

            var vm = new PropertyListGroupVM(_room, _subroom, Config, group, ERoutableType.Microphone);
            ObservableCollection<IWPropertyChannel> channels = vm.Channels;
            Assert.Equal(new[] { "MicA", "MicB" }, channels.Select(c => c.Name));
            Assert.Same(Config.GetPropertyObject(micA), channels[0]);
            Assert.Equal("Table", vm.GroupName);

            group.RemoveComponent(micA);
            vm.RebuildChannels();
            Assert.Same(channels, vm.Channels);
            Assert.Equal(new[] { "MicB" }, vm.Channels.Select(c => c.Name));
        }

        [Fact]
        public void AChannelsPanelTakesTheRoomsChannelForItsID()
        {
            AddMic("MicA", 0);
            uint micB = AddMic("MicB", 1);

            var vm = new PropertyListChannelVM(_room, Config, micB, ERoutableType.Microphone);
            Assert.Same(Config.GetPropertyObject(micB), vm.Channel);
            Assert.Equal("MicB", vm.Channel.Name);
        }

        [Fact]
        public void TheFilterGraphMarksTheGainEveryTwoDecibelsFromMinus18To18()
        {
            var graph = new LogGraphVM();
            Assert.Equal(Enumerable.Range(0, 19).Select(i => -18 + 2 * i), graph.GainMarks.Select(m => m.mark));
        }

        [Fact]
        public void AMicOfferedToTheFeedbackSetupCarriesItsGatesLocationAndMode()
        {
            IWPropertyChannel channel = Config.GetPropertyObject(AddMic("Mic", 0));
            CGate gate = ((CMicrophone)channel.GetRoomRObject()).Gate;
            gate.GateMode = 2;

            var vm = new IncludedMicVM(channel);
            Assert.Equal("Mic", vm.Name);
            Assert.Same(gate.LocationID, vm.GateLocationID);
            Assert.Equal(2, vm.GateMode);
        }
    }
}
