using System.IO;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RmrProtocolV10
{
    // The zipped-XML reader extracts every file to one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class ZippedXmlTests
    {
        [Fact]
        public void AnObjectSavedAsZippedXmlIsReadBackEqual()
        {
            CKernel kernel = KernelTests.MakeKernel();
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);

            Assert.True(C1Packet.ObjectToZippedXml(kernel, "stack", directory));

            // The zip is the folder's only file; its plain XML is gone.
            string zipped = Path.Combine(directory, "stack");
            Assert.Equal(new[] { zipped }, Directory.GetFiles(directory));
            object back;
            Assert.True(C1Packet.ZippedXmlToObject(zipped, out back));
            Assert.Equal(kernel, back);

            int version;
            Assert.True(C1Packet.ZippedXmlToObject(File.ReadAllBytes(zipped), out back, out version));
            Assert.Equal(kernel, back);
            Assert.Equal(C1Packet.PacketVersion, version);
        }
    }
}
