using BradeTia;
using Xunit;

namespace Tests.BradeTia
{
    public class CommandTests
    {
        [Fact]
        public void CommandKeepsItsValuesThroughItsPayload()
        {
            var setValue = new CSetValue { ID = 2, PropertyID = 0x9A, PropertyTypeID = 4, GroupID = 5, GroupName = "Mics", Message = "set" };
            setValue.ValueArray = new byte[] { 42, 0, 0, 0 };
            setValue.ValueArrayLength = 4;
            setValue.LocationID.IDNode = new[] { new CIDNode { Type = (uint)Constants.EDataType.eCMicrophone, ObjectID = 1 } };
            setValue.LocationID.Count = 1;

            C1Packet.SPayload payload;
            Assert.True(setValue.GetPayloadData(out payload));
            uint index = 0;
            C1Packet.SPayload read = C1Packet.ByteArrayToPayload(C1Packet.PayloadToByteArray(payload), ref index);
            var back = new CSetValue();

            Assert.True(back.SetPayloadData(read));
            Assert.Equal(setValue, back);
            Assert.Equal((ushort)Constants.EPayloadType.SetValue, read.Header.PayloadType);
            Assert.Equal(new byte[] { 42, 0, 0, 0 }, back.ValueArray);
        }
    }
}
