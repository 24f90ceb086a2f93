using System.IO;
using System.Linq;
using Dialog20Updater.Service;
using ProductUpdate;
using Tests.ProductUpdateViewerTests;
using Xunit;
using File = ProductUpdate.LocalModel.File;

namespace Tests.ProductUpdateTests
{
    [Collection("Documents folder")]
    public class FailedDownloadTests
    {
        [Fact]
        public void AFailedDownloadLeavesNoPackageAndABadAddressEndsEachDownload()
        {
            using (new DocumentsFolder())
            using (var site = new UpdateSite("anonymous", "guest"))
            {
                var service = new UpdateService();
                var missing = new File { FileName = "DTX_v3.0.0.zip", LocalDirectoryName = service.GetDefaultFirmwareFolderLocation() };
                Access.CopyFiles(site.Url, "anonymous", "guest", new[] { missing }, string.Empty);

                Assert.StartsWith("550", missing.DowloadErrorString);
                Assert.False(System.IO.File.Exists(missing.LocalFileName));
                Assert.Empty(service.ReadFirmwareFromDisk());

                File completed = null;
                missing.DownloadComplete += f => completed = f;
                Access.CopyFiles("not an address", "anonymous", "guest", new[] { missing }, string.Empty);
                Assert.Same(missing, completed);
                Assert.NotEmpty(missing.DowloadErrorString);
            }
        }
    }
}
