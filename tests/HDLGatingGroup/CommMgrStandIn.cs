using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;
using Device = Tests.RoomRWrappers.Device;

namespace Tests.HDLGatingGroup
{
    /// <summary>
    /// The HDL communication manager as the kernel manager and the screens ask it: a unit that is
    /// connected or not and keeps what is sent to it.
    /// </summary>
    public class CommMgrStandIn : Device, ICommunicationManager
    {
        public bool PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public bool CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps) { return false; }
        public global::BrilaTor.ISerializeTranslation GetConversionDataTunnel() { return null; }
        public event DisconnectEventDelegate StackDisconnectEvt { add { } remove { } }
        public event CommunicationTestDelegate CommunicationTestEvent { add { } remove { } }
        public bool Connected { get; set; }

        public IDiscoveryDeviceInfo DiscoveryInfo => null;
        public CVTable VTable => null;
        public bool IsConnected() => Connected;
        public void Disconnect(bool userInitiated) => Connected = false;
        public void Disconnect(EDisconnectReason reason) => Connected = false;
        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary) { }
        public bool RequestLiveValuesFromStack() => false;

        public CheckFirmwareVersionsReturn CheckFirmwareVersions() => null;

        public int GetMaxSupportedFirmwareVersion() => 0;

        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType, IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID)
        {
            subscriptionID = 1;
            return true;
        }

        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID) { }

        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate, out uint subscriptionID)
        {
            subscriptionID = 1;
        }

        public event PartitionPresetChangedDelegate PartitionPresetChangedEvent { add { } remove { } }
        public event DividerChangedEventDelegate DividerChangedEvent { add { } remove { } }
        public event RunCommandArrived RunCommandArrivedEvent { add { } remove { } }
        public event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt { add { } remove { } }
        public event LiveValuesFileArrival LiveValuesFileEvent { add { } remove { } }
        public event DanteNameLabelsFileArrival DanteNameLabelsEvent { add { } remove { } }
    }
}
