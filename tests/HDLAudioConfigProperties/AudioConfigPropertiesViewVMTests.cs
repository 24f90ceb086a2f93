using System.Linq;
using HDLAudioConfigProperties.ViewModel;
using Model;
using SyteVel.ViewModel;
using Xunit;

namespace Tests.HDLAudioConfigProperties
{
    public class AudioConfigPropertiesViewVMTests
    {
        [Fact]
        public void AHuddlesPropertiesTabListsItsGroupsChannelsAndProcessingBlocksByKind()
        {
            var newDocument = new NewDocumentVM();
            newDocument.FinishCommand.Execute(null);
            Kernel kernel = newDocument.Kernel;
            PhysicalRoom room = kernel.GetFirstPhysicalRoom();
            Subroom subroom = room.GetFirstSubroom();
            LogicalComponent mic = room.GetLogicalComponents().Single(c => c.Name == "Mic1");
            room.AddComponentGroup("Table", subroom.ID, mic.RoutableType);
            Assert.True(room.AddMemberToRoutingGroup("Table", mic.ID));

            var vm = new AudioConfigPropertiesViewVM(kernel, room, subroom);

            Assert.Equal(new[]
                {
                    "Mic/Line Input AEC Group Table", "Mic/Line Input AEC HuddleMic_004", "Mic/Line Input AEC Mic1", "Mic/Line Input AEC Mic2", "Mic/Line Input AEC Mic3",
                    "Speaker Speaker1", "Speaker Speaker2", "Line Input HuddleLineInput_002", "Line Input LineInput",
                    "Mobile Phone Tx Mobile", "Mobile Phone Rx Mobile", "Mobile Phone Rx Mobile", "USB Tx USB", " MixerBlock1",
                    "Output Output1", "Output Output2", "Processing Block HuddleProcBlk3", "Processing Block HuddleProcBlk4",
                    "Processing Block ProcBlk1", "Processing Block ProcBlk2", "USB Rx USB",
                },
                vm.AudioConfigResourceVMs.Select(r => r.GroupTypeName + " " + r.Name));
            Assert.True(vm.AudioConfigResourceVMs[0].IsGroup);
            Assert.Equal(mic.PhysicalComponentID, vm.AudioConfigResourceVMs.Single(r => r.Name == "Mic1").PhysicalComponentID);
            Assert.NotEqual(0u, mic.PhysicalComponentID);
        }
    }
}
