using System.IO;
using HDLAdmin;
using Xunit;

namespace Tests.HDLAdmin
{
    /// <summary>
    /// TZip packs with the current folder set to the folder it packs.
    /// </summary>
    [Collection("Current folder")]
    public class TZipTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "HDLAdmin_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void AFolderIsZippedUnzippedAndAFirmwareArchivesVersionsRead()
        {
            string source = TempDir();
            Directory.CreateDirectory(Path.Combine(source, "csv"));
            File.WriteAllText(Path.Combine(source, "VERSION_APP.TXT"), "\"3.2.1\"\nbuild");
            File.WriteAllText(Path.Combine(source, "csv", "Box.txt"), "2.7\nrows");
            string archive = Path.Combine(TempDir(), "ConvergeHuddle-v3.2.1.tgz");
            string target = TempDir();
            string current = Directory.GetCurrentDirectory();

            Assert.True(new TZip().Zip(source, archive));
            Assert.Equal(current, Directory.GetCurrentDirectory());
            Assert.True(new TZip().UnZip(archive, target));
            Assert.Equal("2.7\nrows", File.ReadAllText(Path.Combine(target, "csv", "Box.txt")));
            Assert.Equal("\"3.2.1\"\nbuild", File.ReadAllText(Path.Combine(target, "VERSION_APP.TXT")));

            string app = null, csv = null;
            Assert.True(new TZip().GetFileVersions(archive, ref app, ref csv));
            Assert.Equal("3.2.1", app);
            Assert.Equal("2.7", csv);
        }

        [Fact]
        public void AQuotedAppVersionWithWindowsLineEndsIsReadWithoutQuotes()
        {
            string source = TempDir();
            File.WriteAllText(Path.Combine(source, "VERSION_APP.TXT"), "\"3.2.1\"\r\nbuild");
            string archive = Path.Combine(TempDir(), "ConvergeHuddle-v3.2.1.tgz");
            Assert.True(new TZip().Zip(source, archive));

            string app = null, csv = null;
            Assert.True(new TZip().GetFileVersions(archive, ref app, ref csv));
            Assert.Equal("3.2.1", app);
        }

        [Fact]
        public void AnArchiveWithoutAnAppVersionGivesNoVersions()
        {
            string source = TempDir();
            File.WriteAllText(Path.Combine(source, "readme.txt"), "no version");
            string archive = Path.Combine(TempDir(), "noversion.tgz");
            Assert.True(new TZip().Zip(source, archive));

            string app = null, csv = null;
            Assert.False(new TZip().GetFileVersions(archive, ref app, ref csv));
            Assert.Equal("", csv);
        }
    }
}
