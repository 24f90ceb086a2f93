using System;
using System.Linq;
using static Common.Utahsystem;
using Model.Interfaces;
using RmrProtocol_V10;
using Common.Interfaces;

namespace Model.Interfaces
{
    /// <summary>
    /// Receives both the old and new wrapper so handlers can unhook from the old one before hooking
    /// the new one.
    /// </summary>
    public delegate void ActiveKernelWrapperChangedDelegate(IKernelWrapper oldKernelWrapper, IKernelWrapper newKernelWrapper);

    public delegate void ModelChangedDelegate(ModelChangedPayload payload);

    /// <summary>
    /// The success flag reports whether the status change given by status worked.
    /// </summary>
    public delegate void RunningValuesKernelWrapperStatusChange(RunningValuesWrapperStatus status, bool success);

    public enum RunningValuesWrapperStatus
    {
        Active,
        Inactive,
        LiveValuesConsumed,
        UpdatePresetLoaded
    }

    /// 
    /// this is a thin wrapper around KernelWrappers
    /// 

    public interface IKernelManager
    {
        event ModelChangedDelegate ModelChangedEvent;
        event RunningValuesKernelWrapperStatusChange RunningValuesWrapperStatusEvt;
        event ActiveKernelWrapperChangedDelegate ActiveKernelWrapperChanged;
        event PartitionPresetChangedDelegate PartitionPresetChanged;
        event FailedToImportSDF FailedSDFImportEvent;

        IKernelWrapper ActiveKernelWrapper { get; }
        /// <summary>
        /// The live-values wrapper is held apart from ActiveKernelWrapper, so both can exist at
        /// once.
        /// </summary>
        IKernelWrapper RunningValuesWrapper { get; }

        ICommunicationManager CommMgr { get; }

        /// <summary>
        /// Check HaveRunningValuesWrapper before reading RunningValuesWrapper, which may have none.
        /// </summary>
        void DeactivateRunningValuesWrapper();
        bool HaveRunningValuesWrapper();
        /// <summary>
        /// Builds a wrapper scoped to one room, subroom and audio config for recording macros.
        /// </summary>
        IKernelWrapper GetMacroRecorderWrapper(ICommandConsumer commandConsumer, uint physRoomID, uint subroomID, uint audioConfigID);
        /// <returns>a bool of whether or not there is an ActiveKernelWrapper</returns>
        bool HaveActiveKernelWrapper();

        /// <summary>
        /// This method clears the existing kernel wrappers (in most situations, there will only be the one
        /// wrapper that reflects the Play mode or Plan mode).  It then loads the new kernel wrapper(s) from
        /// the SDF file.  If it is a Plan or Run SDF there will be one wrapper.  If it is a Maintenance file
        /// there could be more than one.
        /// /// </summary>
        /// <param name="sdfByteArray"></param>
        /// <param name="fileName"></param>
        /// <param name="isFromPushFile"></param>
        /// <returns>true if it loaded successfully</returns>
        bool LoadWrappers(Byte[] sdfByteArray, string fileName, Boolean isFromPushFile);

        /// <param name="kernelWrapperID">the new active kernel wrapper </param>
        void SetActiveKernelWrapper(uint kernelWrapperID);

        /// <summary>
        /// A new wrapper becomes the active one only when activateNewWrapper is true.
        /// </summary>
        IKernelWrapper AddKernelWrapper(Kernel kernel, EKernelType kernelType, Boolean activateNewWrapper = false);

        void DeleteKernelWrapper(uint kernelWrapperID);
    }
}
