using System;
using System.Collections.Generic;
using Common.Helpers;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using static Common.Utahsystem;

namespace Tests.ModelDialogs
{
    /// <summary>
    /// A connected stack as the signal-generator list reads it: a kernel manager whose running
    /// values wrapper hands out the channels given to it by data type, and a communication manager
    /// that keeps the incoming-command subscriptions.
    /// </summary>
    internal class RunningStackStandIn : IKernelManager, IKernelWrapper, IRunValuesKernelWrapper, ICommunicationManager
    {
        public bool PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public bool CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public global::BrilaTor.ISerializeTranslation GetConversionDataTunnel() { return null; }
        public event LiveValuesFileArrival LiveValuesFileEvent { add { } remove { } }
        public event DanteNameLabelsFileArrival DanteNameLabelsEvent { add { } remove { } }
        public event CommunicationTestDelegate CommunicationTestEvent { add { } remove { } }
        private readonly Dictionary<Constants.EDataType, List<IWPropertyChannel>> _channels = new Dictionary<Constants.EDataType, List<IWPropertyChannel>>();

        public Dictionary<uint, IncomingCmdDelegate> Subscriptions { get; } = new Dictionary<uint, IncomingCmdDelegate>();

        public void AddChannel(Constants.EDataType type, IWPropertyChannel channel)
        {
            if (!_channels.ContainsKey(type))
            {
                _channels[type] = new List<IWPropertyChannel>();
            }
            _channels[type].Add(channel);
        }

        public List<IWPropertyChannel> GetActivePropObjectsByType(Constants.EDataType channelType)
        {
            return _channels.TryGetValue(channelType, out List<IWPropertyChannel> channels) ? channels : new List<IWPropertyChannel>();
        }

        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType, IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID)
        {
            subscriptionID = (uint)Subscriptions.Count + 1;
            Subscriptions.Add(subscriptionID, incomingCmdHandler);
            return true;
        }

        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID)
        {
            Subscriptions.Remove(subscriptionID);
        }

        public IKernelWrapper RunningValuesWrapper => this;
        public bool HaveRunningValuesWrapper() => true;
        public ICommunicationManager CommMgr => this;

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
        public event PartitionPresetChangedDelegate PartitionPresetChangedEvent { add { } remove { } }
        public event DividerChangedEventDelegate DividerChangedEvent { add { } remove { } }
        public event RunCommandArrived RunCommandArrivedEvent { add { } remove { } }
        public event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt { add { } remove { } }
        public event DisconnectEventDelegate StackDisconnectEvt { add { } remove { } }

        public IKernelWrapper ActiveKernelWrapper => throw new NotSupportedException();
        public void DeactivateRunningValuesWrapper() => throw new NotSupportedException();
        public IKernelWrapper GetMacroRecorderWrapper(ICommandConsumer commandConsumer, uint physRoomID, uint subroomID, uint audioConfigID) => throw new NotSupportedException();
        public bool HaveActiveKernelWrapper() => false;
        public bool LoadWrappers(byte[] sdfByteArray, string fileName, bool isFromPushFile) => throw new NotSupportedException();
        public void SetActiveKernelWrapper(uint kernelWrapperID) => throw new NotSupportedException();
        public IKernelWrapper AddKernelWrapper(Kernel kernel, EKernelType kernelType, bool activateNewWrapper = false) => throw new NotSupportedException();
        public void DeleteKernelWrapper(uint kernelWrapperID) => throw new NotSupportedException();

        public Kernel TheKernel => throw new NotSupportedException();
        public EKernelWrapperType KernelWrapperType => throw new NotSupportedException();
        public uint ID => 1;
        public string FileName { get; set; }
        public bool LiveValuesLoaded => true;
        public ViewStateManager ViewStateMgr => throw new NotSupportedException();
        public string Name { get; set; }
        public EKernelType GetKernelType() => throw new NotSupportedException();
        public void PrepareToShutdown() => throw new NotSupportedException();
        public void SetRunningConfig(AudioConfiguration config) => throw new NotSupportedException();
        public void ReleaseRunningConfig(AudioConfiguration config) => throw new NotSupportedException();
        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions() => throw new NotSupportedException();

        public IDiscoveryDeviceInfo DiscoveryInfo => null;
        public CVTable VTable => null;
        public bool IsConnected() => true;
        public void Disconnect(bool userInitiated) => throw new NotSupportedException();
        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary) => throw new NotSupportedException();
        public bool RequestLiveValuesFromStack() => throw new NotSupportedException();

        public CheckFirmwareVersionsReturn CheckFirmwareVersions() => throw new NotSupportedException();

        public int GetMaxSupportedFirmwareVersion() => throw new NotSupportedException();
        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate, out uint subscriptionID) => throw new NotSupportedException();
        public bool SendCommand(C1Packet.SPacket commandByteArray) => throw new NotSupportedException();
        public bool SendCommandToStack(C1Packet.SPacket commandByteArray) => throw new NotSupportedException();
        public IEnumerable<string> FirmwareVersions() => new string[0];
    }
}
