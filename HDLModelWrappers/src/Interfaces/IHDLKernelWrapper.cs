/*
 * Contract for wrapping a Kernel model with identity, file, view-state and shutdown access.
 */
#region Using Directives

using Common.Helpers;
using static Common.Utahsystem;
using Model;

#endregion

namespace HDLModelWrappers.Interfaces
{
    public interface IHDLKernelWrapper
    {
        Kernel TheKernel { get; }
        uint ID { get; }
        string FileName { get; set; }
        bool LiveValuesLoaded { get; }

        ViewStateManager ViewStateMgr { get; }

        /// <summary>
        /// Both events pass no arguments, so handlers must read any new state back from the
        /// wrapper.
        /// </summary>
        event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
        event IpAddressChangedDelegate IpAddressChangedEvt;

        EKernelType GetKernelType();

        void PrepareToShutdown();
    }
}
