using System;
using System.IO;
using Model;
using Model.Interfaces;
using Tests.GRModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.VellaRel
{
    [Collection("Temp.xml")]
    public class SystemRoomProjectTests
    {
        [Fact]
        public void AGRProjectWithOnlyItsSystemRoomIsSavedAndReadBack()
        {
            var project = new GRRoom();
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            byte[] bytes = Serializer.GenerateSDFForFileSerializationII(project.Manager.ActiveKernelWrapper.TheKernel, EUtahConsoleApp.GreenRiver, 10, 3, file, out _);
            File.Delete(file);
            var serializer = new Serializer();

            Assert.Equal(Tuple.Create(10, 3, FailedToImportSDFReasons.Success), serializer.ReadUtahConsoleFileHeader(EUtahConsoleApp.GreenRiver, 10, bytes));
            Kernel read = serializer.DeserializeDSSDF(bytes);
            Assert.Empty(read.GetPhysicalRoomList());
            Assert.Equal(new[] { "Mic1>Out1 -3" }, project.Routes(read.GetSystemRoom().GetSubroom(10001u).GetFirstAudioConfiguration()));
        }
    }
}
