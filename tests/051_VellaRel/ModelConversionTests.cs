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
    }
}
