using System;
using System.Collections.Generic;
using Common.Helpers;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Common.Interfaces;
using static Common.Utahsystem;

namespace Tests.TNComponentGroupMgr
{
    /// <summary>
    /// The kernel manager and its active wrapper as the editor reads them: the active kernel only.
    /// </summary>
    internal class ActiveKernelStandIn : IKernelManager, IKernelWrapper
    {
        public ActiveKernelStandIn(Kernel kernel)
        {
            TheKernel = kernel;
        }

        public Kernel TheKernel { get; }
        public IKernelWrapper ActiveKernelWrapper => this;

        public event ModelChangedDelegate ModelChangedEvent { add { } remove { } }
        public event RunningValuesKernelWrapperStatusChange RunningValuesWrapperStatusEvt { add { } remove { } }
        public event ActiveKernelWrapperChangedDelegate ActiveKernelWrapperChanged { add { } remove { } }
        public event PartitionPresetChangedDelegate PartitionPresetChanged { add { } remove { } }
        public event FailedToImportSDF FailedSDFImportEvent { add { } remove { } }
        public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt { add { } remove { } }
        public event IpAddressChangedDelegate IpAddressChangedEvt { add { } remove { } }
        public event SyncCompleted SyncCompletedEvt { add { } remove { } }
        public event GroupCommandProcessed GroupCommandProcessedEvt { add { } remove { } }
        public event SipRegistrationStatusChangedDelegate SipRegistrationStatusChangedEvt { add { } remove { } }

        public IKernelWrapper RunningValuesWrapper => throw new NotSupportedException();
        public ICommunicationManager CommMgr => throw new NotSupportedException();
        public void DeactivateRunningValuesWrapper() => throw new NotSupportedException();
        public bool HaveRunningValuesWrapper() => false;
        public IKernelWrapper GetMacroRecorderWrapper(ICommandConsumer commandConsumer, uint physRoomID, uint subroomID, uint audioConfigID) => throw new NotSupportedException();
        public bool HaveActiveKernelWrapper() => true;
        public bool LoadWrappers(byte[] sdfByteArray, string fileName, bool isFromPushFile) => throw new NotSupportedException();
        public void SetActiveKernelWrapper(uint kernelWrapperID) => throw new NotSupportedException();
        public IKernelWrapper AddKernelWrapper(Kernel kernel, EKernelType kernelType, bool activateNewWrapper = false) => throw new NotSupportedException();
        public void DeleteKernelWrapper(uint kernelWrapperID) => throw new NotSupportedException();

        public EKernelWrapperType KernelWrapperType => throw new NotSupportedException();
        public uint ID => 1;
        public string FileName { get; set; }
        public bool LiveValuesLoaded => false;
        public ViewStateManager ViewStateMgr => throw new NotSupportedException();
        public string Name { get; set; }
        public EKernelType GetKernelType() => throw new NotSupportedException();
        public void PrepareToShutdown() => throw new NotSupportedException();
        public void SetRunningConfig(AudioConfiguration config) => throw new NotSupportedException();
        public void ReleaseRunningConfig(AudioConfiguration config) => throw new NotSupportedException();
        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions() => throw new NotSupportedException();
    }
}
