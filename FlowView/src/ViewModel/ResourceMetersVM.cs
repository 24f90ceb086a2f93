using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;

namespace FlowView.ViewModel
{
    /// <summary>
    /// The flow view's resource meters: the C-Link channels the rooms' allocated resources take,
    /// the room's custom output references and the P-Link devices the rooms hold, upstream and
    /// downstream. A pool resource, channel or output reference added to or removed from a room
    /// (a P-Link device given to a room adds its channels), or a device's long-distance P-Link
    /// change, reads them again. The meters exist in design mode,
    /// on the active kernel.
    /// </summary>
    public class ResourceMetersVM : SimpleViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly PhysicalRoom _room;

        public ResourceMetersVM(IKernelManager kernelMgr, PhysicalRoom room, Subroom subroom, AudioConfiguration config)
        {
            _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
            _room = room;
            _kernel.DevPoolResourceAddDeleteEvt += KernelResourceAddDeleteHandler;
            _kernel.ChannelAddDeleteEvt += KernelChannelAddDeleteHandler;
            _kernel.OutputRefAddDeleteEvt += KernelOutputRefAddDeleteHandler;
        }

        /// <summary>The C-Link channels the rooms' allocated resources take.</summary>
        public int CLinkChannels
        {
            get { return _kernel.GetAllocatedCLinkCount(); }
        }

        /// <summary>The room's custom output references.</summary>
        public int CustomRef
        {
            get { return _room.GetOutputRefs().Count(r => r.OutputRefType == EOutputRefType.CUSTOM); }
        }

        /// <summary>The upstream P-Link devices the rooms hold.</summary>
        public int PLinkUp
        {
            get { return GetDeviceOutputReferences().Sum(r => r.UpstreamAllocated); }
        }

        /// <summary>The downstream P-Link devices the rooms hold.</summary>
        public int PLinkDown
        {
            get { return GetDeviceOutputReferences().Sum(r => r.DownstreamAllocated); }
        }

        /// <summary>A device's long-distance P-Link changed: the meters are read again.</summary>
        public void LongDistancePLinkChangedHandler(uint deviceID, bool longDistancePLink)
        {
            RaisePropertyChanged(string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            _kernel.DevPoolResourceAddDeleteEvt -= KernelResourceAddDeleteHandler;
            _kernel.ChannelAddDeleteEvt -= KernelChannelAddDeleteHandler;
            _kernel.OutputRefAddDeleteEvt -= KernelOutputRefAddDeleteHandler;
            base.Dispose(disposing);
        }

        private List<Kernel.DeviceOutputReferences> GetDeviceOutputReferences()
        {
            _kernel.CountAllocatedPLink(out List<Kernel.DeviceOutputReferences> deviceOutputReferences);
            return deviceOutputReferences;
        }

        private void KernelResourceAddDeleteHandler(bool isAdd, uint ID)
        {
            RaisePropertyChanged(string.Empty);
        }

        private void KernelChannelAddDeleteHandler(bool isAdd, uint physRoomID, uint physCompID)
        {
            RaisePropertyChanged(string.Empty);
        }

        private void KernelOutputRefAddDeleteHandler(bool isAdd, uint physRoomID, OutputRef outputRef)
        {
            RaisePropertyChanged(string.Empty);
        }
    }
}
