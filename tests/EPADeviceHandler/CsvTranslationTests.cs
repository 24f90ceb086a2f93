using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using Tests.HandlerUtilsTests;
using Xunit;
using EErrorCodes = VelviRix.EPAT2RoomR.EErrorCodes;

namespace Tests.EPADeviceHandlerTests
{
    // Project files are read through the zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class CsvTranslationTests
    {
        /// <summary>
        /// A project file of one room and one box of that name, saved in a folder of its own.
        /// </summary>
        internal static string Project(string boxName)
        {
            var device = new CTimpDeviceProps { Name = boxName, SerialNumber = "S-1", DID = 1, LocationID = new CLocationID { VersionNumber = 1, Count = 1, IDNode = new[] { new CIDNode { Type = 1104, ObjectID = 0 } } } };
            var container = new CFileContainer { Kernel = new CKernel { TimpDevicePropObjs = new[] { device }, PhysicalRooms = new[] { new CPhysicalRoom { Name = "Room" } } } };
            string dir = FileTransferTests.TempDir();
            Assert.True(C1Packet.ObjectToZippedXml(container, "project.sdf", dir));
            return Path.Combine(dir, "project.sdf");
        }

        [Fact]
        public void AHandlerThatNeverConnectedTranslatesAProjectBesideIt()
        {
            string project = Project("Box1");
            var code = EErrorCodes.None;

            string folder = new EPADeviceHandler.EPADeviceHandler().ConvertSolutionToCSV(null, project, ref code);

            Assert.Equal(EErrorCodes.None, code);
            Assert.Equal(Path.Combine(Path.GetDirectoryName(project), "CSVTranslation"), folder);
            Assert.NotEmpty(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void AJunkOrEmptyProjectOrABoxNameNoFileTakesFailsTheTranslation()
        {
            string dir = FileTransferTests.TempDir();
            string junk = Path.Combine(dir, "junk.sdf");
            File.WriteAllText(junk, "not a project");
            string empty = Path.Combine(dir, "empty.sdf");
            using (var zip = new ZipOutputStream(File.Create(empty)))
            {
                zip.PutNextEntry(new ZipEntry("notes.xml"));
                byte[] notes = System.Text.Encoding.UTF8.GetBytes("<Notes />");
                zip.Write(notes, 0, notes.Length);
            }

            var handler = new EPADeviceHandler.EPADeviceHandler();
            Assert.False(handler.SerializeTranslation(junk));
            Assert.False(handler.SerializeTranslation(empty));
            Assert.False(handler.SerializeTranslation(Project("Stage/Left")));
            Assert.True(handler.SerializeTranslation(Project("Box1")));
        }
    }
}
