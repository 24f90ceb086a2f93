using System.IO;
using GRAdmin;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using Xunit;

namespace Tests.GRAdmin
{
    /// <summary>
    /// The firmware archives the admin tab reads. TZip packs with the current folder set to the
    /// folder it packs.
    /// </summary>
    [Collection("Current folder")]
    public class TZipTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GRAdmin_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Firmware()
        {
            string source = TempDir();
            Directory.CreateDirectory(Path.Combine(source, "csv"));
            File.WriteAllText(Path.Combine(source, "VERSION_APP.TXT"), "2.4.1\nbuild 12");
            File.WriteAllText(Path.Combine(source, "csv", "Box.txt"), "7.3\nrows");
            string archive = Path.Combine(TempDir(), "appimage_all.tgz");
            Assert.True(new TZip().Zip(source, archive));
            return archive;
        }

        [Fact]
        public void AFolderIsPackedToTarGzAndUnpackedAgain()
        {
            string current = Directory.GetCurrentDirectory();
            string archive = Firmware();
            string target = TempDir();

            Assert.Equal(current, Directory.GetCurrentDirectory());
            Assert.True(new TZip().UnZip(archive, target));
            Assert.Equal("7.3\nrows", File.ReadAllText(Path.Combine(target, "csv", "Box.txt")));
            Assert.Equal("2.4.1\nbuild 12", File.ReadAllText(Path.Combine(target, "VERSION_APP.TXT")));

            // An empty folder gives no archive, and the current folder is given back.
            Assert.False(new TZip().Zip(TempDir(), Path.Combine(TempDir(), "empty.tgz")));
            Assert.Equal(current, Directory.GetCurrentDirectory());
        }

        [Fact]
        public void AnArchiveWithAnEntryLeavingTheTargetIsRefusedWhole()
        {
            string archive = Path.Combine(TempDir(), "evil.tgz");
            using (var tar = new TarOutputStream(new GZipOutputStream(File.Create(archive)), System.Text.Encoding.UTF8))
            {
                foreach (string name in new[] { "inside.txt", "../outside.txt" })
                {
                    TarEntry entry = TarEntry.CreateTarEntry(name);
                    entry.Size = 1;
                    tar.PutNextEntry(entry);
                    tar.WriteByte((byte)'x');
                    tar.CloseEntry();
                }
            }
            string parent = TempDir();
            string target = Path.Combine(parent, "target");
            Directory.CreateDirectory(target);

            Assert.False(new TZip().UnZip(archive, target));
            Assert.Empty(Directory.GetFileSystemEntries(target));
            Assert.False(File.Exists(Path.Combine(parent, "outside.txt")));
        }

        [Fact]
        public void TheFirmwaresApplicationAndCsvVersionsAreRead()
        {
            string appVersion = null, csvVersion = null;

            Assert.True(new TZip().GetFileVersions(Firmware(), ref appVersion, ref csvVersion));
            Assert.Equal("2.4.1", appVersion);
            Assert.Equal("7.3", csvVersion);
        }
    }
}
