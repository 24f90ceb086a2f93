/*
 * The contract for a wrapper around a Kernel. It exposes identity, file-name and name properties,
 * a view-state manager, a live-values flag, and five events for Dante names, IP address, sync,
 * group commands and SIP registration. Its methods report the kernel type, prepare for shutdown,
 * mark audio configurations as running or released, and list active partitions. EKernelWrapperType
 * separates macro-recorder, plan and run wrappers.
 */
using System;
using System.Collections.Generic;
using static Common.Utahsystem;
using Common.Helpers;
using RmrProtocol_V10;


namespace Model.Interfaces
{
    #region delegate definitions


    public delegate void DanteChannelNamesConsumedDelegate();

    public delegate void IpAddressChangedDelegate();

    /// <summary>
    /// Handlers receive the CSetValue carrying the new SIP registration status.
    /// </summary>
    public delegate void SipRegistrationStatusChangedDelegate(CSetValue setValue);
    #endregion  //  delegate definitions

    public interface IKernelWrapper
    {

        EKernelWrapperType KernelWrapperType { get; }
        Kernel TheKernel { get; }
        uint ID { get; }
        string FileName { get; set; }        
        bool LiveValuesLoaded { get; }
        ViewStateManager ViewStateMgr { get; }
        string Name { get; set; }

        event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
        event IpAddressChangedDelegate IpAddressChangedEvt;
        event SyncCompleted SyncCompletedEvt;
        event GroupCommandProcessed GroupCommandProcessedEvt;
        event SipRegistrationStatusChangedDelegate SipRegistrationStatusChangedEvt;

        #region methods        
        EKernelType GetKernelType();        
        void PrepareToShutdown();
        void SetRunningConfig(AudioConfiguration config);
        void ReleaseRunningConfig(AudioConfiguration config);

        /// <summary>
        /// Each tuple pairs a Subroom with the AudioConfiguration active for it.
        /// </summary>
        List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions();
        #endregion //#region methods
    }

    public enum EKernelWrapperType
    {
        MacroRecorder,
        Plan,
        Run
    }
}
