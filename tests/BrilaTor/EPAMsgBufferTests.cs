using System.Collections.Generic;
using System.Text;
using BrilaTor;
using CalsaFen;
using Xunit;

namespace Tests.BrilaTor
{
    public class EPAMsgBufferTests
    {
        private static byte[] Bytes(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        [Fact]
        public void SplitsTheStreamIntoFramesAndKeepsThePartialTail()
        {
            byte[] read = Bytes("\x01" + "100   3 A\x02\x01" + "100   3 B\x02\x01" + "100   3 C");
            var buffer = new EPAMsgBuffer(read, (uint)read.Length, "127.0.0.1:1", C1LocatorCommon.EDeviceType.eAGDM3,
                DataTunnelCommon.EStatusValue.Success, DataTunnelCommon.EDataType.Command);
            var frames = new List<string>();

            buffer.ExtractMsgsSendImmediate(frame => frames.Add(Encoding.ASCII.GetString(frame)));

            Assert.Equal(new[] { "\x01" + "100   3 A\x02", "\x01" + "100   3 B\x02" }, frames);
            Assert.True(buffer.StillHasData());
            Assert.Equal(Bytes("\x01" + "100   3 C"), buffer.Data);

            // The next read completes the frame that was cut off.
            byte[] next = Bytes("C\x02");
            buffer.AppendBuffer(next, (uint)next.Length);
            buffer.ExtractMsgsSendImmediate(frame => frames.Add(Encoding.ASCII.GetString(frame)));

            Assert.Equal("\x01" + "100   3 CC\x02", frames[2]);
            Assert.False(buffer.StillHasData());
        }

        [Fact]
        public void BytesWithoutAStartByteAreKept()
        {
            byte[] read = Bytes("100   3 A");
            var buffer = new EPAMsgBuffer(read, (uint)read.Length, "127.0.0.1:1", C1LocatorCommon.EDeviceType.eAGDM3,
                DataTunnelCommon.EStatusValue.Success, DataTunnelCommon.EDataType.Command);
            var frames = new List<string>();

            buffer.ExtractMsgsSendImmediate(frame => frames.Add(Encoding.ASCII.GetString(frame)));

            Assert.Empty(frames);
            Assert.Equal(read, buffer.Data);
        }
    }
}
