using ModelDialogs.ViewModel;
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
    }
}
