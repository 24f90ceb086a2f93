using System.Collections.Generic;
using System.Linq;
using HandlerUtils;
using RmrProtocol_V10;
using Xunit;

namespace Tests.HandlerUtilsTests
{
    public class MeterManagerTests
    {
        [Fact]
        public void AMeterCommandNamesTheMetersItIsMadeFor()
        {
            var meters = new List<CMeter> { new CMeter { ID = 1, Name = "Mic" }, new CMeter { ID = 2, Name = "Output" } };

            var sent = new CMeterCmd();
            Assert.True(sent.SetPacketData(MeterManager.MakeMeterCmd(meters, 1).GetPacketData()));

            Assert.Equal(1, sent.Enable);
            Assert.Equal(new uint[] { 1, 2 }, sent.Meter.Select(m => m.ID).ToArray());
        }
    }
}
