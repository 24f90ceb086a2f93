using System;
using HDLCommMgr.Helpers;
using HDLCommMgr.LocalModel;
using RmrProtocol_V10;
using Xunit;

namespace Tests.HDLCommMgr
{
    public class HDLCommMgrTests
    {
        internal static CLocationID Location(params uint[] ids)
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
            C1Packet.SPacket set = SPacketHelpers.PropertyToSPacket(Location(3, 9), 0x44, Constants.EDataType.UInt_32, 70000u);
            Tuple<Constants.EPayloadType, object> decodedSet = Decoders.CommandDecoder(set);

            Assert.Equal(Constants.EPayloadType.CSETVALUE, decodedSet.Item1);
            var setValue = Assert.IsType<CSetValue>(decodedSet.Item2);
            Assert.Equal(Location(3, 9), setValue.LocationID);
            Assert.Equal(0x44u, setValue.PropertyID);
            Assert.Equal((byte)Constants.EDataType.UInt_32, setValue.PropertyTypeID);
            Assert.Equal((uint)setValue.ValueArray.Length, setValue.ValueArrayLength);
            Assert.Equal(70000u, C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));

            // A get request that comes in an envelope is read from the envelope's bytes.
            C1Packet.SPacket get = SPacketHelpers.CreateGetValueSPacket(Location(5), 0x21);
            Tuple<Constants.EPayloadType, object> decodedGet = Decoders.CommandDecoder(new CCommand { Cmd = C1Packet.PacketToByteArray(get) });

            Assert.Equal(Constants.EPayloadType.CGETVALUE, decodedGet.Item1);
            var getValue = Assert.IsType<CGetValue>(decodedGet.Item2);
            Assert.Equal(Location(5), getValue.LocationID);
            Assert.Equal(0x21u, getValue.PropertyID);
        }

        [Fact]
        public void NetworkDataShowsAZeroAddressAsEmpty()
        {
            var data = new NetworkData { IPAddress = "0", MACAddress = "0", SubNetMask = "0", Gateway = "0", DNS1 = "0", DNS2 = "0" };

            Assert.Equal(string.Empty, data.IPAddress);
            Assert.Equal(string.Empty, data.MACAddress);
            Assert.Equal(string.Empty, data.SubNetMask);
            Assert.Equal(string.Empty, data.Gateway);
            Assert.Equal(string.Empty, data.DNS1);
            Assert.Equal(string.Empty, data.DNS2);

            data.IPAddress = "10.0.0.5";
            Assert.Equal("10.0.0.5", data.IPAddress);
        }
    }
}
