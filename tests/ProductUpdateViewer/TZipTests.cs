using System.IO;
using ProductUpdateViewer;
using Xunit;

namespace Tests.ProductUpdateViewerTests
{
    /// <summary>
    /// TZip packs with the current folder set to the folder it packs.
    /// </summary>
    [Collection("Current folder")]
    public class TZipTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ProductUpdateViewer_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void AFolderIsZippedUnzippedAndItsVersionsRead()
        {
            string source = TempDir();
            Directory.CreateDirectory(Path.Combine(source, "csv"));
            File.WriteAllText(Path.Combine(source, "VERSION_APP.TXT"), "\"5.1.10\"\nbuild");
            File.WriteAllText(Path.Combine(source, "csv", "Box.txt"), "4.2\nrows");
            string archive = Path.Combine(TempDir(), "ConvergePro2-v5.1.10.tgz");
            string target = TempDir();
            string current = Directory.GetCurrentDirectory();

            Assert.True(new TZip().Zip(source, archive));
            Assert.Equal(current, Directory.GetCurrentDirectory());
            Assert.True(new TZip().UnZip(archive, target));
            Assert.Equal("4.2\nrows", File.ReadAllText(Path.Combine(target, "csv", "Box.txt")));

            string app = null, csv = null;
            Assert.True(new TZip().GetFileVersions(archive, ref app, ref csv));
            Assert.Equal("5.1.10", app);
            Assert.Equal("4.2", csv);
        }

        [Fact]
        public void AVersionFileWithWindowsLineEndsGivesTheBareVersion()
        {
            string source = TempDir();
            File.WriteAllText(Path.Combine(source, "VERSION_APP.TXT"), "\"5.1.10\"\r\nbuild\r\n");
            string archive = Path.Combine(TempDir(), "ConvergePro2-v5.1.10.tgz");
            Assert.True(new TZip().Zip(source, archive));

            string app = null, csv = null;
            Assert.True(new TZip().GetFileVersions(archive, ref app, ref csv));
            Assert.Equal("5.1.10", app);
        }

        [Fact]
        public void AnEmptyFolderAnUnreadableArchiveAndOneWithoutAVersionFail()
        {
            string archive = Path.Combine(TempDir(), "empty.tgz");
            Assert.False(new TZip().Zip(TempDir(), archive));

            string junk = Path.Combine(TempDir(), "junk.tgz");
            File.WriteAllText(junk, "not an archive");
            Assert.False(new TZip().UnZip(junk, TempDir()));

            string source = TempDir();
            File.WriteAllText(Path.Combine(source, "readme.txt"), "no version");
            string noVersion = Path.Combine(TempDir(), "noversion.tgz");
            Assert.True(new TZip().Zip(source, noVersion));
            string app = null, csv = null;
            Assert.False(new TZip().GetFileVersions(noVersion, ref app, ref csv));
        }
    }
}
