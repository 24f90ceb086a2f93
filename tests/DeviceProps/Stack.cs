using System;
using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;

namespace Tests.DeviceProps
{
    /// <summary>
    /// Plays the connected stack behind a communication manager: keeps every packet sent to it.
    /// What the device property view models do not call throws.
    /// </summary>
    public class Stack : ICommunicationManager
    {
        public bool PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public bool CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public global::BrilaTor.ISerializeTranslation GetConversionDataTunnel() { return null; }
        public event LiveValuesFileArrival LiveValuesFileEvent { add { } remove { } }
        public event DanteNameLabelsFileArrival DanteNameLabelsEvent { add { } remove { } }
        public event DisconnectEventDelegate StackDisconnectEvt { add { } remove { } }
        public readonly List<C1Packet.SPacket> Sent = new List<C1Packet.SPacket>();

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

        /// <summary>
        /// The packets sent so far that read as a T.
        /// </summary>
        public List<T> Commands<T>(Func<T, C1Packet.SPacket, bool> load) where T : new()
        {
            var commands = new List<T>();
            foreach (C1Packet.SPacket packet in Sent)
            {
                var command = new T();
                if (load(command, packet))
                {
                    commands.Add(command);
                }
            }
            return commands;
        }

        public event CommunicationTestDelegate CommunicationTestEvent;

        public bool HasCommunicationTestSubscriber
        {
            get { return CommunicationTestEvent != null; }
        }

        public IDiscoveryDeviceInfo DiscoveryInfo => throw new NotSupportedException();
        public CVTable VTable => throw new NotSupportedException();
        public bool IsConnected() => throw new NotSupportedException();
        public void Disconnect(bool userInitiated) => throw new NotSupportedException();
        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary) => throw new NotSupportedException();
        public bool RequestLiveValuesFromStack() => throw new NotSupportedException();

        public CheckFirmwareVersionsReturn CheckFirmwareVersions() => throw new NotSupportedException();

        public int GetMaxSupportedFirmwareVersion() => throw new NotSupportedException();
        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType, IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID) => throw new NotSupportedException();
        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID) => throw new NotSupportedException();
        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate, out uint subscriptionID) => throw new NotSupportedException();
        public event PartitionPresetChangedDelegate PartitionPresetChangedEvent { add { } remove { } }
        public event DividerChangedEventDelegate DividerChangedEvent { add { } remove { } }
        public event RunCommandArrived RunCommandArrivedEvent { add { } remove { } }
        public event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt { add { } remove { } }
    }
}
