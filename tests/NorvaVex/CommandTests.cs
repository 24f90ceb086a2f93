using NorvaVex;
using Xunit;

namespace Tests.NorvaVexV6
{
    public class CommandTests
    {
        [Fact]
        public void ADeleteFilesCommandKeepsItsValuesThroughItsPayload()
        {
            var command = new CDeleteFiles { SuccessStatus = true, ID = 9, CommandType = 2, Message = "done", FileName = "preset.bin" };

            var packet = command.GetPacketData();
            var back = new CDeleteFiles();

            Assert.Equal((ushort)Constants.EPayloadType.DeleteFilesCmd, packet.Payload.Header.PayloadType);
            Assert.True(back.SetPacketData(packet));
            Assert.Equal(command, back);
            Assert.Equal("preset.bin", back.FileName);
            Assert.Equal("done", back.Message);
        }

        [Fact]
        public void ADeleteFilesCommandRefusesAPacketOfAnotherCommand()
        {
            var back = new CDeleteFiles { FileName = "keep.bin" };

            Assert.False(back.SetPacketData(new CClearMatrix().GetPacketData()));
            Assert.Equal("keep.bin", back.FileName);
        }
    }
}
