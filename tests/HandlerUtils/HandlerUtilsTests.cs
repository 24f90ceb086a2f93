using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using HandlerUtils;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using Xunit;
using HandlerHelpers = HandlerUtils.HandlerUtils;

namespace Tests.HandlerUtilsTests
{
    /// <summary>
    /// Compressing changes the current folder, so these run apart from the other tests.
    /// </summary>
    [Collection("Current folder")]
    public class HandlerUtilsTests
    {
        [Fact]
        public void TranslatedFilesRoundTripThroughTheTarball()
        {
            string dir = FileTransferTests.TempDir();
            File.WriteAllText(Path.Combine(dir, "[Room A]c_a_video.raw"), "video");
            File.WriteAllBytes(Path.Combine(dir, "vboxtable.txt"), new byte[] { 1, 2, 3 });
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "macros.txt"), "macro");
            string current = Directory.GetCurrentDirectory();

            var result = HandlerHelpers.CompressTranslatedFiles("Solution", dir);

            Assert.Equal(CmnHandlerReturnCode.NoError, result.Item2);
            Assert.Equal(dir, Path.GetDirectoryName(result.Item1));
            Assert.EndsWith(".tgz", result.Item1);
            Assert.Equal(current, Directory.GetCurrentDirectory());

            string outDir = FileTransferTests.TempDir();
            Assert.Equal(CmnHandlerReturnCode.NoError, HandlerHelpers.DecompressTranslatedFiles(outDir, result.Item1));
            Assert.Equal(new[] { "[Room A]c_a_video.raw", "macros.txt", "vboxtable.txt" },
                Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n, System.StringComparer.Ordinal));
            Assert.Equal("video", File.ReadAllText(Path.Combine(outDir, "[Room A]c_a_video.raw")));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(outDir, "vboxtable.txt")));
            Assert.Equal("macro", File.ReadAllText(Path.Combine(outDir, "macros.txt")));
        }

        [Fact]
        public void LiveValueFilesGetTheDeviceNameOnceAndThoseThatHaveItKeepTheirName()
        {
            string dir = FileTransferTests.TempDir();
            File.WriteAllText(Path.Combine(dir, "[Room A]c_a_video.raw"), "video");
            File.WriteAllText(Path.Combine(dir, "c_b_audio.raw"), "audio");
            var result = HandlerHelpers.CompressTranslatedFiles("Solution", dir);
            string outDir = FileTransferTests.TempDir();
            File.Move(result.Item1, Path.Combine(outDir, "[Room A]live.tgz"));

            Assert.Equal(CmnHandlerReturnCode.NoError, HandlerHelpers.RenameLiveValueFilesToDevice(outDir, "[Room A]live.tgz"));
            Assert.Equal(new[] { "[Room A]c_a_video.raw", "[Room A]c_b_audio.raw", "[Room A]live.tgz" },
                Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n, System.StringComparer.Ordinal));
            Assert.Equal("video", File.ReadAllText(Path.Combine(outDir, "[Room A]c_a_video.raw")));
        }

        [Fact]
        public void TarballWithAnEntryOutsideTheFolderExtractsNothing()
        {
            string dir = FileTransferTests.TempDir();
            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            string tarball = Path.Combine(dir, "evil.tgz");
            using (var tar = new TarOutputStream(new GZipOutputStream(File.Create(tarball)), Encoding.UTF8))
            {
                foreach (string name in new[] { "fine.txt", "../escaped.txt" })
                {
                    var entry = TarEntry.CreateTarEntry(name);
                    entry.Size = 2;
                    tar.PutNextEntry(entry);
                    tar.Write(new byte[] { 65, 66 }, 0, 2);
                    tar.CloseEntry();
                }
            }

            Assert.Equal(CmnHandlerReturnCode.DecompressionError, HandlerHelpers.DecompressTranslatedFiles(outDir, tarball));
            Assert.Empty(Directory.GetFiles(outDir));
            Assert.False(File.Exists(Path.Combine(dir, "escaped.txt")));
            Assert.Equal(CmnHandlerReturnCode.DecompressionError, HandlerHelpers.DecompressTranslatedFiles(outDir, "missing.tgz"));
        }

        [Fact]
        public void CheckSumIsTheFilesSha512AndNullWithoutAFile()
        {
            string file = Path.Combine(FileTransferTests.TempDir(), "project.PCCP2X");
            byte[] content = Encoding.UTF8.GetBytes("project contents");
            File.WriteAllBytes(file, content);

            Assert.Equal(SHA512.Create().ComputeHash(content), HandlerHelpers.ComputeCheckSum(file));
            Assert.Null(HandlerHelpers.ComputeCheckSum(file + ".missing"));
        }

        [Fact]
        public void DeviceNameIsTakenFromAndRemovedFromTheBracketedPrefix()
        {
            Assert.Equal("Room A-1", HandlerHelpers.GetDeviceNameFromFileName("[Room A-1]c_a_video.raw"));
            Assert.Equal(string.Empty, HandlerHelpers.GetDeviceNameFromFileName("c_a_video.raw"));
            Assert.Equal(string.Empty, HandlerHelpers.GetDeviceNameFromFileName("[Dev.1]a.raw"));

            Assert.Equal("c_a_video.raw", HandlerHelpers.RemoveDeviceNameFromFileName("[Room A-1]c_a_video.raw"));
            Assert.Equal("a.raw", HandlerHelpers.RemoveDeviceNameFromFileName("[Dev.1]a.raw"));
            Assert.Equal("plain.raw", HandlerHelpers.RemoveDeviceNameFromFileName("plain.raw"));
            Assert.Equal("[Room]", HandlerHelpers.RemoveDeviceNameFromFileName("[Room]"));
        }
    }
}
