/*
 * Defines the members that the planning, running-values and macro recorder kernel wrappers share.
 */
using GRModelWrappers;
using Model;
using Common.Helpers;
using static Common.Utahsystem;

namespace GRModelWrappers.Interfaces
{
    public delegate void DanteChannelNamesConsumedDelegate();


    /// <summary>
    /// Each wrapper gives the kernel type and releases its subscriptions or references in
    /// PrepareToShutdown.
    /// </summary>
    public interface IGRKernelWrapper
    {
        Kernel TheKernel { get; }
        uint ID { get; }
        string FileName { get; set; }
        bool LiveValuesLoaded { get; }
        ViewStateManager ViewStateMgr { get; }
        
        event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
        
        EKernelType GetKernelType();
        void PrepareToShutdown();
    }
}
