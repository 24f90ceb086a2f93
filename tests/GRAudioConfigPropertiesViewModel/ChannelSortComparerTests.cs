using System.Collections.Generic;
using System.Linq;
using GRAudioConfigProperties.ViewModel;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRAudioConfigProperties
{
    public class ChannelSortComparerTests
    {
        [Fact]
        public void RowsSortByKindInListOrderWithGroupsFirstThenByName()
        {
            var rows = new List<AudioConfigResourceVM>
            {
                new AudioConfigResourceVM(ERoutableType.Fader, 7, "Fader", true, false),
                new AudioConfigResourceVM(ERoutableType.OutputGR, 5, "Out 1", true, false),
                new AudioConfigResourceVM(ERoutableType.BasicMicrophone, 2, "Mic B", true, false),
                new AudioConfigResourceVM(ERoutableType.BasicMicrophone, 0, "Mics", true, true),
                new AudioConfigResourceVM(ERoutableType.BasicMicrophone, 1, "Mic A", false, false),
                new AudioConfigResourceVM(ERoutableType.ProcBlock, 6, "Proc", true, false),
            };

            Assert.Equal(new[] { "Mics", "Mic A", "Mic B", "Out 1", "Proc", "Fader" },
                rows.OrderBy(r => r, new ChannelSortComparer()).Select(r => r.Name));
        }
    }
}
