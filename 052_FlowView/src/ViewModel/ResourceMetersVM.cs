using Model;
using Model.Interfaces;

namespace FlowView.ViewModel
{
    /// <summary>
    /// The flow view's resource meters (C-Link channels, custom references, P-Link up and down).
    /// Their view, ResourceMetersUC, binds no value yet, so this holds none; a device's
    /// long-distance P-Link change raises a refresh of the whole.
    /// </summary>
    public class ResourceMetersVM : SimpleViewModelBase
    {
        public ResourceMetersVM(IKernelManager kernelMgr, PhysicalRoom room, Subroom subroom, AudioConfiguration config)
        {
        }

        /// <summary>A device's long-distance P-Link changed: the meters are read again.</summary>
        public void LongDistancePLinkChangedHandler(uint deviceID, bool longDistancePLink)
        {
            RaisePropertyChanged(string.Empty);
        }
    }
}
