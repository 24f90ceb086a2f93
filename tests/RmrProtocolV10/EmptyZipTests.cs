using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RmrProtocolV10
{
    // The zipped-XML reader extracts every file to one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class EmptyZipTests
    {
        [Fact]
        public void AZipWithNoEntryReadAfterAZippedObjectGivesNoObject()
        {
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            Assert.True(C1Packet.ObjectToZippedXml(KernelTests.MakeKernel(), "stack", directory));
            object back;
            Assert.True(C1Packet.ZippedXmlToObject(Path.Combine(directory, "stack"), out back));
            string empty = Path.Combine(directory, "notes");
            new ZipOutputStream(File.Create(empty)).Close();

            Assert.False(C1Packet.ZippedXmlToObject(empty, out back));
        }
    }
}
