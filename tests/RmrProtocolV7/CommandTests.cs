using RmrProtocol_V7;
using Xunit;

namespace Tests.RmrProtocolV7
{
    public class CommandTests
    {
        /// <summary>
        /// Frames the command into bytes, reads the packet back and loads it into a new command.
        /// </summary>
        private static T Reframe<T>(IRCommand command) where T : IRCommand, new()
        {
            byte[] bytes = C1Packet.PacketToByteArray(command.GetPacketData());
            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.Equal((uint)bytes.Length, index);
            T back = new T();
            Assert.True(back.SetPacketData(packet));
            return back;
        }

        [Fact]
        public void ACommandKeepsItsValuesThroughItsPayload()
        {
            var delete = new CDeleteFiles { ID = 7, CommandType = 2, Message = "delete", FileName = "log.txt", SuccessStatus = true };

            CDeleteFiles back = Reframe<CDeleteFiles>(delete);

            Assert.Equal(delete, back);
            Assert.Equal("log.txt", back.FileName);
            Assert.False(new CDeleteFiles().SetPacketData(new CHeartBeat().GetPacketData()));
        }

        [Fact]
        public void AWrittenCommandKeepsItsBytesAndLocation()
        {
            var location = new CLocationID();
            location.IDNode = new[] { new CIDNode { Type = (ushort)Constants.EDataType.GRDevice, ObjectID = 2 } };
            location.Count = 1;
            var set = new CSetValue { PropertyID = (uint)Property.DELAY_DELAYTIMING, Message = "set", ValueArray = new byte[] { 1, 2, 3 }, ValueArrayLength = 3 };
            set.LocationID = location;

            CSetValue back = Reframe<CSetValue>(set);

            Assert.Equal(set, back);
            Assert.Equal(new byte[] { 1, 2, 3 }, back.ValueArray);
            Assert.Equal(location, back.LocationID);
        }
    }
}
