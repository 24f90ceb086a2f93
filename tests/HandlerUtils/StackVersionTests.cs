using System;
using BrilaTor;
using HandlerUtils;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.HandlerUtilsTests
{
    public class StackVersionTests
    {
        [Fact]
        public void TheDiscoveredVersionKeepsItsPartsInOrder()
        {
            var discovery = new BasicDiscoveryData("S-1", "127.0.0.1", "Box1", 0, Constants.EDataType.eDtTIMP013, "6.1.4", 4321);

            Assert.Equal(new Version(6, 1, 4, 0), new HandlerStackContext(discovery).StackEPAVersion);
        }
    }
}
