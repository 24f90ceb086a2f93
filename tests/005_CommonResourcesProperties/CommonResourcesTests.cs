using Xunit;

namespace Tests.CommonResourcesProperties
{
    public class CommonResourcesTests
    {
        [Fact]
        public void StringsReadThroughResourcesReturnTheirText()
        {
            Assert.Equal("Add a beam", CommonResources.Properties.Resources.AddABeam);
            Assert.False(string.IsNullOrEmpty(CommonResources.Properties.Resources.AECChecks1_Full));
        }
    }
}
