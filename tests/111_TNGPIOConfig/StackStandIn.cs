using System.Collections.Generic;
using Common.Helpers;
using Common.Interfaces;
using RmrProtocol_V10;

namespace Tests.TNGPIOConfig
{
    /// <summary>
    /// The stack as the GPIO dialog's view models reach it through 094's ICommunicationManager: a
    /// unit that is connected or not, keeps each command sent to it and hands a reply to the
    /// handler subscribed for all commands.
    /// </summary>
    public class StackStandIn : ICommunicationManager
    {
        public bool Connected { get; set; }
        public List<IRCommand> Sent { get; } = new List<IRCommand>();
        public IncomingCmdDelegate Subscriber { get; private set; }

        public void Reply(IRCommand reply) => Subscriber(reply);

        public bool SendCommand(C1Packet.SPacket commandByteArray)
        {
            Sent.Add(Decoder.CommandDecoder(commandByteArray).Item2 as IRCommand);
            return true;
        }

        public bool SendCommandToStack(C1Packet.SPacket commandByteArray) => SendCommand(commandByteArray);
        public IEnumerable<string> FirmwareVersions() => new string[0];

        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType, IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID)
        {
            Subscriber = incomingCmdHandler;
            subscriptionID = 1;
            return true;
        }

        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID) => Subscriber = null;
        public bool IsConnected() => Connected;
        public void Disconnect(bool userInitiated) => Connected = false;
        public void Disconnect(EDisconnectReason reason) => Connected = false;
        public IDiscoveryDeviceInfo DiscoveryInfo => null;
        public CVTable VTable => null;
        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary) { }
        public bool RequestLiveValuesFromStack() => false;
        public CheckFirmwareVersionsReturn CheckFirmwareVersions() => null;
        public int GetMaxSupportedFirmwareVersion() => 0;
        public bool PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) => false;
        public bool CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) => false;
        public global::BrilaTor.ISerializeTranslation GetConversionDataTunnel() => null;
        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate, out uint subscriptionID) { subscriptionID = 1; }
        public event PartitionPresetChangedDelegate PartitionPresetChangedEvent { add { } remove { } }
        public event DividerChangedEventDelegate DividerChangedEvent { add { } remove { } }
        public event RunCommandArrived RunCommandArrivedEvent { add { } remove { } }
        public event CommunicationTestDelegate CommunicationTestEvent { add { } remove { } }
        public event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt { add { } remove { } }
        public event DisconnectEventDelegate StackDisconnectEvt { add { } remove { } }
        public event LiveValuesFileArrival LiveValuesFileEvent { add { } remove { } }
        public event DanteNameLabelsFileArrival DanteNameLabelsEvent { add { } remove { } }
    }
}
