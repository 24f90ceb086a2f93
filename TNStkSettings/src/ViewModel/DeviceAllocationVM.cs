using System;
using Common.Enumerations;
using GongSolutions.Wpf.DragDrop;
using ModelDialogs.LocalModel;
using ModelDialogs.ViewModel;
using RmrProtocol_V10;
using TNCommMgr;
using TNKernelManager;

namespace TNStkSettings.ViewModel
{
    /// <summary>
    /// Backs DeviceAllocationUC: the active kernel's devices in stack order, each with its P-Link
    /// devices, and the stack's resource counts. While connected nothing is moved or replaced.
    /// </summary>
    public class DeviceAllocationVM : RoomAllocationVM
    {
        public DeviceAllocationVM(KernelMgr kernelMgr, TNCommunicationManager commMgr)
            : base(kernelMgr.ActiveKernelWrapper.TheKernel, commMgr != null && commMgr.IsConnected())
        {
        }

        /// <summary>
        /// EvleRia's devices dialog: over the kernel it shows (a new document's, the project's or the
        /// running values'), online while the manager is connected.
        /// </summary>
        public DeviceAllocationVM(Model.Kernel kernel, ICommunicationManager commMgr, bool isNewDocumentMode)
            : base(kernel, commMgr != null && commMgr.IsConnected())
        {
        }

        /// <summary>
        /// Raised when a device's reboot is started from the list, as the device drops off.
        /// </summary>
        public event EventHandler DeviceRebootInitiatedEvent;

        /// <summary>
        /// Shows the device an audit issue or a caller names: it becomes the selected device.
        /// </summary>
        public void NavigateTo(ViewType viewType, params object[] payload)
        {
            uint deviceID = 0;
            if (payload != null && payload.Length > 0)
            {
                if (payload[0] is Common.Interfaces.IAuditIssue issue)
                    deviceID = issue.DeviceID;
                else if (payload[0] is uint id)
                    deviceID = id;
            }
            SelectedDevice = DeviceList.Find(r => r.DeviceBase.ID == deviceID);
        }

        public DeviceAllocationModel SelectedDevice { get; set; }

        /// <summary>
        /// A device dragged from the list back to the device types leaves the project; nothing
        /// leaves while connected.
        /// </summary>
        public void Drop(IDropInfo dropInfo)
        {
            if (IsOnline)
                return;
            if (dropInfo.Data is DeviceAllocationModel device && Kernel.DeleteDevice(device.DeviceBase.ID))
            {
                RefreshDevices();
            }
        }

        /// <summary>
        /// Shows the kernel's devices and counts again, after devices were added or deleted.
        /// </summary>
        public void RefreshDevices()
        {
            CalculateCounters();
            RaisePropertyChanged("DeviceList");
        }
    }
}
