using SellaLin;
using Xunit;

namespace Tests.SellaLin
{
    public class ValidityTests
    {
        [Fact]
        public void IsValidRefusesWhatItsCodeRefuses()
        {
            var dialPlan = new CVoipDialPlan();
            dialPlan.FutureDataLength = 4;
            dialPlan.FutureData = new byte[] { 1, 2, 3, 4 };
            Assert.True(dialPlan.IsValid());

            // A shorter length does not shrink the array, which is then longer than its length.
            dialPlan.FutureDataLength = 2;
            Assert.False(dialPlan.IsValid());
        }
    }
}
