using System.Linq;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.Model
{
    // Documents are read through ZenteZo's zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class KernelTests
    {
        [Fact]
        public void AKernelSavedToFileBytesAndReadBackKeepsItsDevicesRoomsCrosspointsAndGroups()
        {
            var kernel = new Kernel();
            kernel.ProjectName = "Project";
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            Device second = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2D8P, "Second");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            uint a = kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, room.ID, main.ID, 0, "In", 10, 10);
            uint b = kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, room.ID, second.ID, 0, "In2", 20, 10);
            LogicalComponent input = room.GetAllLogicalComponentsByPhysCompID(a)[0];
            LogicalComponent output = room.GetAllLogicalComponentsByPhysCompID(b)[1];
            Subroom subroom = room.GetAllSubrooms()[0];
            subroom.AudioConfigs.Values.First().AddCrosspoint(input.ID, input.RoutableType, output.ID, output.RoutableType, "-6", false, CrosspointType.Crosspoint, true);
            room.AddComponentGroup("Group", subroom.ID, input.RoutableType);
            Assert.True(room.AddMemberToRoutingGroup("Group", input.ID));

            byte[] file = Serializer.GenerateSDFForFileSerialization(kernel, EUtahConsoleApp.TelvevanNR, 10, 1);
            Kernel read = new Serializer().DeserializeDSSDF(file);

            Assert.NotNull(read);
            Assert.Equal(new[] { "1 Main TIC8F2A4P", "2 Second TIC8F2D8P" }, read.GetDeviceAll().Select(d => d.ID + " " + d.Name + " " + d.ProductID).OrderBy(s => s));
            PhysicalRoom readRoom = read.GetPhysicalRoomList().Single();
            Assert.Equal("Room", readRoom.Name);
            Assert.Equal(new[] { "In2_Rx", "In2_Tx", "In_Rx", "In_Tx" }, readRoom.GetLogicalComponents().Select(l => l.Name).OrderBy(n => n, System.StringComparer.Ordinal));
            Crosspoint crosspoint = readRoom.GetAllSubrooms()[0].AudioConfigs.Values.First().GetAllCrosspoints().Single();
            Assert.Equal(input.ID, crosspoint.InputID);
            Assert.Equal(output.ID, crosspoint.OutputID);
            Assert.Equal("-6", crosspoint.Attenuation);
            ComponentGroup group = readRoom.GetComponentGroup("Group");
            Assert.Equal(new[] { input.ID }, group.MemberIDs);
        }

        [Fact]
        public void AStoredChecklistItemTheTemplateNoLongerHoldsIsSkippedAndTheOthersAreRestored()
        {
            // The setting names the template with a Windows separator; it is pointed at the same file
            // with this machine's, as in ConsoleChecklist's checklist tests.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(Kernel).Assembly.GetType("Model.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["ConvergeProChecklistFilePath"] = System.IO.Path.Combine("Data", "ConvergePro-CheckListTemplate.xml");
            CKernel saved = new Kernel().GetRmrObject();
            saved.CheckList = new CCheckList
            {
                Version = "1.1",
                CheckListObjects = new[] { new CCheckListObject { ItemId = "9_9", ItemState = 1 }, new CCheckListObject { ItemId = "2_8", ItemState = 1 } }
            };
            var kernel = new Kernel();
            Assert.True(kernel.PopulateKernelFromRmrObject(saved));

            Assert.Equal(ItemState.Done, kernel.GetProjectCheckList()["2_8"].ItemState);
        }
    }
}
