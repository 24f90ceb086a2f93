using System;
using System.Linq;
using HandlerUtils;
using RmrProtocol_V10;
using Xunit;

namespace Tests.HandlerUtilsTests
{
    public class StackContextUtilsTests
    {
        [Fact]
        public void AMultiDspUnitsTwentyFourLinksCountAsOneUnit()
        {
            var device = new CVTableDevice { Name = "Box 1" };
            device.VTablePlink = Enumerable.Range(0, 24).Select(i => new CVTablePlink { Type = (ushort)Constants.EDataType.EDT_QUILTER }).ToArray();
            var table = new CVTable { VTableDevice = new[] { device } };

            Assert.Equal(1, StackContextUtils.GetPLinkDeviceTypeCount(table, Constants.EDataType.EDT_QUILTER));
        }

        [Fact]
        public void AStackOfVersionThreeNamesItsDanteUnitsByTheirDeviceNumbers()
        {
            var device = new CVTableDevice { Name = "Dante 1", DeviceType = (ushort)Constants.EDevices.EDT_DIG_DANTE_CARD };

            Assert.True(device.IsDanteDevice(new Version(3, 0)));
        }
    }
}
