using VellaRel;
using Xunit;

namespace Tests.VellaRel
{
    public class ModelConversionTests
    {
        [Fact]
        public void TheVoipProductsAreRenumberedBetweenVersions6And7AndBack()
        {
            Assert.Equal(16, ModelConversion.ConvertProductIDV6ToV7(8));
            Assert.Equal(17, ModelConversion.ConvertProductIDV6ToV7(9));
            Assert.Equal(8, ModelConversion.ConvertProductIDV7ToV6(16));
            Assert.Equal(9, ModelConversion.ConvertProductIDV7ToV6(17));
            Assert.Equal(3, ModelConversion.ConvertProductIDV7ToV6(ModelConversion.ConvertProductIDV6ToV7(3)));
        }

        /// <summary>
        /// A telco config whose auto-answer is off but keeps a ring count stays off when it is
        /// converted down from version 7 to 6 and from version 6 to 5.
        /// </summary>
        [Fact]
        public void ADisabledAutoAnswerWithRingsStaysOffWhenConvertedDown()
        {
            var v7 = new RmrProtocol_V7.CTelcoConfig { AutoAnswerEnable = 0, AutoAnswerRings = 4 };
            Assert.Equal(0, v7.ConvertDown().AutoAnswerEnable);

            var v6 = new NorvaVex.CTelcoConfig { AutoAnswerEnable = 0, AutoAnswerRing = 3 };
            Assert.Equal(0, v6.ConvertDown().AutoAnswerEnable);
        }
    }
}
