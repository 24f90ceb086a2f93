using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// Most-recent list of devices connected through discovery, newest first, kept in the registry
    /// under the current user like ManualConnectionMRU. Each value holds
    /// "address;name;type;serial". RecentConnectedDevices stays null until Refresh or a change.
    /// </summary>
    public class ConnectionMRU
    {
        private const string DefaultKey = @"Software\LorneDex\RecentConnectionList";

        private List<RecentConnectedDevice> _recentConnectedDevices;

        public ConnectionMRU(string key = null)
        {
            RegistryKey = key ?? DefaultKey;
            MaxNumberOfDevices = 64;
        }

        public delegate void ChangedDelegate();
        public event ChangedDelegate Changed;

        public string RegistryKey { get; private set; }
        public int MaxNumberOfDevices { get; set; }
        public List<RecentConnectedDevice> RecentConnectedDevices { get { return _recentConnectedDevices; } }

        /// <summary>
        /// Removes every entry with this address and serial number (compared without case).
        /// </summary>
        public void RemoveDevice(string networkAddress, string serialNumber)
        {
            var entries = ReadEntries();
            entries.RemoveAll(d => String.Equals(d.NetworkAddress, networkAddress, StringComparison.CurrentCultureIgnoreCase)
                && String.Equals(d.SerialNumber, serialNumber, StringComparison.CurrentCultureIgnoreCase));
            WriteEntries(entries);
            Refresh();
        }

        /// <summary>
        /// Puts the device first: an entry with the same address and serial number moves up, and
        /// the oldest drops off a full list.
        /// </summary>
        public void InsertDevice(string networkAddress, string deviceName, string deviceType, string serialNumber)
        {
            var entries = ReadEntries();
            entries.RemoveAll(d => String.Equals(d.NetworkAddress, networkAddress, StringComparison.CurrentCultureIgnoreCase)
                && String.Equals(d.SerialNumber, serialNumber, StringComparison.CurrentCultureIgnoreCase));
            entries.Insert(0, new RecentConnectedDevice(0, networkAddress, deviceName, deviceType, serialNumber));
            WriteEntries(entries);
            Refresh();
        }

        public void RemoveAllDevices()
        {
            WriteEntries(new List<RecentConnectedDevice>());
            Refresh();
        }

        public void Refresh()
        {
            _recentConnectedDevices = ReadEntries();
            if (Changed != null)
                Changed();
        }

        private List<RecentConnectedDevice> ReadEntries()
        {
            var result = new List<RecentConnectedDevice>();
            using (var regKey = Registry.CurrentUser.CreateSubKey(RegistryKey))
            {
                for (int i = 0; i < MaxNumberOfDevices; i++)
                {
                    string combined = regKey.GetValue(i.ToString("00")) as string;
                    if (String.IsNullOrEmpty(combined))
                        break;
                    var split = combined.Split(';');
                    Array.Resize(ref split, 4);
                    result.Add(new RecentConnectedDevice(i, split[0], split[1], split[2], split[3]));
                }
            }
            return result;
        }

        private void WriteEntries(List<RecentConnectedDevice> entries)
        {
            using (var regKey = Registry.CurrentUser.CreateSubKey(RegistryKey))
            {
                for (int i = 0; i < MaxNumberOfDevices; i++)
                {
                    if (i < entries.Count)
                    {
                        var d = entries[i];
                        regKey.SetValue(i.ToString("00"), d.NetworkAddress + ";" + d.DeviceName + ";" + d.DeviceType + ";" + d.SerialNumber);
                    }
                    else
                    {
                        regKey.DeleteValue(i.ToString("00"), false);
                    }
                }
            }
        }

        public class RecentConnectedDevice
        {
            public RecentConnectedDevice(int number, string networkAddress, string deviceName, string deviceType, string serialNumber)
            {
                // Number is 1-based: index 0 becomes Number 1.
                Number = number + 1;
                NetworkAddress = networkAddress;
                DeviceName = deviceName;
                DeviceType = deviceType;
                SerialNumber = serialNumber;
            }

            public int Number { get; set; }
            public string NetworkAddress { get; set; }
            public string DeviceName { get; set; }
            public string DeviceType { get; set; }
            public string SerialNumber { get; set; }
        }
    }
}
