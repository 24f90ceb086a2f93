/*
 * Wraps a kernel and a device for an allocation list and derives WPF visibility and enabled flags
 * from them. Each read of PLinkDevices queries the kernel again and re-sorts the result.
 * IsPLinkShown and IsAddPlinkEnabled both read it, so each of them triggers its own query. A
 * connected device blocks adding PLinks and replacing the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Devices;

namespace TNStkSettings.LocalModel
{
    public class DeviceAllocationModel
    {
        public DeviceAllocationModel(Model.Kernel kernel, Model.Device device, Boolean isConnected)
        {
            Kernel = kernel;
            DeviceBase = device;
            IsMoveDownShown = true;
            IsMoveUpShown = true;
            IsConnected = isConnected;
        }

        public Model.Kernel Kernel { get; set; }

        public Model.Device DeviceBase { get; set; }

        public bool IsConnected { get; set; }

        public List<RoomRWrappers.Interfaces.IPLinkDeviceProps> PLinkDevices
        {
            get
            {
                List<RoomRWrappers.Interfaces.IPLinkDeviceProps> PLinkDevices = null;

                // A negative device ID skips the kernel query and gives an empty list, which the
                // check below turns into null.
                if (DeviceBase.ID >= 0)
                    PLinkDevices = Kernel.GetAttachedPLinkDevices(DeviceBase.ID).OrderBy(r => r.PLinkOrder).ToList();
                else
                    PLinkDevices = new List<RoomRWrappers.Interfaces.IPLinkDeviceProps>();

                // An empty list is returned as null, so callers must test for null, not for zero
                // Count.
                if (PLinkDevices.Count > 0)
                    return PLinkDevices;
                else
                    return null;
            }
            set { }
        }

        public System.Windows.Visibility IsPLinkShown
        {
            get
            {
                if (PLinkDevices != null && PLinkDevices.Count > 0)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Collapsed;
            }
        }

        public System.Windows.Visibility IsPLinkAddShown
        {
            get
            {
                // Depends only on the product having at least one PLink port, not on how many are
                // attached or the connection state.
                if (new DeviceInfo().GetDeviceObjectCount(DeviceBase.ProductID, DeviceInfo.DeviceObject.PLinkPort) > 0)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Collapsed;
            }
        }

        public Boolean IsAddPlinkEnabled
        {
            get
            {
                // p is the most PLinks the device may hold: fixed for long-distance devices,
                // otherwise the product's port count.
                int p = 0;
                if (DeviceBase.LongDistancePlink)
                    p = 3; //3 for long distance plink
                else
                    p = new DeviceInfo().GetDeviceObjectCount(DeviceBase.ProductID, DeviceInfo.DeviceObject.PLinkPort);
                if (PLinkDevices != null)
                { 
                    // With 2 ports, 1 attached device and no connection, 1 < 2 gives true; with 2
                    // attached it gives false.
                    return PLinkDevices.Count() < p && !IsConnected; 
                }
                else
                    return p > 0 && !IsConnected;
            }
        }

        public Boolean IsMoveUpShown { get; set; }

        public Boolean IsMoveDownShown { get; set; }

        public Boolean IsReplaceDeviceVisible
        {
            get
            {
                if (IsConnected)
                    return false;
                return true;
            }
        }
    }
}
