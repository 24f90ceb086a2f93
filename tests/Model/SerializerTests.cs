using System;
using System.IO;
using System.Linq;
using Model;
using Model.Interfaces;
using Xunit;
using static Common.Utahsystem;
using V8 = BradeTia;

namespace Tests.Model
{
    // The zipped-XML reader extracts every file to one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class SerializerTests
    {
        private static byte[] Version8File(EUtahConsoleApp app)
        {
            V8.CKernel kernel = Tests.BradeTia.KernelTests.MakeKernel();
            // the up-converter reads a macro's binary commands beside its command strings, one for one
            kernel.PhysicalRooms[0].Macros = new V8.CMacro[0];
            kernel.TimpDevicePropObjs[0].ProductID = (ushort)RmrProtocol_V10.DeviceInfo.ProductID.TIC8F2D8P;
            var container = new V8.CFileContainer { Kernel = kernel, ApplicationID = (uint)app };
            container.Version.Major = 3;
            container.Version.Minor = 2;
            return V8.C1Packet.PacketToByteArray(container.GetPacketData());
        }

        [Fact]
        public void AVersion8FileIsUpConvertedOnLoad()
        {
            Kernel kernel = new Serializer().DeserializeDSSDF(Version8File(EUtahConsoleApp.TelvevanNR));

            Assert.NotNull(kernel);
            PhysicalRoom room = kernel.GetPhysicalRoomList().Single();
            Assert.Equal("Room", room.Name);
            Assert.Equal("Wall", room.GetAllDividersLeftToRight().Single().Name);
            Assert.Equal(new[] { "Timp" }, kernel.GetDeviceAll().Select(d => d.Name));
        }

        [Fact]
        public void AZippedProjectFileIsSavedInItsFolderAndLoadedBack()
        {
            var kernel = new Kernel();
            kernel.AddDevice(RmrProtocol_V10.DeviceInfo.ProductID.TIC8F2A4P, "Main");
            kernel.AddPhysicalRoom("Room");
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "Project.sdf");

            RmrProtocol_V10.CKernel written;
            byte[] bytes = Serializer.GenerateSDFForFileSerializationII(kernel, EUtahConsoleApp.TelvevanNR, 10, 1, file, out written);

            Assert.NotNull(bytes);
            Assert.Equal(new[] { file }, Directory.GetFiles(folder));
            Kernel read = new Serializer().DeserializeDSSDF(bytes);
            Assert.Equal(new[] { "Main" }, read.GetDeviceAll().Select(d => d.Name));
            Assert.Equal("Room", read.GetPhysicalRoomList().Single().Name);
        }

        [Fact]
        public void AProjectWithDevicesOfTwoKindsIsSavedAndLoadedBack()
        {
            var kernel = new Kernel();
            kernel.AddDevice(RmrProtocol_V10.DeviceInfo.ProductID.TIC8F2A4P, "Main");
            kernel.AddDevice(RmrProtocol_V10.DeviceInfo.ProductID.HUDDLE_TC, "Huddle");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            RmrProtocol_V10.CKernel written;
            byte[] bytes = Serializer.GenerateSDFForFileSerializationII(kernel, EUtahConsoleApp.TelvevanNR, 10, 1, file, out written);
            File.Delete(file);

            Assert.Equal(new[] { "Huddle", "Main" }, new Serializer().DeserializeDSSDF(bytes).GetDeviceAll().Select(d => d.Name).OrderBy(n => n));
        }

        [Fact]
        public void ARoomsChannelsAreSavedAndLoadedWithTheirSettings()
        {
            var kernel = new Kernel();
            Device device = kernel.AddDevice(RmrProtocol_V10.DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            uint physCompID = room.AddPhysicalComponent(RmrProtocol_V10.EPhysicalComponentType.AUDIO_MIC, "Mic", null, 10m, 10m, RmrProtocol_V10.DeviceInfo.ProductID.TS128, device.ID, 0, true);
            LogicalComponent mic = room.GetAllLogicalComponentsByPhysCompID(physCompID).Single();
            ((global::RoomRWrappers.WMicrophone)room.GetAllSubrooms()[0].AudioConfigs.Values.First().GetPropertyObject(mic.ID)).Gain = -7.5m;
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            RmrProtocol_V10.CKernel written;
            byte[] bytes = Serializer.GenerateSDFForFileSerializationII(kernel, EUtahConsoleApp.TelvevanNR, 10, 1, file, out written);
            Kernel read = new Serializer().DeserializeDSSDF(bytes);
            File.Delete(file);

            var loaded = read.GetPhysicalRoomList().Single().GetAllSubrooms()[0].AudioConfigs.Values.First().GetPropertyObject(mic.ID) as global::RoomRWrappers.WMicrophone;
            Assert.NotNull(loaded);
            Assert.Equal(-7.5m, loaded.Gain);
        }

        [Fact]
        public void TheFileHeaderGivesTheVersionAndProductOfAFileOfItsApplicationOnly()
        {
            var serializer = new Serializer();
            byte[] file = Version8File(EUtahConsoleApp.TelvevanNR);
            Assert.Equal(RmrProtocol_V10.DeviceInfo.ProductID.TIC8F2D8P, serializer.GetPCCMFileVersionAndCardTypeInfo(EUtahConsoleApp.TelvevanNR, 3, file, 5).Item3);

            Assert.Equal(Tuple.Create(3, 2, FailedToImportSDFReasons.Success), serializer.ReadUtahConsoleFileHeader(EUtahConsoleApp.TelvevanNR, 3, file));
            Assert.Equal(Tuple.Create(3, 2, FailedToImportSDFReasons.Success), serializer.ReadUtahConsoleFileHeader(EUtahConsoleApp.TelvevanNR, 3, Version8File((EUtahConsoleApp)UtahDeviceChangeOverApp.DSS2RoomConnect)));
            Assert.Equal(Tuple.Create(0, 0, FailedToImportSDFReasons.IncompatibleDeviceType), serializer.ReadUtahConsoleFileHeader(EUtahConsoleApp.TelvevanNR, 3, Version8File(EUtahConsoleApp.GreenRiver)));
            Assert.Equal(Tuple.Create(0, 0, FailedToImportSDFReasons.IncompatibleFirmwareVersion), serializer.ReadUtahConsoleFileHeader(EUtahConsoleApp.TelvevanNR, 3, new byte[] { 1, 2, 3 }));
        }
    }
}
