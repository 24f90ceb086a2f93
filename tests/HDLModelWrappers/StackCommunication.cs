using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;

namespace Tests.HDLModelWrappers
{
    /// <summary>
    /// Plays the communication manager of a connected HDL stack: reports the preset changes a test
    /// gives it, and keeps every command sent to the stack.
    /// </summary>
    public class StackCommunication : ICommunicationManager
    {
        public bool PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public bool CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public global::BrilaTor.ISerializeTranslation GetConversionDataTunnel() { return null; }
        public event DisconnectEventDelegate StackDisconnectEvt { add { } remove { } }
        public event CommunicationTestDelegate CommunicationTestEvent { add { } remove { } }
        private readonly Dictionary<uint, IncomingCmdDelegate> _commandSubscribers = new Dictionary<uint, IncomingCmdDelegate>();
        private uint _nextSubscriptionID = 1;

        public List<C1Packet.SPacket> Sent { get; } = new List<C1Packet.SPacket>();

        public CKernel InitializedKernel { get; private set; }

        public bool Connected { get; set; } = true;

        /// <summary>
        /// Reports that a partition's preset became active or inactive on the stack.
        /// </summary>
        public void ReportPresetChange(CPartitionPresetChange change)
        {
            PartitionPresetChangedEvent?.Invoke(change);
        }

        public int CommandSubscriberCount
        {
            get { return _commandSubscribers.Count; }
        }

        public IDiscoveryDeviceInfo DiscoveryInfo
        {
            get { return null; }
        }

        public CVTable VTable
        {
            get { return null; }
        }

        public bool IsConnected()
        {
            return Connected;
        }

        public void Disconnect(bool userInitiated)
        {
            Connected = false;
        }

        public void Disconnect(EDisconnectReason reason)
        {
            Connected = false;
        }

        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary)
        {
            InitializedKernel = stackKernel;
        }

        public bool RequestLiveValuesFromStack()
        {
            return SendCommandToStack(new CGetLiveValues().GetPacketData());
        }

        public CheckFirmwareVersionsReturn CheckFirmwareVersions() => null;

        public int GetMaxSupportedFirmwareVersion() => 0;

        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType, IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
            _commandSubscribers.Add(subscriptionID, incomingCmdHandler);
            return true;
        }

        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID)
        {
            _commandSubscribers.Remove(subscriptionID);
        }

        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate, out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
        }

        public bool SendCommand(C1Packet.SPacket commandByteArray)
        {
            Sent.Add(commandByteArray);
            return true;
        }

        public bool SendCommandToStack(C1Packet.SPacket commandByteArray)
        {
            return SendCommand(commandByteArray);
        }

        public IEnumerable<string> FirmwareVersions()
        {
            return new string[0];
        }

        public event PartitionPresetChangedDelegate PartitionPresetChangedEvent;

        public event DividerChangedEventDelegate DividerChangedEvent;

        public event RunCommandArrived RunCommandArrivedEvent;

        public event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt;

        public event LiveValuesFileArrival LiveValuesFileEvent;

        public event DanteNameLabelsFileArrival DanteNameLabelsEvent;
    }
}
