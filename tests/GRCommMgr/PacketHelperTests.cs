using System;
using GRCommMgr.Helpers;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRCommMgr
{
    public class PacketHelperTests
    {
        private static CLocationID Location(params uint[] ids)
        {
            var location = new CLocationID();
            var nodes = new CIDNode[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                nodes[i] = new CIDNode { Type = 1061, ObjectID = ids[i] };
            }
            location.IDNode = nodes;
            location.Count = (ushort)nodes.Length;
            return location;
        }

        [Fact]
        public void SetAndGetPacketsForALocationDecodeBackIntoTheirCommands()
        {
            C1Packet.SPacket set = SPacketHelpers.PropertyToSPacket(Location(4, 2), 0x51, Constants.EDataType.UInt_16, (ushort)300);
            Tuple<Constants.EPayloadType, object> decodedSet = Decoders.CommandDecoder(set);

            Assert.Equal(Constants.EPayloadType.SplPayloadSetValue, decodedSet.Item1);
            var setValue = Assert.IsType<CSetValue>(decodedSet.Item2);
            Assert.Equal(Location(4, 2), setValue.LocationID);
            Assert.Equal(0x51u, setValue.PropertyID);
            Assert.Equal((byte)Constants.EDataType.UInt_16, setValue.PropertyTypeID);
            Assert.Equal((uint)setValue.ValueArray.Length, setValue.ValueArrayLength);
            Assert.Equal((ushort)300, C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));

            // A get request sent in an envelope is read from the envelope's bytes.
            C1Packet.SPacket get = SPacketHelpers.CreateGetValueSPacket(Location(7), 0x12);
            var envelope = new CCommand { Cmd = C1Packet.PacketToByteArray(get) };
            Tuple<Constants.EPayloadType, object> decodedGet = Decoders.CommandDecoder(envelope);

            Assert.Equal(Constants.EPayloadType.SplPayloadGetValue, decodedGet.Item1);
            var getValue = Assert.IsType<CGetValue>(decodedGet.Item2);
            Assert.Equal(Location(7), getValue.LocationID);
            Assert.Equal(0x12u, getValue.PropertyID);
        }
    }
}
