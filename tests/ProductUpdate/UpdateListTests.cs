using System.IO;
using System.Linq;
using ProductUpdate;
using Xunit;

namespace Tests.ProductUpdateTests
{
    public class UpdateListTests
    {
        [Fact]
        public void AnEntryWithoutFamilyIsReadWithAnEmptyOneAndTheFamilyFilterListsTheOthers()
        {
            string path = Path.Combine(Path.GetTempPath(), "ProductUpdate_" + Path.GetRandomFileName());
            System.IO.File.WriteAllText(path, "{\"ProductFamily\":\"ConsoleAI\",\"Files\":[{\"FileName\":\"notes.pdf\",\"FileType\":\"help file\"},"
                + "{\"FileName\":\"huddle.zip\",\"FileType\":\"firmware\",\"ProductFamily\":\"Converge Huddle\"},"
                + "{\"FileName\":\"DTX_v1.2.3.zip\",\"FileType\":\"transmitter\",\"ProductFamily\":\"Transmitter\"}]}");

            // ProductUpdateViewer's WebFileListVM filter for a suite without Converge Huddle.
            Assert.Equal(new[] { "notes.pdf", "DTX_v1.2.3.zip" },
                Access.GetFileList(path).Where(r => r.ProductFamily.ToLowerInvariant() != "converge huddle").Select(r => r.FileName));
            System.IO.File.Delete(path);
        }
    }
}
