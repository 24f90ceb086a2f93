/*
 * Groups the discovered devices that share one virtual ID into a single bindable family row, and
 * derives family-wide values from the members: connection, locate state, availability, worst
 * status, hottest temperature and a display name. Discovery events enter through
 * HandleDeviceArrival and HandleDeviceRemoval, which add, update or drop DeviceInfo entries and
 * then raise change notifications. Most family properties are computed on every read by scanning
 * Devices, so they are only current when a notification prompts bindings to read them again.
 * Reading FamilyStatus also raises notifications for the temperature properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Common;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Selection.Properties;
using Selection.ViewModel;
using ViewModelSupport;

// This represent a family of devices. We can have several devices of the same family, so this class identify common family combining everything like family name,
// Virtual ID and device families.

namespace Selection
{
    public class DeviceFamily : ViewModelBase, IDiscovered
    {
        private readonly SelectVM _selectVM;
        /// <summary>
        /// Marks the family that collects devices with no assigned virtual ID; DeviceInfo.GetStatus
        /// compares against this constant as well.
        /// </summary>
        public const String VIRTUALID_UNCONFIGURED = "0";
        private readonly string _virtualID;
        private readonly string _familyName;

        /// <summary>
        /// Each member added to this collection gets its PropertyChanged hooked by
        /// _devices_CollectionChanged, and removed members are unhooked there.
        /// </summary>
        private ObservableCollection<DeviceInfo> _devices;
            
        public DeviceFamily(SelectVM selectVM, string virtualID, string familyName)
        {
            _selectVM = selectVM;
            _virtualID = virtualID;
            _familyName = familyName;
            _devices = new ObservableCollection<DeviceInfo>();
            _devices.CollectionChanged += _devices_CollectionChanged;
          
        }

        /// <summary>
        /// Keeps exactly one DeviceInfo_PropertyChanged subscription per member, so a device
        /// removed through HandleDeviceRemoval stops pushing notifications into this family.
        /// </summary>
        private void _devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (DeviceInfo device in e.NewItems)
                {
                    device.PropertyChanged += DeviceInfo_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (DeviceInfo device in e.OldItems)
                {
                    device.PropertyChanged -= DeviceInfo_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Only LocateState and IsConnected are forwarded, under the same name, because the family
        /// versions of those two properties aggregate over all members and must be read again when
        /// any member changes.
        /// </summary>
        private void DeviceInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "LocateState":

                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "IsConnected":
                    RaisePropertyChanged(e.PropertyName);
                    break;
            }
        }

        /// <summary>
        /// Detaches only the collection handler; subscriptions already made on member devices are
        /// left as they are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _devices.CollectionChanged -= _devices_CollectionChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Taken from the first available member, so the address can change as members come and go,
        /// and it is empty when none is available.
        /// </summary>
        public string IPAddress
        {
            get
            {
                if (PrimaryDevice() != null)
                {
                    return PrimaryDevice().IPAddress;
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Requires a configured family with an available member; an unconfigured family or an
        /// empty address gives false.
        /// </summary>
        public bool CanConnect
        {
            get
            {
                return (!IsUnconfiguredFamily) && (!String.IsNullOrEmpty(IPAddress));
            }
        }

        public bool IsConnected
        {
            get { return IsADeviceConnected(); }
        }

        /// <summary>
        /// True as soon as one member is connected; an empty family gives false.
        /// </summary>
        private bool IsADeviceConnected()
        {
            foreach (DeviceInfo device in Devices)
            {
                if (device.IsConnected)
                {
                    return true;
                }
            }

            return false;
        }

        public ELocateState LocateState
        {
            get { return FamilyLocateState(); }
        }

        /// <summary>
        /// One member with LocateOn is enough to make the family LocateOn; any other state counts
        /// as off.
        /// </summary>
        private ELocateState FamilyLocateState()
        {
            foreach (DeviceInfo device in Devices)
            {
                if (device.LocateState == ELocateState.LocateOn)
                {
                    return ELocateState.LocateOn;
                }
            }

            return ELocateState.LocateOff;
        }

        public string FamilyName
        {
            get { return _familyName; }
        }

        public string VirutalID
        {
            get { return _virtualID; }
        }

        public DiscoveryDeviceInfo DiscoveryDeviceInfo
        {
            get
            {
                if (PrimaryDevice() != null)
                {
                    return PrimaryDevice().DiscoveryDeviceInfo;
                }

                return null;
            }
        }

        public ObservableCollection<DeviceInfo> Devices
        {
            get { return _devices; }
        }

        public EDeviceStatus FamilyStatus
        {
            get { return MostCriticalStatus(); }
        }

        public double FamilyTemperature
        {
            get { return MostCriticalTemperature(); }
        }

        public string FamilyTemperatureFormatted
        {
            get { return string.Format("({0}°C)", FamilyTemperature); }
        }

        public string TemperatureToolTip
        {
            get { return GetTemperatureToolTip(); }
        }

        public bool IsTemperatureCritical
        {
            // Shares the 60 degree warning threshold with DeviceInfo, so warning-level
            // temperatures count as critical here, not only those at 62 and above.
            get { return FamilyTemperature >= DeviceInfo.WarningTemp; }
        }

        public string FamilyDeviceName
        {
            get { return GetFamilyName(); }
        }

        /// <summary>
        /// Unconfigured families, with ID "0" or an empty ID, show the resource text filled with
        /// the member count. Configured families use FamilyName if it is set, and otherwise the
        /// primary device line.
        /// </summary>
        private string GetFamilyName()
        {
            if (_virtualID == VIRTUALID_UNCONFIGURED || String.IsNullOrEmpty(VirutalID))
            {
                return string.Format(Resources.UnconfiguredDevices, Devices.Count);
            }
            else
            {
                if (!String.IsNullOrEmpty(FamilyName))
                {
                    return FamilyName;
                }
                else
                {
                    return GetPrimaryDeviceName();
                }
            }
        }

        private string GetPrimaryDeviceName()
        {
            DeviceInfo primaryDevice = PrimaryDevice();
            if (primaryDevice != null)
            {
                return (string.Format("{0} ({1})  {2}", primaryDevice.DeviceName, Devices.Count, IPAddress));
            }
            return (string.Format("{0} ({1})  {2}", Resources.UnknownDevice, Devices.Count, IPAddress));
        }

        public bool IsUnconfiguredFamily
        {
            get
            {
                return (_virtualID == VIRTUALID_UNCONFIGURED);
            }
        }

        public bool IsAvailable
        {
            get { return GetIsAvailable(); }
        }

       
        /// <summary>
        /// Needs both a locating member and at least one available member in the family; the
        /// availability check does not look at the same device.
        /// </summary>
        public bool IsLocating
        {
            get
            {
                foreach (var device in Devices)
                {
                    if (device.IsLocating && IsAvailable)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Refresh bindings for all properties
        /// </summary>
        public void RefreshAll()
        {
            // An empty property name tells bindings that every property of this object has
            // changed.
            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// IPAddress.Parse throws FormatException on an address string it cannot read, before the
        /// family is touched. Matching compares the parsed address's ToString form with each
        /// member's stored string.
        /// </summary>
        public void HandleDeviceArrival(DiscoveryDeviceInfo deviceInfo)
        {
            // Determine if we have seen this device before? Find a reference to this device, this will help determine if we have seen this device before.
            DeviceInfo device = GetDeviceByDeviceIdentifier(new DeviceIdentifier(deviceInfo.DeviceFamily, deviceInfo.SerialNumber, System.Net.IPAddress.Parse(deviceInfo.IPAddress)));

            // A known device keeps its DeviceInfo instance and PropertyChanged subscription and
            // only has its data replaced.
            if (device == null) // Don't have the device; add it
            {
                device = new DeviceInfo(_selectVM, deviceInfo);
                Devices.Add(device);
            }
            else // Have the device; we must have restarted, update the device info
            {
                device.UpdateDeviceInfo(deviceInfo);
            }

            // Only these four names are raised; properties such as IPAddress or IsConnected rely
            // on member notifications or a RefreshAll call.
            RaisePropertyChanged("FamilyDeviceName");
            RaisePropertyChanged("FamilyStatus");
            RaisePropertyChanged("IsAvailable");
            RaisePropertyChanged("IsLocating");
        }

        /// <summary>
        /// Receipt notification of a device removal, update the status of the device
        /// </summary>
        /// <param name="identifier"></param>
        public void HandleDeviceRemoval(DeviceIdentifier identifier)
        {
            // A removal that matches no member changes nothing in Devices but still raises the
            // four notifications below.
            DeviceInfo deviceInfo = GetDeviceByDeviceIdentifier(identifier);

            if (deviceInfo != null)
            {
                Devices.Remove(deviceInfo);
            }

            RaisePropertyChanged("FamilyDeviceName");
            RaisePropertyChanged("FamilyStatus");
            RaisePropertyChanged("IsAvailable");
            RaisePropertyChanged("IsLocating");
        }

        // When removing a device; we only identify devices that have been removed by their serial number. The DeviceIdentifier is built using all pertinent information
        // to determine if the device is the one we expect (i.e. family, serial, ip)
        private DeviceInfo GetDeviceByDeviceIdentifier(DeviceIdentifier identifier)
        {
            // Returns the first match in collection order. Identifiers of the virtual-device
            // family match on IP address alone, so serial numbers are ignored for them; every
            // other family needs both serial number and IP address to match.
            foreach (DeviceInfo deviceInfo in Devices)
            {
                if (identifier.DeviceFamily == (UInt32)EDataType.eFamilyVirtualDevice)
                {
                    if (deviceInfo.IPAddress == identifier.IPAddress.ToString())
                    {
                        return deviceInfo;
                    }
                }
                else
                {
                    if (deviceInfo.SerialNumber == identifier.SerialNumber && deviceInfo.IPAddress == identifier.IPAddress.ToString())
                    {
                        return deviceInfo;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The first available member in collection order, or null, drives IPAddress,
        /// DiscoveryDeviceInfo and the fallback display name.
        /// </summary>
        private DeviceInfo PrimaryDevice()
        {
            foreach (DeviceInfo deviceInfo in Devices)
            {
                if (deviceInfo.IsAvailable)
                {
                    return deviceInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Relies on the numeric order of EDeviceStatus: a higher value is treated as more severe.
        /// The result stays Unknown for an empty family or when no member reports a value
        /// numerically above Unknown.
        /// </summary>
        private EDeviceStatus MostCriticalStatus()
        {
           
            EDeviceStatus status = EDeviceStatus.Unknown;
            foreach (DeviceInfo device in Devices)
            {
                if (device.DeviceStatus > status)
                {
                    status = device.DeviceStatus;
                }
            }

            // Raised here so that any binding which reads FamilyStatus also refreshes the four
            // temperature properties; an arrival or removal reaches them only this way.
            RaisePropertyChanged("FamilyTemperature");
            RaisePropertyChanged("TemperatureToolTip");
            RaisePropertyChanged("FamilyTemperatureFormatted");
            RaisePropertyChanged("IsTemperatureCritical");

            return status;
        }

        /// <summary>
        /// Returns the highest member temperature and 0 for an empty family. For example, members
        /// at 45 and 58 give 45, then 58.
        /// </summary>
        private double MostCriticalTemperature()
        {
            double familyTemp = 0;
            foreach (var device in Devices)
            {
                // While the running value is still 0, the member's reading is taken as it is, so a
                // negative first reading can become the result.
                if (familyTemp == 0) // Just initialize the familyTemp
                {
                    familyTemp = device.MostCriticalTemperature;
                }

                if (device.MostCriticalTemperature > familyTemp)
                {
                    familyTemp = device.MostCriticalTemperature;
                }
            }

            return familyTemp;
        }


        /// <summary>
        /// Lists only members at 60 degrees or above that have a non-empty tooltip, one "name
        /// tooltip" line each.
        /// </summary>
        private string GetTemperatureToolTip()
        {
            string tip = string.Empty;
            List<string> deviceTemperatureTips = new List<string>();
            
            foreach (var device in Devices)
            {
                if (device.MostCriticalTemperature >= 60 && !string.IsNullOrEmpty(device.TemperatureToolTip))
                {
                    string deviceTip = string.Format("{0} {1}", device.DeviceName, device.TemperatureToolTip);
                    deviceTemperatureTips.Add(deviceTip);
                }

            }

            if (deviceTemperatureTips.Any())
            {
                // When no member qualifies, the tooltip stays an empty string.
                tip = string.Join("\n", deviceTemperatureTips);
            }

            return tip;
        }

        /// <summary>
        /// Same scan as PrimaryDevice, reduced to whether any member is available; IsLocating,
        /// PrimaryDevice and CanConnect depend on the same flags.
        /// </summary>
        private bool GetIsAvailable()
        {
            foreach (DeviceInfo device in Devices)
            {
                if (device.IsAvailable)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
