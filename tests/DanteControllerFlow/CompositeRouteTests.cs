using System.Collections.Generic;
using DanteControllerFlow.Manager;
using Xunit;
using static Common.Utahsystem;

namespace Tests.DanteControllerFlow
{
    /// <summary>
    /// The route dialog offers, for channels of several kinds, only the crosspoint types every
    /// kind supports.
    /// </summary>
    public class CompositeRouteTests
    {
        [Fact]
        public void MergedCrosspointTypesKeepTheFirstKindsOrderAndDropTypesTheNextKindLacks()
        {
            var first = new List<CrosspointType> { CrosspointType.Couple, CrosspointType.Input, CrosspointType.LinkArray };
            var next = new List<CrosspointType> { CrosspointType.LinkArray, CrosspointType.Couple };

            Assert.Equal(new List<CrosspointType> { CrosspointType.Couple, CrosspointType.LinkArray }, CompositeRoute.MergeSupportCrosspointType(first, next));
            Assert.Empty(CompositeRoute.MergeSupportCrosspointType(first, new List<CrosspointType> { CrosspointType.Forward }));
        }
    }
}
