using Common.Properties;
using DanteControllerMatrix.Model;
using DanteControllerMatrix.ViewModel;
using Xunit;

namespace Tests.DanteControllerMatrix
{
    /// <summary>
    /// The matrix cell: the gain it shows for its type, the look it takes when selected, and its
    /// reset for reuse.
    /// </summary>
    public class CompositeCrosspointVMTests
    {
        [Fact]
        public void TheShownGainIsWholeDbOnARoutedCellAndBlankOrTheBackgroundValueOtherwise()
        {
            var cell = new CompositeCrosspointVM(1, 2, 3, false, false);
            cell.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
            cell.Attenuation = "-7.5";
            Assert.Equal("-7.5", cell.Attenuation);
            Assert.Equal("-7", cell.IntAttenuation);
            cell.Attenuation = "-";
            Assert.Equal("-", cell.IntAttenuation);

            cell.Attenuation = Resources.MixedAttenuationSymbol;
            Assert.Equal(Resources.MixedAttenuationSymbol, cell.IntAttenuation);

            cell.Attenuation = "11.5";
            foreach (var blank in new[] { ViewableCrosspointType.Muted, ViewableCrosspointType.Gray, ViewableCrosspointType.MutedGray, ViewableCrosspointType.MutedDeferred, ViewableCrosspointType.Off })
            {
                cell.VCType = blank;
                Assert.Equal("", cell.Attenuation);
                Assert.Equal("", cell.IntAttenuation);
            }

            cell.BackgroundAttenuation = "3";
            Assert.Equal("3", cell.Attenuation);
            Assert.Equal("3", cell.IntAttenuation);

            cell.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
            Assert.Equal("11", cell.IntAttenuation);
        }

        [Fact]
        public void TurningACellOffUnmutesItAndSelectionChangesOnlyItsShownType()
        {
            var cell = new CompositeCrosspointVM(1, 0, 0, false, true);
            cell.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
            Assert.True(cell.IsMuted);
            cell.VCType = ViewableCrosspointType.Off;
            Assert.False(cell.IsMuted);

            cell.IsSelected = true;
            Assert.Equal(ViewableCrosspointType.OffSelected, cell.VCType);
            Assert.Equal(ViewableCrosspointType.Off, cell.UnselVCType);

            cell.EmptyVCType = ViewableCrosspointType.PreviouslyUsed;
            Assert.Equal(ViewableCrosspointType.DeferredSelected, cell.VCType);
            cell.IsSelected = false;
            Assert.Equal(ViewableCrosspointType.DeferredUnsel, cell.VCType);

            cell.VCType = ViewableCrosspointType.PreviouslyUsed;
            cell.IsSelected = true;
            Assert.Equal(ViewableCrosspointType.SelectedBackgroundCP, cell.VCType);
        }

        [Fact]
        public void SetToDefaultPlacesTheCellNowhereAsAnUnselectedOffCellAndKeepsItsMute()
        {
            var cell = new CompositeCrosspointVM(7, 4, 5, false, true, "-3");
            cell.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
            cell.IsSelected = true;
            cell.BackgroundAttenuation = "2";

            cell.SetToDefault();

            Assert.Equal(0u, cell.ID);
            Assert.Equal(-1, cell.GridX);
            Assert.Equal(-1, cell.GridY);
            Assert.False(cell.IsSelected);
            Assert.Equal(ViewableCrosspointType.Off, cell.VCType);
            Assert.Equal("", cell.Attenuation);
            Assert.True(cell.IsMuted);
        }
    }
}
