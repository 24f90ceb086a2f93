using Common.Enumerations;
using RmrProtocol_V10;
using Xunit;

namespace Tests.Selection
{
    using Helpers = global::Selection.Helpers.Helpers;

    public class HelpersTests
    {
        /// <summary>
        /// A document opens in the product that owns its extension (whatever its case), and a
        /// discovered device in the product that serves its family; anything else in none.
        /// </summary>
        [Fact]
        public void ExtensionsAndDiscoveredFamiliesMapToTheirProducts()
        {
            Assert.Equal(EActiveProduct.ConvergeMatrix, Helpers.FileExtToDeviceFamily(".pccmx"));
            Assert.Equal(EActiveProduct.ConvergeMatrix, Helpers.FileExtToDeviceFamily(".PCCM"));
            Assert.Equal(EActiveProduct.TimpNR, Helpers.FileExtToDeviceFamily(".PcCp2X"));
            Assert.Equal(EActiveProduct.TimpNR, Helpers.FileExtToDeviceFamily(".pccp2"));
            Assert.Equal(EActiveProduct.Huddle, Helpers.FileExtToDeviceFamily(".pchdlx"));
            Assert.Equal(EActiveProduct.Dialog360, Helpers.FileExtToDeviceFamily(".PCD360"));
            Assert.Equal(EActiveProduct.None, Helpers.FileExtToDeviceFamily(".xml"));
            Assert.Equal(EActiveProduct.None, Helpers.FileExtToDeviceFamily("pccmx"));

            Assert.Equal(EActiveProduct.ConvergeMatrix, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.VCN));
            Assert.Equal(EActiveProduct.TimpNR, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.DSP));
            Assert.Equal(EActiveProduct.TimpNR, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.Ceiling));
            Assert.Equal(EActiveProduct.Dialog360, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.Zeus));
            Assert.Equal(EActiveProduct.Huddle, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.Nitro));
            // A manual connection's type, as the selector makes it, reads back as its product.
            Assert.Equal(EActiveProduct.Huddle, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.UCH300));
            Assert.Equal(EActiveProduct.None, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.Unknown));
            Assert.Equal(EActiveProduct.None, Helpers.LocatorDeviceTypeToDeviceFamily(EDeviceType.VCN | EDeviceType.DSP));
        }

        /// <summary>
        /// A recent connection's stored product name, or its number, gives the product back.
        /// </summary>
        [Fact]
        public void AStoredProductNameGivesTheProduct()
        {
            Assert.Equal(EActiveProduct.Huddle, Helpers.DeviceTypeStrToDeviceFamily(EActiveProduct.Huddle.ToString()));
            Assert.Equal(EActiveProduct.TimpNR | EActiveProduct.Dialog360, Helpers.DeviceFamilyStrToDeviceFamily("TimpNR, Dialog360"));
            Assert.Equal(EActiveProduct.TimpNR, Helpers.DeviceFamilyStrToDeviceFamily("2"));
        }
    }
}
