/*
 * Declares what a wrapper around a Kernel exposes: its ID, file and display names, whether live
 * values are loaded, view state, kernel type, Dante channel-name and IP-address change events, and
 * shutdown calls.
 */
using Common.Helpers;
using Model;
using Model.Interfaces;

namespace TNModelWrappers.Interfaces
{

    public interface ITNKernelWrapper
    {
        Kernel TheKernel { get; }

        uint ID { get; }
        string FileName { get; set; }
        bool LiveValuesLoaded { get; }

        ViewStateManager ViewStateMgr { get; }

        Common.Utahsystem.EKernelType GetKernelType();

        event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
        event IpAddressChangedDelegate IpAddressChangedEvt;
        string Name { get; set; }

        void PrepareToShutdown();
        void NullCommManager();
    }
}
