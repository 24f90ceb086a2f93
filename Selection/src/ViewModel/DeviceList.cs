/*
 * Keeps discovered devices in two get-only collections: families keyed by virtual ID, and a flat
 * list of ungrouped devices. HandleDeviceArrival routes each discovery packet by device type. DSP,
 * Ceiling and unlisted types go to a family that is found or created by virtual ID. Zeus and VCN
 * go to the flat list. Once a family has taken a packet, RemoveMismatches strips the same device
 * from other families and drops any family left empty, so a device whose virtual ID changes is not
 * kept under its old family. Locate changes are matched by serial number among family members.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Common;
using Selection.Helpers;

namespace Selection.ViewModel
{
    /// <summary>
    /// Stores a list of devices by family.
    /// </summary>
    public class DeviceList : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// Handed to every DeviceFamily and DeviceInfo this list creates.
        /// </summary>
        private readonly SelectVM _selectVM;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DeviceList class.
        /// </summary>
        /// <param name="selectVM"></param>
        public DeviceList(SelectVM selectVM)
        {
            _selectVM = selectVM;

            Families = new ObservableCollection<DeviceFamily>();
            Devices = new ObservableCollection<DeviceInfo>();
        }

        #endregion

        #region PublicProperties

        /// <summary>
        /// Gets the collection of devices at this level.
        /// </summary>
        public ObservableCollection<DeviceFamily> Families { get; }

        /// <summary>
        /// Gets the collection of devices that are not in families(VirtualID == 0 in discovery packet).
        /// </summary>
        public ObservableCollection<DeviceInfo> Devices { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Handle a new device being added to the device list.
        /// </summary>
        /// <param name="deviceInfo">The Discovery info for the new device.</param>
        public void HandleDeviceArrival(DiscoveryDeviceInfo deviceInfo)
        {
            // Drops packets with no VTable entries. The default branch and RemoveMismatches both
            // read VTableDevice[0], which would be out of range on an empty VTable.
            if (deviceInfo.Data.VTable.VTableDevice.Length == 0)
            {
                return;
            }

            DeviceFamily family = null;
            DeviceInfo device = null;

            switch ((RmrProtocol_V10.EDeviceType)deviceInfo.DeviceFamily)
            {
                // DSP and Ceiling units are keyed by the packet's own VirtualDID. "0" and an empty
                // or null ID both map to the empty-string key, so every ungrouped unit shares one
                // family. For example, "0" becomes GetFamilyByVirualID("").
                case RmrProtocol_V10.EDeviceType.DSP:
                case RmrProtocol_V10.EDeviceType.Ceiling:

                    //Make new DSP item
                    if (deviceInfo.Data.VirtualDID == "0" || string.IsNullOrEmpty(deviceInfo.Data.VirtualDID))
                    {
                        family = GetFamilyByVirualID(string.Empty);
                    }
                    else
                    {
                        family = GetFamilyByVirualID(deviceInfo.Data.VirtualDID);
                    }

                    if (family == null)
                    {
                        if (deviceInfo.Data.VirtualDID == "0" || string.IsNullOrEmpty(deviceInfo.Data.VirtualDID))
                        {
                            // Families made here get an empty third argument. The default branch
                            // fills that argument with the VTable FamilyID instead.
                            family = new DeviceFamily(_selectVM, string.Empty, string.Empty);
                        }
                        else
                        {
                            family = new DeviceFamily(_selectVM, deviceInfo.Data.VirtualDID, string.Empty);
                        }

                        Families.Add(family);
                    }
                    break;

                // Zeus and VCN units are listed singly. An existing entry is updated in place,
                // otherwise a new one is added. The family variable stays null, so the family step
                // and RemoveMismatches are skipped. IPAddress.Parse throws on a malformed address
                // string.
                case RmrProtocol_V10.EDeviceType.Zeus:
                case RmrProtocol_V10.EDeviceType.VCN:

                    device = GetDeviceByDeviceIdentifier(new DeviceIdentifier(deviceInfo.DeviceFamily, deviceInfo.SerialNumber, System.Net.IPAddress.Parse(deviceInfo.IPAddress)));
                    if (device == null)
                    {
                        Devices.Add(new DeviceInfo(_selectVM, deviceInfo));
                    }
                    else
                    {
                        device.UpdateDeviceInfo(deviceInfo);
                    }
                    break;

                default:
                    // Other types are keyed by the first VTable entry's VirtualDID, not the
                    // packet's VirtualDID.
                    family = GetFamilyByVirualID(deviceInfo.Data.VTable.VTableDevice[0].VirtualDID);

                    if (family == null)
                    {
                        family = new DeviceFamily(_selectVM, deviceInfo.Data.VTable.VTableDevice[0].VirtualDID, deviceInfo.Data.VTable.VTableDevice[0].FamilyID);
                        Families.Add(family);
                    }
                    break;
            }

            if (family != null)
            {
                family.HandleDeviceArrival(deviceInfo);
                // Runs after the family has taken the device, so the family it now belongs to is
                // skipped and every other family is cleaned.
                RemoveMismatches(deviceInfo);
            }
        }

        /// <summary>
        /// Handle a device locate state change.
        /// </summary>
        /// <param name="locateInfo">The LocateInfo structure containing the serial number and new locate state.</param>
        public void HandleLocateStateChange(LocateInfo locateInfo)
        {
            // Only family members are searched, so entries in the flat Devices list are not found
            // here. The first serial number match wins.
            DeviceInfo deviceInfo = GetDeviceBySerialNumber(locateInfo.SerialNumber);
            if (deviceInfo != null)
            {
                deviceInfo.LocateState = locateInfo.LocateState;
            }
        }

        #endregion

        #region Private Methods

        private DeviceInfo GetDeviceByDeviceIdentifier(DeviceIdentifier identifier)
        {
            foreach (DeviceInfo info in Devices)
            {
                if (identifier.DeviceFamily == (int)RmrProtocol_V10.EDeviceType.VCN && info.IPAddress == identifier.IPAddress.ToString())
                {
                    return info;
                }
                else
                {
                    if (info.SerialNumber == identifier.SerialNumber && info.IPAddress == identifier.IPAddress.ToString())
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        private DeviceFamily GetFamilyByVirualID(string virtualID)
        {
            foreach (DeviceFamily family in Families)
            {
                // Exact ordinal string match. The first family found is returned, and null means
                // the caller must create a new family.
                if (family.VirutalID == virtualID)
                {
                    return family;
                }
            }
            return null;
        }

        private DeviceFamily GetFamilyContainingDeviceIdentifier(DeviceIdentifier identifier)
        {
            foreach (DeviceFamily family in Families)
            {
                foreach (DeviceInfo device in family.Devices)
                {
                    if (device.IPAddress == identifier.IPAddress.ToString() && device.SerialNumber == identifier.SerialNumber)
                    {
                        return family;
                    }
                }
            }
            return null;
        }

        private DeviceInfo GetDeviceBySerialNumber(string serialNumber)
        {
            foreach (DeviceFamily family in Families)
            {
                foreach (DeviceInfo deviceInfo in family.Devices)
                {
                    if (deviceInfo.SerialNumber == serialNumber)
                    {
                        return deviceInfo;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the device in this packet from every family except the one keyed by its first
        /// VTable VirtualDID, or, for a DSP or Ceiling unit with no VirtualDID, the empty-key family
        /// it was placed in. Families left empty are then dropped. A device matches on the VTable
        /// serial number plus the packet IP address.
        /// </summary>
        private void RemoveMismatches(DiscoveryDeviceInfo deviceInfo)
        {
            // Empty families are gathered here and removed after the loop, because removing from
            // Families while enumerating it would throw InvalidOperationException.
            List<DeviceFamily> deadFamilies = new List<DeviceFamily>();
            RmrProtocol_V10.EDeviceType deviceType = (RmrProtocol_V10.EDeviceType)deviceInfo.DeviceFamily;
            // Mirrors the DSP/Ceiling condition in HandleDeviceArrival, so the empty-key family
            // that just received this unit is kept.
            bool placedInEmptyFamily = (deviceType == RmrProtocol_V10.EDeviceType.DSP || deviceType == RmrProtocol_V10.EDeviceType.Ceiling) &&
                (deviceInfo.Data.VirtualDID == "0" || string.IsNullOrEmpty(deviceInfo.Data.VirtualDID));
            foreach (DeviceFamily family in Families)
            {
                // Skips the family keyed by the first VTable VirtualDID, which is the family that
                // received the device in the default branch.
                if (string.Compare(family.VirutalID, deviceInfo.Data.VTable.VTableDevice[0].VirtualDID) == 0 ||
                    (placedInEmptyFamily && string.IsNullOrEmpty(family.VirutalID)))
                {
                    continue;
                }

                // Matches are collected first and handed to HandleDeviceRemoval only after the
                // scan of family.Devices has finished.
                List<DeviceIdentifier> deadDevices = new List<DeviceIdentifier>();

                foreach (DeviceInfo device in family.Devices)
                {
                    // Matching uses the VTable serial number and the packet IP. The resulting
                    // identifier carries the packet's device type.
                    if (device.SerialNumber == deviceInfo.Data.VTable.VTableDevice[0].SerialNumber &&
                        device.IPAddress == deviceInfo.IPAddress)
                    {
                        deadDevices.Add(new DeviceIdentifier(deviceInfo.DeviceFamily,
                            deviceInfo.Data.VTable.VTableDevice[0].SerialNumber,
                            System.Net.IPAddress.Parse(deviceInfo.IPAddress)));
                    }
                }

                foreach (DeviceIdentifier id in deadDevices)
                {
                    family.HandleDeviceRemoval(id);
                }

                // A family that ends up empty is dropped, including one that was already empty
                // before this packet.
                if (family.Devices.Count <= 0)
                {
                    deadFamilies.Add(family);
                }
            }
            foreach (DeviceFamily family in deadFamilies)
            {
                Families.Remove(family);
            }
        }
        #endregion
    }
}
