using System;
using System.Linq;
using SellaLin;
using Xunit;

namespace Tests.SellaLin
{
    public class PayloadTests
    {
        [Fact]
        public void APayloadOfAnotherTypeOrCutShortIsRefused()
        {
            CKernel kernel = KernelTests.MakeKernel();
            C1Packet.SPayload payload;
            Assert.True(kernel.GetPayloadData(out payload));

            var other = new CKernel { Name = "Other" };
            C1Packet.SPayload wrongType = payload;
            wrongType.Header.PayloadType = (UInt16)Constants.EDataType.PhysicalRoom;
            Assert.False(other.SetPayloadData(wrongType));
            Assert.Equal("Other", other.Name);

            C1Packet.SPayload cut = payload;
            cut.Payload = payload.Payload.Take(payload.Payload.Length / 2).ToArray();
            Assert.False(new CKernel().SetPayloadData(cut));
        }

        [Fact]
        public void ARoomLocationWhoseIDNodeIsCutShortIsRefused()
        {
            var location = new CRoomLocationID();
            location.IDNode = new CIDNode { Type = 5, ObjectID = 7 };
            C1Packet.SPayload payload;
            Assert.True(location.GetPayloadData(out payload));
            Assert.True(new CRoomLocationID().SetPayloadData(payload));

            // The ID node closes the payload, after TotalSize, the future data, its length, Count
            // and VersionNumber.
            uint index = 4;
            C1Packet.ByteArrayToPayload(payload.Payload, ref index);
            index += 4 + 2 + 1;
            int nodeStart = (int)index;
            C1Packet.SPayload node = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
            node.Payload = node.Payload.Take(4).ToArray();
            C1Packet.CalculatePayloadLength(ref node);
            payload.Payload = payload.Payload.Take(nodeStart).Concat(C1Packet.PayloadToByteArray(node)).ToArray();
            C1Packet.CalculatePayloadLength(ref payload);

            Assert.False(new CRoomLocationID().SetPayloadData(payload));
        }

        [Fact]
        public void ACopyKeepsItsOwnIDAndLocation()
        {
            var room = new CPhysicalRoom { ID = 2, Name = "Hall" };
            room.SetLocationNodes(new CIDNode[0]);
            C1Packet.SPayload payload;
            room.GetPayloadData(out payload);

            var copy = new CPhysicalRoom { ID = 9 };
            Assert.True(copy.SetPayloadData(payload, true));
            Assert.Equal("Hall", copy.Name);
            Assert.Equal(9u, copy.ID);
            Assert.Equal(0, copy.LocationID.Count);
        }

        [Fact]
        public void AStringOverTheLimitIsRefusedBySetterAndByIsValid()
        {
            var room = new CPhysicalRoom { Name = "Hall" };
            room.Name = new string('x', 257);
            Assert.Equal("Hall", room.Name);

            // Name leads the room's payload; a longer one read from a payload makes the room, and a
            // kernel holding it, invalid.
            C1Packet.SPayload payload;
            room.GetPayloadData(out payload);
            uint index = 0;
            C1Packet.ByteArrayToPayload(payload.Payload, ref index);
            payload.Payload = C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload(new string('x', 300), 0))
                .Concat(payload.Payload.Skip((int)index)).ToArray();
            C1Packet.CalculatePayloadLength(ref payload);
            var read = new CPhysicalRoom();
            Assert.True(read.SetPayloadData(payload));
            Assert.False(read.IsValid());
            var kernel = new CKernel { PhysicalRooms = new[] { read } };
            Assert.False(kernel.IsValid());
            Assert.True(new CKernel { PhysicalRooms = new[] { room } }.IsValid());
        }

        [Fact]
        public void FramingRefusesAWrongSignatureAndALengthPastTheData()
        {
            byte[] bytes = C1Packet.PacketToByteArray(new CDeleteFiles { FileName = "a.log" }.GetPacketData());
            bytes[0] ^= 0xFF;
            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.Equal(0u, index);
            Assert.Null(packet.Payload.Payload);

            C1Packet.SPayload payload = C1Packet.CreateStringPayload("abc", 0);
            byte[] data = C1Packet.PayloadToByteArray(payload);
            index = 0;
            Assert.Throws<ArgumentOutOfRangeException>(() => C1Packet.ByteArrayToPayload(data.Take(data.Length - 1).ToArray(), ref index));
        }
    }
}
