using TNMatrix.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNMatrix
{
    public class CompositeCrosspointVMTests
    {
        [Fact]
        public void ACellShowsItsSelectedOrInactiveLookByMatrixKind()
        {
            var configCell = new CompositeCrosspointVM(1, 0, 0, true, false);
            configCell.VCType = ViewableCrosspointType.AudioMix;
            Assert.Equal(ViewableCrosspointType.AudioMix, configCell.VCType);
            configCell.IsSelected = true;
            Assert.Equal(ViewableCrosspointType.AudioSelected, configCell.VCType);
            Assert.Equal(ViewableCrosspointType.AudioMix, configCell.UnselVCType);

            var presetCell = new CompositeCrosspointVM(2, 0, 0, false, false);
            presetCell.VCType = ViewableCrosspointType.AudioMix;
            Assert.Equal(ViewableCrosspointType.AudioMixInactive, presetCell.VCType);

            var emptyCell = new CompositeCrosspointVM(3, 0, 0, true, false);
            emptyCell.EmptyVCType = ViewableCrosspointType.AudioOutGain;
            Assert.Equal(ViewableCrosspointType.AudioOutGainEmpty, emptyCell.VCType);
            emptyCell.IsSelected = true;
            Assert.Equal(ViewableCrosspointType.AudioOutGainEmptySelected, emptyCell.VCType);
        }

        [Fact]
        public void AHalfTypedAttenuationRollsBackAndAClearedCellUnmutes()
        {
            var cell = new CompositeCrosspointVM(1, 0, 0, true, true, "-3.7");
            cell.VCType = ViewableCrosspointType.AudioMix;
            // The half-typed text is kept until editing ends, which puts back the value before it.
            cell.Attenuation = "-";
            Assert.Equal("-", cell.IntAttenuation);
            // Backing up from "-." to "-" keeps the value to put back.
            cell.Attenuation = "-.";
            cell.Attenuation = "-";
            cell.ValidateAttenuation();
            Assert.Equal("-3.7", cell.Attenuation);

            cell.Attenuation = "-12.5";
            Assert.Equal("-12", cell.IntAttenuation);

            cell.VCType = ViewableCrosspointType.VideoNone;
            Assert.False(cell.IsMuted);
            Assert.Equal("", cell.Attenuation);
        }

        [Fact]
        public void AZeroAndPointLeftWhenEditingEndsRestoresTheShownWholeNumberToo()
        {
            var cell = new CompositeCrosspointVM(1, 0, 0, true, false, "-3.7");
            cell.VCType = ViewableCrosspointType.AudioMix;
            cell.Attenuation = "0.";
            cell.ValidateAttenuation();
            Assert.Equal("-3.7", cell.Attenuation);
            Assert.Equal("-3", cell.IntAttenuation);
        }
    }
}
