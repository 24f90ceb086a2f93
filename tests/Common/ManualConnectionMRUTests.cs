using System.IO;
using System.Linq;
using Common;
using Xunit;

namespace Tests.CommonTests
{
    public class ManualConnectionMRUTests
    {
        private static string[] Addresses(ManualConnectionMRU mru)
        {
            return mru.RecentConnectedDevices.Select(d => d.NetworkAddress).ToArray();
        }

        [Fact]
        public void XmlListKeepsNewestFirstMovesRepeatsUpAndDropsTheOldest()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "recent.xml");
            var mru = new ManualConnectionMRU();
            mru.UseXmlPersister(path);
            mru.MaxNumberOfDevices = 3;
            int changes = 0;
            mru.Changed += () => changes++;

            mru.InsertDevice("10.0.0.1", "TimpNR");
            mru.InsertDevice("10.0.0.2", "Huddle");
            mru.InsertDevice("10.0.0.3", "Dialog360");
            Assert.Equal(new[] { "10.0.0.3", "10.0.0.2", "10.0.0.1" }, Addresses(mru));

            mru.InsertDevice("10.0.0.1", "TimpNR");
            Assert.Equal(new[] { "10.0.0.1", "10.0.0.3", "10.0.0.2" }, Addresses(mru));

            mru.InsertDevice("10.0.0.4", "Huddle");
            Assert.Equal(new[] { "10.0.0.4", "10.0.0.1", "10.0.0.3" }, Addresses(mru));
            Assert.Equal(new[] { 1, 2, 3 }, mru.RecentConnectedDevices.Select(d => d.Number).ToArray());
            Assert.Equal("Huddle", mru.RecentConnectedDevices[0].DeviceFamily);
            Assert.Equal(5, changes);

            // A second list on the same file reads what the first one stored.
            var reread = new ManualConnectionMRU();
            reread.UseXmlPersister(path);
            reread.MaxNumberOfDevices = 3;
            reread.Refresh();
            Assert.Equal(Addresses(mru), Addresses(reread));
        }

        [Fact]
        public void RemovingMatchesTheExactAddressAndRemoveAllEmptiesTheStream()
        {
            var stream = new MemoryStream();
            var mru = new ManualConnectionMRU();
            mru.UseXmlPersister(stream);
            mru.InsertDevice("dsp-a", "TimpNR");
            mru.InsertDevice("dsp-b", "TimpNR");

            mru.RemoveDevice("DSP-A");
            Assert.Equal(new[] { "dsp-b", "dsp-a" }, Addresses(mru));

            mru.RemoveDevice("dsp-a");
            Assert.Equal(new[] { "dsp-b" }, Addresses(mru));

            mru.RemoveAllDevices();
            Assert.Empty(mru.RecentConnectedDevices);
            Assert.Empty(mru.RecentConnectedStrings);
        }
    }
}
