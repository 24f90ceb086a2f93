using System;
using System.IO;
using ProductUpdateViewer.ViewModel;
using Xunit;

namespace Tests.ProductUpdateViewerTests
{
    /// <summary>
    /// Tests that write under the user's documents folder (LorneDex\Equipment), which they remove
    /// again when it wasn't there before.
    /// </summary>
    [CollectionDefinition("Documents folder", DisableParallelization = true)]
    public class DocumentsFolderCollection
    {
    }

    internal sealed class DocumentsFolder : IDisposable
    {
        private readonly string _equipment = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LorneDex", "Equipment");
        private readonly bool _existed;

        public DocumentsFolder()
        {
            _existed = Directory.Exists(_equipment);
        }

        public void Dispose()
        {
            if (!_existed && Directory.Exists(_equipment))
            {
                Directory.Delete(_equipment, true);
            }
        }
    }

    [Collection("Documents folder")]
    public class AdminUtilsTests
    {
        [Fact]
        public void EachFileTypeIsPlacedInItsFolder()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string equipment = Path.Combine(documents, "LorneDex", "Equipment");
            using (new DocumentsFolder())
            {
                Assert.Equal(Path.Combine(equipment, "ConvergeHuddle", "Firmware") + Path.DirectorySeparatorChar, AdminUtils.GetLocalDirectoryName("Firmware", "Converge Huddle"));
                Assert.Equal(Path.Combine(equipment, "ConvergePro2", "Firmware") + Path.DirectorySeparatorChar, AdminUtils.GetLocalDirectoryName("firmware", "Converge Pro 2"));
                Assert.Equal(Path.Combine(equipment, "ConvergePro2", "Manuals") + Path.DirectorySeparatorChar, AdminUtils.GetLocalDirectoryName("technical reference", "Converge Pro 2"));
                Assert.Equal(Path.Combine(equipment, "TouchPanel", "Firmware"), AdminUtils.GetLocalDirectoryName("touchpanel", "Touch Panel"));
                Assert.Equal(Path.Combine(equipment, "Transmitter", "Firmware") + Path.DirectorySeparatorChar, AdminUtils.GetLocalDirectoryName("transmitter", "Transmitter"));
                Assert.Equal(documents, AdminUtils.GetLocalDirectoryName("other", "Converge Pro 2"));
                Assert.True(Directory.Exists(Path.Combine(equipment, "Transmitter", "Firmware")));
            }
        }
    }
}
