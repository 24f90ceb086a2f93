using PCMatrix.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.PCMatrix
{
    /// <summary>
    /// A matrix cell's attenuation text as the user edits it in place.
    /// </summary>
    public class CompositeCrosspointVMTests
    {
        [Fact]
        public void ALoneMinusLeftWhenEditingEndsRestoresTheShownWholeNumberToo()
        {
            var cell = new CompositeCrosspointVM(1, 0, 0, true, false, "-6.5");
            cell.VCType = EViewableCrosspointType.AttenChanged_Routed_NotMuted;

            cell.Attenuation = "-";
            // Backing up from "-." to "-" keeps the value to put back.
            cell.Attenuation = "-.";
            cell.Attenuation = "-";
            cell.ValidateAttenuation();

            Assert.Equal("-6.5", cell.Attenuation);
            Assert.Equal("-6", cell.IntAttenuation);
        }
    }
}
