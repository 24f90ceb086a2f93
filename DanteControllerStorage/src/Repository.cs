/*
 * Keeps one shared, process-wide registry of devices by name, backed by two stores: a plain name
 * list for existence checks and an observable Device collection for UI binding. Add, Remove and
 * ClearDevice take a static lock, update the name list on the calling thread, then change the
 * observable collection through DispacherThread and raise notification events. DispacherThread
 * must be assigned before any of these are called. IsIdle reports whether LastUpdated is more than
 * five seconds old, and FindMasterClock picks one master-clock device by MAC address.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using log4net;
using DanteController.Common.Utilities;
using DanteController.Model;
using System.Reflection;

namespace DanteController.Storage
{
    public class Repository
    {
        /// <summary>
        /// Created eagerly when the type initializes; the private constructor leaves Storage as the
        /// only way to reach an instance.
        /// </summary>
        private static readonly Repository _instance = new Repository();
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public string OldDeviceName { get; set; }
        public string NewDeviceName { get; set; }

        private static readonly object _lockerObj = new object();

        /// <summary>
        /// Observable collections must change on their owning dispatcher's thread, which is why
        /// every mutating method below wraps its change in DispacherThread.Invoke.
        /// </summary>
        private volatile ObservableCollection<Device> _devices = new ObservableCollection<Device>();

        public bool Idle { get; set; } = true;

        /// <summary>
        /// Exist consults only this list, so it must be kept in step with _devices by every add and
        /// remove.
        /// </summary>
        public List<string> deviceNameList = new List<string>();

        private Repository()
        {            
        }

        public static Repository Storage
        {
            get { return _instance; }
        }

        #region Device Notify
        public event EventHandler<string> DeviceAdded;
        public event EventHandler<string> DeviceRemoved;
        public event EventHandler<string> DeviceConnected;
        public event EventHandler<string> DeviceDisconnected;
        public event EventHandler<string> DeviceLoaded;
        #endregion

        public ObservableCollection<Device> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        public Dispatcher DispacherThread { get; set; }

        public long LastUpdated { get; set; }

        /// <summary>
        /// Returns the first device whose DeviceInfo.Name matches, or null for a null or empty
        /// name, an empty collection or no match.
        /// </summary>
        public Device this[string deviceName]
        {
            get
            {
                if (string.IsNullOrEmpty(deviceName))
                {
                    return null;
                }
                else
                {
                    if (_devices is null || _devices.Count == 0)
                    {
                        return null;
                    }
                    else
                    {
                        return _devices?.FirstOrDefault(d => d?.DeviceInfo?.Name == deviceName);
                    }
                }
            }
        }

        /// <summary>
        /// True if add success, false if deviceName exists before add
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="removeExist">Remove if deviceName exist</param>
        /// <returns></returns>
        public bool Add(string deviceName, bool removeExist = false)
        {
            lock (_lockerObj)
            {
                // With removeExist set, the old entries are dropped and execution falls through to
                // add a fresh Device under the same name, so DeviceRemoved fires before
                // DeviceAdded.
                if (Exist(deviceName))
                {
                    if (removeExist)
                    {
                        DispacherThread.Invoke(() =>
                        {
                            deviceNameList.Remove(deviceName);
                            // ToList copies the matches first so that removing them does not alter
                            // the collection while it is being enumerated.
                            _devices.Where(d => d?.DeviceInfo?.Name == deviceName).ToList().All(d => _devices.Remove(d));
                            DeviceRemoved?.Invoke(this, deviceName);
                        });
                    }
                    else
                    {
                        return false;
                    }
                }

                deviceNameList.Add(deviceName);
                Device device = new Device();
                device.DeviceInfo.Name = deviceName;
                DispacherThread.Invoke(() =>
                {
                    _devices.Add(device);
                    DeviceAdded?.Invoke(this, deviceName);
                });
                return true;
            }
        }

        public bool Remove(string deviceName)
        {
            lock (_lockerObj)
            {
                deviceNameList.Remove(deviceName);
                bool result = false;
                DispacherThread.Invoke(() =>
                {
                    // All on an empty match set yields true, so result is also true when no device
                    // had that name.
                    result = _devices.Where(d => d?.DeviceInfo?.Name == deviceName).ToList().All(d => _devices.Remove(d));
                });
                // Raised on the calling thread after the dispatcher call returns, whether or not
                // anything was removed.
                DeviceRemoved?.Invoke(this, deviceName);
                return result;
            }
        }

        /// <summary>
        /// Runs on the calling thread without taking the lock or going through DispacherThread, and
        /// raises no event.
        /// </summary>
        public void RemoveOldDevice(string deviceName)
        {
            deviceNameList.Remove(deviceName);
            _devices.Where(d => d?.DeviceInfo?.Name == deviceName).ToList().All(d => _devices.Remove(d));
        }

        public bool Exist(string deviceName)
        {
            return deviceNameList.Contains(deviceName);
        }

        public void DeviceLoadedFunc(string dName)
        {
            DeviceLoaded?.Invoke(this, dName);
        }

        public void DeviceConnectedFunc(string dName)
        {
            DeviceConnected?.Invoke(this, dName);
        }

        /// <summary>
        /// LastUpdated is read as milliseconds since the Unix epoch; if it is 10,000 ms behind now
        /// the result is true, while a gap of exactly 5,000 ms gives false.
        /// </summary>
        public bool IsIdle()
        {
            DateTime unixEpoch = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan span = DateTime.UtcNow - unixEpoch;
            return (long)span.TotalMilliseconds - LastUpdated > TimeSpan.FromSeconds(5).TotalMilliseconds;
        }

        /// <summary>
        /// Empties both stores but raises no DeviceRemoved events.
        /// </summary>
        public void ClearDevice()
        {
            lock (_lockerObj)
            {
                deviceNameList.Clear();
                DispacherThread.Invoke(() =>
                {
                    _devices.Clear();
                });
            }
        }

        public string FindMasterClock()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (var d in _devices)
            {
                // Contains is case-sensitive, so only statuses with "Master" spelled that way
                // qualify.
                if (!string.IsNullOrEmpty(d.ClockStatus.PrimaryStatus) && d.ClockStatus.PrimaryStatus.Contains("Master"))
                {
                    if (!string.IsNullOrEmpty(d.NetworkStatus?.PrimaryInterface.MACAddress))
                    {
                        // Dictionary.Add throws if two candidates report the same MAC address.
                        result.Add(d.NetworkStatus.PrimaryInterface.MACAddress, d.DeviceInfo.Name);
                    }
                }
            }
            // The name returned belongs to the candidate with the lowest MAC address as chosen by
            // Help.LowestMacAddress, or null when there is no candidate.
            var lowestMac = Help.LowestMacAddress(result.Keys.ToList());
            return lowestMac == null ? null : result[lowestMac];
        }
    }
}
