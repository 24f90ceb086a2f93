using Common.Helpers;
using RmrProtocol_V10;
using Xunit;

namespace Tests.CommonTests
{
    public class DecoderTests
    {
        private static CSetValue NewSetValue()
        {
            return new CSetValue
            {
                SerialNumber = "0000-0000-42",
                ID = 7,
                PropertyID = 0x31,
                PropertyTypeID = 4,
                PropertyIndex = 2,
                ValueArrayLength = 4,
                ValueArray = new byte[] { 1, 2, 3, 4 },
            };
        }

        [Fact]
        public void CommandDecoderTurnsASetValuePacketBackIntoTheCommand()
        {
            var result = Decoder.CommandDecoder(NewSetValue().GetPacketData());

            Assert.Equal(Constants.EPayloadType.SplPayloadSetValue, result.Item1);
            var decoded = Assert.IsType<CSetValue>(result.Item2);
            Assert.Equal("0000-0000-42", decoded.SerialNumber);
            Assert.Equal(0x31u, decoded.PropertyID);
            Assert.Equal((ushort)2, decoded.PropertyIndex);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, decoded.ValueArray);
        }

        [Fact]
        public void EnvelopesDecodeFromTheirBytesWhenTheyHoldNoXmlAndEmptyOnesGiveNull()
        {
            var envelope = Decoder.ToCCommand(NewSetValue());
            Assert.Equal((ushort)Constants.EPayloadType.SetValue, envelope.CmdID);
            Assert.Equal((uint)envelope.Cmd.Length, envelope.CmdLength);

            envelope.XCmd = null;
            var decoded = Assert.IsType<CSetValue>(Decoder.FromCCommand(envelope));
            Assert.Equal(7u, decoded.ID);

            Assert.Null(Decoder.CommandDecoder(new CCommand()));
            Assert.Null(Decoder.FromCCommand(new CCommand { CmdLength = 0, Cmd = envelope.Cmd }));
        }

        [Fact]
        public void XmlEnvelopesDecodeToTheSameCommandClassAsTheirPackets()
        {
            Assert.IsType<CGetLiveValues>(Decoder.FromCCommand(Decoder.ToCCommand(new CGetLiveValues())));
            Assert.IsType<CClearFilter>(Decoder.FromCCommand(Decoder.ToCCommand(new CClearFilter())));
            Assert.IsType<CAudioPresenceCmd>(Decoder.FromCCommand(Decoder.ToCCommand(new CAudioPresenceCmd())));
        }
    }
}
