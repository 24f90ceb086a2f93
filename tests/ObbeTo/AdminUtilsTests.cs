using System.IO;
using ObbeTo.ViewModel;
using ProductUpdateViewer;
using Xunit;

namespace Tests.ObbeTo
{
    /// <summary>
    /// TZip packs with the current folder set to the folder it packs.
    /// </summary>
    [Collection("Current folder")]
    public class AdminUtilsTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ObbeTo_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void AMainUnitArchiveGivesItsTwoVersionsAndAPeripheralFileTheVersionOfItsFirstLine()
        {
            string source = TempDir();
            Directory.CreateDirectory(Path.Combine(source, "csv"));
            File.WriteAllText(Path.Combine(source, "VERSION_APP.TXT"), "\"6.0.2\"\nbuild");
            File.WriteAllText(Path.Combine(source, "csv", "Box.txt"), "3.1\nrows");
            string archive = Path.Combine(TempDir(), "ConvergePro2-v6.0.2.tgz");
            Assert.True(new TZip().Zip(source, archive));

            var versions = AdminUtils.GetFirmwareVersion(archive);
            Assert.Equal("6.0.2", versions.Item1);
            Assert.Equal("3.1", versions.Item2);

            string peripheral = Path.Combine(TempDir(), "CP2_GPIO-v2.4.1.s19");
            File.WriteAllText(peripheral, "S0 \"GPIO expander Version 2.4.1\"\r\nS1 0000\r\n");
            versions = AdminUtils.GetPlinkVersionInformation(peripheral);
            Assert.Equal("2.4.1", versions.Item1);
            Assert.Equal("", versions.Item2);

            string noVersion = Path.Combine(TempDir(), "CP2_USB-v1.s19");
            File.WriteAllText(noVersion, "S1 0000\r\n");
            Assert.Null(AdminUtils.GetPlinkVersionInformation(noVersion));
            Assert.Null(AdminUtils.GetFirmwareVersion(noVersion));
        }
    }
}
