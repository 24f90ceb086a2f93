using System.Configuration;
using System.IO;
using System.Linq;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.ConsoleChecklist
{
    /// <summary>
    /// The checklist window's view model (CheckListVM) holds a WPF window and can't be loaded
    /// under Mono; it reads and sets the items' states through the kernel's checklist, which runs.
    /// </summary>
    // Documents are read through ZenteZo's zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class CheckListTests
    {
        public CheckListTests()
        {
            // The setting names the template with a Windows separator; here it is pointed at the
            // same file with this machine's.
            var settings = (ApplicationSettingsBase)typeof(Kernel).Assembly.GetType("Model.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["ConvergeProChecklistFilePath"] = Path.Combine("Data", "ConvergePro-CheckListTemplate.xml");
        }

        [Fact]
        public void AKernelsChecklistStatesSurviveSavingAndLoadingItsFile()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            kernel.AddPhysicalRoom("Room");
            CheckList checkList = kernel.GetProjectCheckList();
            checkList["1_3"].ItemState = ItemState.Done;
            checkList["2_9"].ItemState = ItemState.Ignore;
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            CKernel written;
            byte[] bytes = Serializer.GenerateSDFForFileSerializationII(kernel, EUtahConsoleApp.TelvevanNR, 10, 1, file, out written);
            Kernel read = new Serializer().DeserializeDSSDF(bytes);
            File.Delete(file);

            CheckList loaded = read.GetProjectCheckList();
            Assert.Equal(CheckList.LatestVersion, loaded.Version);
            Assert.Equal(new[] { "1", "2", "3" }, loaded.CheckListObjects.Select(item => item.ItemId));
            Assert.Equal(ItemState.Done, loaded["1_3"].ItemState);
            Assert.Equal(ItemState.Ignore, loaded["2_9"].ItemState);
            Assert.Equal(ItemState.New, loaded["1_1"].ItemState);
        }
    }
}
