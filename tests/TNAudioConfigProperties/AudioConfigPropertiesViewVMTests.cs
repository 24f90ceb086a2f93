using System.Linq;
using Common.Enumerations;
using Model;
using RmrProtocol_V10;
using TNAudioConfigProperties.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNAudioConfigProperties
{
    public class AudioConfigPropertiesViewVMTests
    {
        private readonly Kernel _kernel = new Kernel();
        private readonly Device _main;
        private readonly PhysicalRoom _room;
        private readonly Subroom _subroom;
        private readonly LogicalComponent _zedInput;

        public AudioConfigPropertiesViewVMTests()
        {
            _main = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            Device second = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2D8P, "Second");
            _room = _kernel.AddPhysicalRoom("Room");
            uint zed = _kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, _room.ID, _main.ID, 1, "Zed", 10, 10);
            _kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, _room.ID, second.ID, 0, "Alpha", 20, 10);
            _kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, _room.ID, _main.ID, 0, "Mid", 30, 10);
            _subroom = _room.GetAllSubrooms()[0];
            _zedInput = _room.GetAllLogicalComponentsByPhysCompID(zed)[0];
        }

        private AudioConfigPropertiesViewVM CreateVM()
        {
            return new AudioConfigPropertiesViewVM(null, _kernel, _room.ID, _subroom.ID, _subroom.GetFirstAudioConfiguration().ID, 0);
        }

        [Fact]
        public void TheRowsPutGroupsFirstThenFollowTheNameOrTheDeviceOrder()
        {
            _room.AddComponentGroup("Table", _subroom.ID, _zedInput.RoutableType);
            Assert.True(_room.AddMemberToRoutingGroup("Table", _zedInput.ID));

            AudioConfigPropertiesViewVM vm = CreateVM();
            Assert.True(vm.HasAudioConfig);
            Assert.Equal(new[] { "Table", "Alpha_Rx", "Alpha_Tx", "Mid_Rx", "Mid_Tx", "Zed_Rx", "Zed_Tx" }, vm.AudioConfigResourceVMs.Select(r => r.Name));
            Assert.True(vm.AudioConfigResourceVMs[0].IsGroup);
            vm.ChannelSortOrder = EChannelSortBy.Device_ConnectorIndex;
            Assert.Equal(new[] { "Table", "Mid_Rx", "Mid_Tx", "Zed_Rx", "Zed_Tx", "Alpha_Rx", "Alpha_Tx" }, vm.AudioConfigResourceVMs.Select(r => r.Name));

            vm.UpdateTarget(_subroom, null);
            Assert.Empty(vm.AudioConfigResourceVMs);
            Assert.False(vm.HasAudioConfig);
        }

        [Fact]
        public void AChannelRowKnowsItsPhysicalComponent()
        {
            AudioConfigResourceVM row = CreateVM().AudioConfigResourceVMs.Single(r => r.ID == _zedInput.ID);
            Assert.Equal(_zedInput.PhysicalComponentID, row.PhysicalComponentID);
            Assert.NotEqual(0u, row.PhysicalComponentID);
        }
    }
}
