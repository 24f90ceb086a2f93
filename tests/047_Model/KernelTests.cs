using System.Linq;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.Model
{
    // Documents are read through 048's zipped-XML reader, which uses one Temp.xml in the temp folder.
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
    }
}
