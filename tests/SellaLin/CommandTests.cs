using SellaLin;
using Xunit;

namespace Tests.SellaLin
{
    public class CommandTests
    {
        [Fact]
        public void AMatrixCommandKeepsItsValuesThroughItsPayload()
        {
            var command = new CMatrixCmd();
            command.ID = 12;
            command.Query = true;
            command.Message = "route";
            command.InputGroupName = "Mics";
            command.InputGroupID = 3;
            command.OutputGroupType = 2;
            command.MatrixCmdType = 4;
            command.Crosspoint.InputChannelID = 7;
            command.Crosspoint.OutputChannelID = 9;
            command.Crosspoint.Attenuation = -12.5m;
            command.OutputRefCpt.Route = 1;
            command.LocationID.IDNode = new[] { new CIDNode { Type = 32, ObjectID = 3 } };
            command.LocationID.Count = 1;

            byte[] bytes = C1Packet.PacketToByteArray(command.GetPacketData());
            uint index = 0;
            var back = new CMatrixCmd();

            Assert.True(back.SetPacketData(C1Packet.ByteArrayToPacket(bytes, ref index)));
            Assert.Equal(command, back);
            Assert.Equal(-12.5m, back.Crosspoint.Attenuation);
            Assert.Equal("Mics", back.InputGroupName);
        }
    }
}
