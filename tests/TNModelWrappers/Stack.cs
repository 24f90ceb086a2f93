using System;
using System.Collections.Generic;
using System.Linq;
using BrilaTor;
using Common.Interfaces;
using RmrProtocol_V10;

namespace Tests.TNModelWrappers
{
    /// <summary>
    /// The tests' own ICommunicationManager: plays a connected stack, which reports Dante names,
    /// and keeps what is sent or pushed to it.
    /// </summary>
    public class Stack : ICommunicationManager
    {
        public event CommunicationTestDelegate CommunicationTestEvent { add { } remove { } }
        public event DisconnectEventDelegate StackDisconnectEvt { add { } remove { } }
        public List<C1Packet.SPacket> Sent { get; } = new List<C1Packet.SPacket>();

        public List<Tuple<CKernel, byte[], string>> Pushed { get; } = new List<Tuple<CKernel, byte[], string>>();

        public void ReportDanteNames(params IRCommand[] commands)
        {
            DanteNameLabelsEvent?.Invoke(commands, ELiveValuesType.Values);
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

        public IDiscoveryDeviceInfo DiscoveryInfo => null;

        public CVTable VTable => null;

        /// <summary>
        /// True unless a test plays a stack that is offline.
        /// </summary>
        public bool Connected { get; set; } = true;

        public bool IsConnected()
        {
            return Connected;
        }

        public void Disconnect(bool userInitiated)
        {
        }

        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary)
        {
        }

        /// <summary>
        /// How many times the running values were asked of the stack.
        /// </summary>
        public int LiveValuesRequests { get; private set; }

        public bool RequestLiveValuesFromStack()
        {
            LiveValuesRequests++;
            return true;
        }

        public CheckFirmwareVersionsReturn CheckFirmwareVersions() => null;

        public int GetMaxSupportedFirmwareVersion() => 0;

        public bool PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps)
        {
            Pushed.Add(Tuple.Create(sdf, sdfData, sdfFileName));
            return true;
        }

        public bool CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps)
        {
            return true;
        }

        public ISerializeTranslation GetConversionDataTunnel()
        {
            return null;
        }

        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType, IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID)
        {
            subscriptionID = 1;
            return true;
        }

        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID)
        {
        }

        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate, out uint subscriptionID)
        {
            subscriptionID = 0;
        }

        public event PartitionPresetChangedDelegate PartitionPresetChangedEvent;
        public event DividerChangedEventDelegate DividerChangedEvent;
        public event RunCommandArrived RunCommandArrivedEvent;
        public event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt;
        public event LiveValuesFileArrival LiveValuesFileEvent;
        public event DanteNameLabelsFileArrival DanteNameLabelsEvent;
    }
}
