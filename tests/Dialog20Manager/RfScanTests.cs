using System.IO;
using System.Linq;
using Dialog20Manager.Model;
using Dialog20Manager.ViewModel;
using Xunit;

namespace Tests.Dialog20Manager
{
    public class RfScanTests
    {
        private static string NewFolder()
        {
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            return directory;
        }

        private static RFDataModel Channel(int number, int rssiA, double agcA, double agcB)
        {
            return new RFDataModel { ChannelNumber = number, RSSIA = rssiA, AGCA = agcA, AGCB = agcB, Frequency = 470 + number * 0.025 };
        }

        [Fact]
        public void AScanSavedToAScanFileIsRecalledWithItsChannelsAndBand()
        {
            var scanned = new Dialog20RunningProps(null) { DeviceName = "Lectern receiver", SerialNumber = "0001-0002-33" };
            scanned.RFData.Add(Channel(3, 40, 40, 120));
            scanned.RFData.Add(Channel(6, 75, 200, 90));
            scanned.ChannelOrder.AddRange(new[] { 6, 3 });
            scanned.ScanBand = Dialog20RunningProps.NarrowBand;
            scanned.PCBVersion = 2.1;

            string file = Path.Combine(NewFolder(), "scan.rfscan");
            Assert.True(scanned.SaveScan(file));
            Assert.False(string.IsNullOrEmpty(scanned.ScanDate));

            var recalled = new Dialog20RunningProps(null);
            Assert.True(recalled.RecallScan(file));

            Assert.Equal(new[] { 3, 6 }, recalled.RFData.Select(d => d.ChannelNumber));
            RFDataModel first = recalled.RFData[0];
            Assert.Equal(40, first.RSSIA);
            Assert.Equal(40, first.Min);
            Assert.Equal(120, first.Max);
            Assert.Equal(new[] { 6, 3 }, recalled.ChannelOrder);
            Assert.Equal(Dialog20RunningProps.NarrowBand, recalled.ScanBand);
            Assert.Equal(2.1, recalled.PCBVersion);
            Assert.Equal(scanned.ScanDate, recalled.ScanDate);

            // The strongest channel sorts first.
            Assert.Equal(6, recalled.RFData.OrderBy(d => d).First().ChannelNumber);
        }

        [Fact]
        public void AFileThatHoldsNoScanLeavesTheScanShown()
        {
            string folder = NewFolder();
            var props = new Dialog20RunningProps(null);
            props.RFData.Add(Channel(9, 10, 10, 10));

            string notAScan = Path.Combine(folder, "notes.rfscan");
            File.WriteAllText(notAScan, "not a scan");
            Assert.False(props.RecallScan(notAScan));
            Assert.False(props.RecallScan(Path.Combine(folder, "missing.rfscan")));

            Assert.Equal(9, Assert.Single(props.RFData).ChannelNumber);
        }
    }
}
