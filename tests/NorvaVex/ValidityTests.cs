using NorvaVex;
using Xunit;

namespace Tests.NorvaVexV6
{
    public class ValidityTests
    {
        [Fact]
        public void IsValidRefusesATextLongerThanTheVersionTakesHereOrInAPart()
        {
            var kernel = KernelTests.MakeKernel();
            Assert.True(kernel.IsValid());

            kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Inputs[0].ChannelName = new string('x', 257);
            Assert.False(kernel.IsValid());

            var room = new CPhysicalRoom { Name = new string('x', 256) };
            Assert.True(room.IsValid());
            room.Name += "x";
            Assert.False(room.IsValid());
        }

        [Fact]
        public void ADeleteFilesCommandKeepsAFileNameItsCheckRefuses()
        {
            var command = new CDeleteFiles { FileName = "a.bin" };
            command.FileName = new string('x', 257);
            command.FileName = null;

            Assert.Equal("a.bin", command.FileName);
            Assert.True(command.IsValid());
        }

        [Fact]
        public void AChannelWhoseDataOutgrowsItsLengthMakesTheStackInvalid()
        {
            var kernel = KernelTests.MakeKernel();
            var line = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].TelcoReceives[0];

            line.FutureDataLength = 4;
            line.FutureData = new byte[4];
            line.FutureDataLength = 0;
            Assert.False(kernel.IsValid());
        }
    }
}
