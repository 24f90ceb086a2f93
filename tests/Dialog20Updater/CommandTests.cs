using Dialog20Updater.Command;
using Dialog20Updater.CommandHelper;
using Dialog20Updater.Model;
using Xunit;

namespace Tests.Dialog20UpdaterTests
{
    public class CommandTests
    {
        [Fact]
        public void GetIDAndPingAreBuiltAndTheIDReplyIsRead()
        {
            Assert.Equal(new byte[] { 0xFD, 0x45, 0xFE }, new Command { Id = CommandType.TxPing }.Build());
            Assert.Equal(new byte[] { 0xFD, 0x05, 0x00, 0xFE }, new Command { Id = CommandType.GetID }.Build());

            var body = new byte[18];
            body[8] = 3;
            body[16] = 0x12;
            body[17] = 7;
            byte[] reply = new GenericCommandBuilder().Build(new Command { Id = CommandType.GetID, Device = 1, Slot = 2, Body = body });
            Assert.Equal(body.Length + 6, reply.Length);

            Command parsed = GenericCommandBuilder.Parse(reply);
            Assert.Equal(CommandType.GetID, parsed.Id);
            var firmware = (TransmitterFirmware)parsed.ToModel();
            Assert.Equal("1.2.7", firmware.HubFirmwareVersion);
            Assert.Equal("3", firmware.Model);
        }

        [Fact]
        public void ShortOrUnframedRepliesAreRefused()
        {
            Assert.Null(GenericCommandBuilder.Parse(new byte[] { 0xFD, 0x4B, 0xFE }));
            Assert.Null(GenericCommandBuilder.Parse(new byte[] { 0xFC, 0, 0, 0x4B, 1, 9, 0xFE }));
            Assert.Null(GenericCommandBuilder.Parse(new byte[] { 0xFD, 0, 0, 0x4B, 1, 9, 0xFF }));
        }

        [Fact]
        public void ATruncatedReplyIsRefused()
        {
            Assert.Null(GenericCommandBuilder.Parse(new byte[] { 0xFD, 0, 0, 0x4B, 9, 1, 0xFE }));
        }
    }
}
