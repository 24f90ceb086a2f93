using System;
using System.Linq;
using Common;
using Microsoft.Win32;
using Xunit;

namespace Tests.CommonTests
{
    public class ConnectionMRUTests
    {
        /// <summary>
        /// A connected unit goes first with its name, type and serial number; connecting again
        /// moves it up, the oldest drops off a full list, and another list on the key reads them.
        /// </summary>
        [Fact]
        public void AConnectedUnitJoinsTheListFirstAndARepeatMovesUp()
        {
            string key = @"Software\LorneDexTests\RecentConnectionList" + Guid.NewGuid().ToString("N");
            try
            {
                var mru = new ConnectionMRU(key) { MaxNumberOfDevices = 2 };
                int changes = 0;
                mru.Changed += () => changes++;

                mru.InsertDevice("10.0.0.1", "Stack A", "2", "SN1");
                mru.InsertDevice("10.0.0.2", "Huddle B", "4", "SN2");
                mru.InsertDevice("10.0.0.1", "Stack A", "2", "SN1");
                Assert.Equal(new[] { "SN1", "SN2" }, mru.RecentConnectedDevices.Select(d => d.SerialNumber));

                mru.InsertDevice("10.0.0.3", "Stack C", "2", "SN3");
                Assert.Equal(new[] { "SN3", "SN1" }, mru.RecentConnectedDevices.Select(d => d.SerialNumber));
                Assert.Equal(4, changes);

                var reread = new ConnectionMRU(key);
                reread.Refresh();
                ConnectionMRU.RecentConnectedDevice first = reread.RecentConnectedDevices[0];
                Assert.Equal(new object[] { 1, "10.0.0.3", "Stack C", "2", "SN3" },
                    new object[] { first.Number, first.NetworkAddress, first.DeviceName, first.DeviceType, first.SerialNumber });
                Assert.Equal(2, reread.RecentConnectedDevices.Count);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }

        /// <summary>
        /// The selector's "Remove from List" takes out the unit of that address and serial number
        /// alone, and "Remove All" empties the list; each raises Changed, from which the selector
        /// rebuilds its recent connections.
        /// </summary>
        [Fact]
        public void RemovingAUnitKeepsAnotherAtTheSameAddressAndRemoveAllEmptiesTheList()
        {
            string key = @"Software\LorneDexTests\RecentConnectionList" + Guid.NewGuid().ToString("N");
            try
            {
                var mru = new ConnectionMRU(key);
                mru.InsertDevice("10.0.0.1", "Stack A", "2", "SN1");
                mru.InsertDevice("10.0.0.1", "Stack B", "2", "SN2");
                int changes = 0;
                mru.Changed += () => changes++;

                mru.RemoveDevice("10.0.0.1", "SN1");
                Assert.Equal(new[] { "SN2" }, mru.RecentConnectedDevices.Select(d => d.SerialNumber));

                mru.RemoveAllDevices();
                Assert.Empty(mru.RecentConnectedDevices);
                Assert.Equal(2, changes);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
