using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Enumerations;
using Common.Devices;
using Common.Helpers;
using RmrProtocol_V10;
using Xunit;

namespace Tests.CommonTests
{
    public class HelpersTests
    {
        [Fact]
        public void HashHelperMixesInOrderExceptForTheOrderFreeCollection()
        {
            Assert.Equal(65, HashHelper.GetHashCode(2, 3));
            Assert.Equal(95, HashHelper.GetHashCode(3, 2));
            Assert.Equal(1026, HashHelper.GetHashCode(1, 2, 3));
            Assert.Equal(HashHelper.GetHashCode(1, 2, 3, 4), HashHelper.GetHashCode(new[] { 1, 2, 3, 4 }));
            Assert.Equal(HashHelper.GetHashCode(5, "x"), 5.GetHashCode().CombineHashCode("x"));
            Assert.Equal(95, HashHelper.GetHashCodeForOrderNoMatterCollection(new List<int> { 1, 2 }));
            Assert.Equal(95, HashHelper.GetHashCodeForOrderNoMatterCollection(new List<int> { 2, 1 }));
            Assert.Equal(94, HashHelper.GetHashCodeForOrderNoMatterCollection(new List<int> { 3 }));
        }

        [Fact]
        public void NaturalComparerOrdersNumbersByValueAndRomanNumeralsOnlyWhenAsked()
        {
            var names = new[] { "Mic 10", "mic 2", "Mic 1", "Mic 2b", "Fader" };
            Assert.Equal(new[] { "Fader", "Mic 1", "mic 2", "Mic 2b", "Mic 10" }, names.OrderBy(n => n, new NaturalComparer()).ToArray());

            var rooms = new[] { "Room C", "Room L" };
            Assert.Equal(new[] { "Room C", "Room L" }, rooms.OrderBy(n => n, new NaturalComparer()).ToArray());
            Assert.Equal(new[] { "Room L", "Room C" }, rooms.OrderBy(n => n, new NaturalComparer(NaturalComparerOptions.RomanNumbers)).ToArray());
        }

        [Fact]
        public void CommonMethodsCountBitsAndTheProductsThatOwnFiles()
        {
            Assert.Equal(0, CommonMethods.GetSetBitCount(0));
            Assert.Equal(3, CommonMethods.GetSetBitCount(0x0B));
            Assert.Equal(64, CommonMethods.GetSetBitCount(-1L));

            var products = EActiveProduct.Huddle | EActiveProduct.Dialog360;
            Assert.Equal(products, CommonMethods.ActiveAppsHasFiles(products | (EActiveProduct)0x100));
            Assert.Equal(2, CommonMethods.GetHasAssociatedFileCount(products));
            Assert.Equal(0, CommonMethods.GetHasAssociatedFileCount(EActiveProduct._None));
        }

        /// <summary>
        /// The manager's open dialog lists the documents of the active products only, each
        /// product's own extension (a CP2 document is a .PCCP2X), and every file only when asked.
        /// </summary>
        [Fact]
        public void FileFilterListsTheDocumentsOfTheProductSet()
        {
            Assert.Equal("Solution Files (*.PCCP2X)|*.PCCP2X|Solution Files (*.PCHDLX)|*.PCHDLX",
                CommonMethods.FileFilter(EActiveProduct.TimpNR | EActiveProduct.Huddle | EActiveProduct.RoomR, false));
            Assert.Equal("Solution Files (*.PCCMX)|*.PCCMX|Solution Files (*.PCD360)|*.PCD360|All Files (*.*)|*.*",
                CommonMethods.FileFilter(EActiveProduct.ConvergeMatrix | EActiveProduct.Dialog360, true));
            Assert.Equal(string.Empty, CommonMethods.FileFilter(EActiveProduct._None, false));
        }

        /// <summary>
        /// The GreenRiver Dante getters share one unit, so each call sizes its expansion lists
        /// for the card it names, the output getter as the input getter does.
        /// </summary>
        [Fact]
        public void GreenRiverDanteOutputsFollowTheCardOfEachCall()
        {
            DeviceChannelPropertyObjectFactory.GetDanteInputPropObject(DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1u, DeviceCardInfo.DeviceCardType.NONE, 0);

            Assert.NotNull(DeviceChannelPropertyObjectFactory.GetDanteOutputPropObject(DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1u, DeviceCardInfo.DeviceCardType.DANTE_64, 5));
        }
    }
}
