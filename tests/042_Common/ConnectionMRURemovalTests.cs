using System;
using System.Linq;
using Common;
using Microsoft.Win32;
using Xunit;

namespace Tests.CommonTests
{
    public class ConnectionMRURemovalTests
    {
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
