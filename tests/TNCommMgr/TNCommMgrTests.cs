using System;
using Common.Helpers;
using RmrProtocol_V10;
using TNCommMgr.Helpers;
using Xunit;
using static Tests.HDLCommMgr.HDLCommMgrTests;

namespace Tests.TNCommMgr
{
    public class TNCommMgrTests
    {
        [Fact]
        public void SetAndGetPacketsForALocationDecodeBackIntoTheirCommands()
        {
            C1Packet.SPacket set = SPacketHelpers.PropertyToSPacket(Location(2, 7, 1), 0x13, Constants.EDataType.Boolean, true);
            Tuple<Constants.EPayloadType, object> decodedSet = Decoder.CommandDecoder(set);

            Assert.Equal(Constants.EPayloadType.SetValue, decodedSet.Item1);
            var setValue = Assert.IsType<CSetValue>(decodedSet.Item2);
            Assert.Equal(Location(2, 7, 1), setValue.LocationID);
            Assert.Equal(0x13u, setValue.PropertyID);
            Assert.Equal((uint)setValue.ValueArray.Length, setValue.ValueArrayLength);
            Assert.Equal(true, C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));

            C1Packet.SPacket get = SPacketHelpers.CreateGetValueSPacket(Location(4), 0x30);
            var getValue = Assert.IsType<CGetValue>(Decoder.CommandDecoder(get).Item2);
            Assert.Equal(Location(4), getValue.LocationID);
            Assert.Equal(0x30u, getValue.PropertyID);
        }
    }
}
