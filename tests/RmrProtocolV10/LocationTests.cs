using RmrProtocol_V10;
using Xunit;

namespace Tests.RmrProtocolV10
{
    public class LocationTests
    {
        [Fact]
        public void AnObjectIsFoundAndChangedByItsLocation()
        {
            CKernel kernel = KernelTests.MakeKernel();
            CMicrophone mic = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
            var location = new CLocationID(mic.LocationID);

            Assert.Same(mic, kernel.GetLocalObject(location));
            Assert.Equal("Mic 1", kernel.GetValue(location, CMicrophone.Name_PropertyID));
            Assert.True(kernel.SetValue(location, CMicrophone.Name_PropertyID, "Lectern"));
            Assert.Equal("Lectern", mic.Name);

            Assert.True(kernel.SetLocalObject(location, new CMicrophone(mic) { Name = "Podium" }));
            Assert.Equal("Podium", mic.Name);

            Assert.True(kernel.SetValue(kernel.LocationID, 0, "Renamed"));
            Assert.Equal("Renamed", kernel.Name);
        }

        [Fact]
        public void ALocationThatLeadsNowhereFindsNothing()
        {
            CKernel kernel = KernelTests.MakeKernel();
            CMicrophone mic = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
            var missing = new CLocationID(mic.LocationID);
            missing.IDNode[missing.IDNode.Length - 1].ObjectID = 99;

            Assert.Null(kernel.GetLocalObject(missing));
            Assert.False(kernel.SetValue(missing, CMicrophone.Name_PropertyID, "Lost"));
            Assert.Equal("Mic 1", mic.Name);
        }
    }
}
