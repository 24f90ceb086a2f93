using System.Linq;
using Model;
using RmrProtocol_V10;
using TNAudioConfigProperties.ViewModel;
using Xunit;

namespace Tests.TNAudioConfigProperties
{
    public class ChannelSortComparerTests
    {
        [Fact]
        public void ATNRoomsRowsPutItsInputsBeforeItsOutputs()
        {
            var kernel = new Kernel();
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Chapel");
            // The channels' property objects come from the factory's TS128VD, which serves them for the unit.
            uint altar = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Altar", null, 10m, 10m, DeviceInfo.ProductID.TS128VD, main.ID, 0, true);
            room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_OUT, "Belfry", null, 20m, 10m, DeviceInfo.ProductID.TS128VD, main.ID, 0, true);
            room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Choir", null, 30m, 10m, DeviceInfo.ProductID.TS128VD, main.ID, 1, true);
            room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_OUT, "Nave", null, 40m, 10m, DeviceInfo.ProductID.TS128VD, main.ID, 1, true);
            room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Pulpit", null, 50m, 10m, DeviceInfo.ProductID.TS128VD, main.ID, 2, true);
            Subroom subroom = room.GetAllSubrooms()[0];
            LogicalComponent altarInput = room.GetAllLogicalComponentsByPhysCompID(altar)[0];
            room.AddComponentGroup("Clergy", subroom.ID, altarInput.RoutableType);
            Assert.True(room.AddMemberToRoutingGroup("Clergy", altarInput.ID));

            var vm = new AudioConfigPropertiesViewVM(null, kernel, room.ID, subroom.ID, subroom.GetFirstAudioConfiguration().ID, 0);

            Assert.Equal(new[] { "Clergy", "Altar", "Choir", "Pulpit", "Belfry", "Nave" }, vm.AudioConfigResourceVMs.Select(r => r.Name));
        }
    }
}
