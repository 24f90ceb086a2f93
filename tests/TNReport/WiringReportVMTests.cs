using System.Linq;
using Common.Devices;
using Model;
using RmrProtocol_V10;
using TNReport.ViewModel;
using Xunit;
using static Common.Utahsystem;
using CommonText = Common.Properties.Resources;

namespace Tests.TNReport
{
    public class WiringReportVMTests
    {
        private static string Row(WiringReportVM.WiredComponent row)
        {
            return string.Join("|", row.DeviceNameType, row.ConnectorName, row.RoomName, row.PhysComponentTypeName, row.ComponentName);
        }

        [Fact]
        public void TheReportListsConnectorsPinsAndPLinkUnitsWithTheirRoomsByDeviceAndByRoom()
        {
            var project = new Kernel();
            project.ProjectName = "Hotel";
            Device main = project.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            project.AddDevice(DeviceInfo.ProductID.TIC8F2D8P, "Spare");
            PhysicalRoom lobby = project.AddPhysicalRoom("Lobby");
            PhysicalRoom board = project.AddPhysicalRoom("Boardroom");
            project.AllocateChannel(EPhysicalComponentType.VOIP, DeviceInfo.ConnectorType.VOIP_AUX, board.ID, main.ID, 0, "Phone", 10, 10);
            uint door = project.AddGPIOPin(main.ID, "A", 0, EGPIOPinType.Control, "Door");
            project.AllocateGPIOPin(door, lobby.ID, lobby.GetAllSubrooms()[0].ID);
            project.AddGPIOPin(main.ID, "A", 1, EGPIOPinType.Control, "Free");
            // The file holds a beamforming mic on the main device, given to the boardroom.
            CKernel file = Serializer.ProduceCKernel(project);
            file.BeamForm2DeviceProps = new[] { new CBeamForm2DeviceProps { ModelID = 1, Name = "Ceiling" } };
            file.PLinkDeviceAllocations = new[] { new CPLinkDeviceAllocation { ID = 1, DeviceID = main.ID, PhysRoomID = board.ID } };
            var kernel = new Kernel();
            Assert.True(kernel.PopulateKernelFromRmrObject(file));
            string device = "Main : " + main.DeviceTypeName;
            string pin = CommonText.GPIOControlPinBaseName;
            string mic = PlinkDeviceInfo.GetDeviceTypeName(PlinkDeviceInfo.PlinkProductID.BeamForm2);
            string voip = device + "|Voip|Boardroom|" + CommonText.UtahsystemVOIP + "|Phone";
            string doorRow = device + "|" + pin + "_1|Lobby|" + pin + "|Door";
            string freeRow = device + "|" + pin + "_2||" + pin + "|";
            string micRow = device + "|" + CommonText.PLink + "_1|Boardroom|" + mic + "|Ceiling";

            var byDevice = new WiringReportVM(kernel, WiringReportVM.WiringReportType.ReportByDevice);

            Assert.Equal("Hotel", byDevice.ProjectName);
            Assert.Equal(new[] { voip, doorRow, freeRow, micRow }, byDevice.WiredComponents.Select(Row));

            var byRoom = new WiringReportVM(kernel, WiringReportVM.WiringReportType.ReportByRoom);

            Assert.Equal(new[] { freeRow, micRow, voip, doorRow }, byRoom.ByRoomWiredComponents.Select(Row));
        }
    }
}
