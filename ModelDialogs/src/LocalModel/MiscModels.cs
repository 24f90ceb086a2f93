/*
 * Holds two plain data carriers for device and speaker output references, plus a bindable row
 * model for one device in an allocation list. The row model asks the kernel for attached PLink
 * devices on every read and derives its visibility and enable flags from that list, from the
 * product's PLINK_PORT count and from IsConnected. A connected device hides the move up, move down
 * and replace actions whatever the stored flags say. Only IsSelected raises a change notification;
 * the other flags are recomputed each time a binding reads them.
 */
using RmrProtocol_V10;
using System.Collections.Generic;
using RoomRWrappers.Interfaces;
using System.Linq;
using System.Windows;
using ViewModelSupport;
using Model;

namespace ModelDialogs.LocalModel
{
    public class ContributionDetails
    {
        public int IDofDevice { get; set; }

        public string Name { get; set; }
    }

    public class BMASpeakerOutputReferences
    {
        public uint IDofDevice { get; set; }

        public string Name { get; set; }

        public EPhysicalComponentType PhysicalComponentType { get; set; }

        public EOutputRefType Type { get; set; }
    }

    public class DeviceAllocationModel : ViewModelBase
    {
        #region Private variables
        private bool isSelected;
        private bool isMoveDownShown = true;
        private bool isMoveUpShown = true;
        #endregion

        public DeviceAllocationModel(Kernel kernel, Device device, bool isConnected)
        {
            Kernel = kernel;
            DeviceBase = device;
            IsConnected = isConnected;
        }

        public Kernel Kernel { get; set; }

        public Device DeviceBase { get; set; }

        public bool IsConnected { get; set; }

        /// <summary>
        /// Each get makes a fresh kernel query sorted by PLinkOrder. No attachments gives null
        /// rather than an empty list, so every caller must check for null before counting.
        /// </summary>
        public List<IPLinkDeviceProps> PLinkDevices
        {
            get
            {
                List<IPLinkDeviceProps> pLinkDevices;

                // A negative device ID skips the kernel query and falls through to the empty case,
                // which also returns null.
                if (DeviceBase.ID >= 0)
                {
                    pLinkDevices = Kernel.GetAttachedPLinkDevices(DeviceBase.ID).OrderBy(r => r.PLinkOrder).ToList();
                }
                else
                {
                    pLinkDevices = new List<IPLinkDeviceProps>();
                }

                if (pLinkDevices.Count <= 0)
                {
                    return null;
                }

                return pLinkDevices;
            }
            set { }

        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public Visibility IsPLinkShown
        {
            get
            {
                // Each reference to PLinkDevices here makes its own kernel query.
                if (PLinkDevices == null || PLinkDevices.Count <= 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility IsPLinkAddShown
        {
            get
            {
                DeviceInfo deviceInfo = new DeviceInfo();

                // A product with zero PLINK_PORT objects hides the add control entirely, whatever
                // is attached.
                if (deviceInfo.GetDeviceObjectCount(DeviceBase.ProductID, DeviceInfo.DeviceObject.PLINK_PORT) <= 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public bool IsAddPlinkEnabled
        {
            get
            {

                int deviceObjectCount = 0;
                // Long-distance devices use a fixed limit of 3 instead of the product's port
                // count. Example: a limit of 3 with two attached devices enables adding while
                // disconnected, and three attached devices disable it.
                if (DeviceBase.LongDistancePlink)
                {
                    deviceObjectCount = 3;
                }
                else
                {
                    DeviceInfo deviceInfo = new DeviceInfo();
                    deviceObjectCount = deviceInfo.GetDeviceObjectCount(DeviceBase.ProductID, DeviceInfo.DeviceObject.PLINK_PORT);
                }

                if (PLinkDevices != null)
                {
                    return PLinkDevices.Count() < deviceObjectCount && !IsConnected;
                }
                else
                {
                    // With nothing attached, adding is allowed whenever the limit is above zero
                    // and the device is not connected.
                    return deviceObjectCount > 0 && !IsConnected; ;
                }

            }
        }
        public bool IsMoveUpShown
        {
            // If device is connected then move up should not be visible
            get
            {
                return IsConnected == true ? false : isMoveUpShown;
            }
            set
            {
                isMoveUpShown = value;
            }
        }
        public bool IsMoveDownShown
        {
            // If device is connected then move down should not be visible
            get
            {
                return IsConnected == true ? false : isMoveDownShown;
            }
            set
            {
                isMoveDownShown = value;
            }
        }

        public bool IsReplaceDeviceVisible
        {
            get
            {
                // Replace is offered only while the device is not connected.
                if (IsConnected) { return false; }
                return true;
            }
        }
    }
}
