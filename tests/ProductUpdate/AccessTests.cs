using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ProductUpdate;
using Xunit;
using File = ProductUpdate.LocalModel.File;

namespace Tests.ProductUpdateTests
{
    public class AccessTests
    {
        private const string ListName = "ConsoleAIUpdates.json";

        private static readonly byte[] Firmware = Enumerable.Range(0, 20000).Select(i => (byte)(i * 13)).ToArray();
        private static readonly byte[] Package = Enumerable.Range(0, 700).Select(i => (byte)i).ToArray();

        private static readonly string List = "{\"ProductFamily\":\"ConsoleAI\",\"Files\":["
            + "{\"FileName\":\"DTX_v1.2.3.zip\",\"FileType\":\"transmitter\",\"ProductFamily\":\"Transmitter\",\"Version\":\"1.2.3\","
            + "\"ReleaseDate\":\"2024-03-01\",\"ExpirationDate\":\"2099-12-31\",\"FileSize\":20000,\"UsedWith\":[\"DIALOG20\"]},"
            + "{\"FileName\":\"touchpanel-V2.1.0_fd.zip\",\"FileType\":\"touchpanel\",\"ProductFamily\":\"Touch Panel\",\"Version\":\"2.1.0\","
            + "\"FileSize\":700,\"RequiredUpdateCheck\":true,\"CompatibleWith\":[{\"ProductName\":\"HUDDLE\",\"Version\":\"4.0\"}]}]}";

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ProductUpdate_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static UpdateSite Site()
        {
            var site = new UpdateSite("anonymous", "guest");
            site.Files[ListName] = Encoding.UTF8.GetBytes(List);
            site.Files["DTX_v1.2.3.zip"] = Firmware;
            site.Files["touchpanel-V2.1.0_fd.zip"] = Package;
            return site;
        }

        [Fact]
        public void TheSiteListIsReadAndTheChosenFilesAreFetched()
        {
            string dir = TempDir();
            using (var site = Site())
            {
                List<File> files = Access.GetFileList(site.Url, "anonymous", "guest", string.Empty, "ConsoleAI", ListName).ToList();

                Assert.Equal(new[] { "DTX_v1.2.3.zip", "touchpanel-V2.1.0_fd.zip" }, files.Select(f => f.FileName));
                Assert.Equal(new[] { "DIALOG20" }, files[0].UsedWith);
                Assert.Equal(new DateTime(2024, 3, 1), files[0].ReleaseDateAsDateTime);
                Assert.True(files[1].RequiredUpdateCheck);
                Assert.Equal("HUDDLE", files[1].CompatibleWith.Single().ProductName);

                var completed = new List<string>();
                files.ForEach(f => f.DownloadComplete += done => { lock (completed) { completed.Add(done.FileName); } });
                Access.CopyFiles(site.Url, "anonymous", "guest", files, Path.Combine(dir, "Updates"));

                Assert.Equal(Firmware, System.IO.File.ReadAllBytes(Path.Combine(dir, "Updates", "DTX_v1.2.3.zip")));
                Assert.Equal(Package, System.IO.File.ReadAllBytes(files[1].LocalFileName));
                Assert.Equal(2, completed.Count);
                Assert.All(files, f => Assert.Equal(f.FileSize, f.TotalDownloaded));
                Assert.All(files, f => Assert.False(f.DownloadFile));
                Assert.All(files, f => Assert.Equal(string.Empty, f.DowloadErrorString));

                // The list saved beside the updates is read the same way.
                string local = Path.Combine(dir, ListName);
                System.IO.File.WriteAllText(local, Access.TransferTextFile(site.Url, "anonymous", "guest", string.Empty, ListName));
                Assert.Equal(files.Select(f => f.Version), Access.GetFileList(local).Select(f => f.Version));
            }
        }

        [Fact]
        public void AListOfAnotherFamilyAMissingListOrSiteAndAMissingFileGiveNothing()
        {
            string dir = TempDir();
            string url;
            using (var site = Site())
            {
                url = site.Url;
                Assert.Empty(Access.GetFileList(url, "anonymous", "guest", string.Empty, "OtherSuite", ListName));
                Assert.Empty(Access.GetFileList(url, "anonymous", "guest", string.Empty, "ConsoleAI", "missing.json"));

                var missing = new File { FileName = "gone.zip", LocalDirectoryName = dir };
                File completed = null;
                missing.DownloadComplete += f => completed = f;
                Access.CopyFiles(url, "anonymous", "guest", new[] { missing }, string.Empty);
                Assert.Same(missing, completed);
                Assert.False(missing.DownloadFile);
                Assert.StartsWith("550", missing.DowloadErrorString);
            }

            Assert.Equal(string.Empty, Access.TransferTextFile(url, "anonymous", "guest", string.Empty, ListName));
            Assert.Empty(Access.GetFileList(Path.Combine(dir, ListName)));
        }

        [Fact]
        public void VersionsCompareByPartAndAnEntryWithoutExpirationNeverExpires()
        {
            var file = new File { Version = "5.1.10" };

            Assert.True(file.CompareVersion("5.1.9.99") > 0);
            Assert.True(file.CompareVersion("5.2") < 0);
            Assert.Equal(0, file.CompareVersion("5.1.10.0"));
            Assert.True(file.CompareVersion(null) > 0);
            Assert.Equal(new[] { 5, 1, 10, 0 }, new[] { file.VersionMajor, file.VersionMinor, file.VersionBuild, file.VersionRevision });
            Assert.Equal(DateTime.MaxValue, file.ExpirationDateAsDateTime);
        }
    }
}
