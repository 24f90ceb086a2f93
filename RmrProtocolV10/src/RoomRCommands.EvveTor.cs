using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Command BluetoothUnpair: forget the device paired to a Bluetooth channel.
    /// </summary>
    public partial class CBluetoothUnpair : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.BluetoothUnpair; } }

        public CBluetoothUnpair()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CBluetoothUnpair(CBluetoothUnpair other) : this()
        {
            SetValues(other);
        }

        public CBluetoothUnpair(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.BluetoothUnpair; }
        }
    }

    /// <summary>
    /// Command CommitProjectFile: make the project file sent last the one the device runs.
    /// </summary>
    public partial class CCommitProjectFile : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CommitProjectFile; } }

        public CCommitProjectFile()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<String>("BinaryFilename", 0x290001F2, "");
        }

        public CCommitProjectFile(CCommitProjectFile other) : this()
        {
            SetValues(other);
        }

        public CCommitProjectFile(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CommitProjectFile; }
        }

        public String BinaryFilename
        {
            get { return Get<String>("BinaryFilename"); }
            set { Set("BinaryFilename", value); }
        }

        public static UInt32 BinaryFilename_PropertyID
        {
            get { return 0x290001F2; }
        }
    }

    /// <summary>
    /// Command CommunicationTestCmd: a ping or trace route run by a device.
    /// </summary>
    public partial class CCommunicationTestCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CommunicationTestCmd; } }

        public CCommunicationTestCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CCommunicationTestCmd(CCommunicationTestCmd other) : this()
        {
            SetValues(other);
        }

        public CCommunicationTestCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CommunicationTestCmd; }
        }
    }

    /// <summary>
    /// Command EthernetUpdateCmd: new Ethernet settings for a device.
    /// </summary>
    public partial class CEthernetUpdateCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.EthernetUpdateCmd; } }

        public CEthernetUpdateCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CEthernetUpdateCmd(CEthernetUpdateCmd other) : this()
        {
            SetValues(other);
        }

        public CEthernetUpdateCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.EthernetUpdateCmd; }
        }
    }

    /// <summary>
    /// Command FullEraseCmd: erase a device back to its factory state.
    /// </summary>
    public partial class CFullEraseCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FullEraseCmd; } }

        public CFullEraseCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<Byte>("Step", 0x290000F1, 0);
        }

        public CFullEraseCmd(CFullEraseCmd other) : this()
        {
            SetValues(other);
        }

        public CFullEraseCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.FullEraseCmd; }
        }
        public Byte Step
        {
            get { return Get<Byte>("Step"); }
            set { Set("Step", value); }
        }

        public static UInt32 Step_PropertyID
        {
            get { return 0x290000F1; }
        }
    }

    /// <summary>
    /// Command NetworkUpdate: new network settings for the stack.
    /// </summary>
    public partial class CNetworkUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.NetworkUpdate; } }

        public CNetworkUpdate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<Byte>("NetworkType", 0x290000F0, 0);
        }

        public CNetworkUpdate(CNetworkUpdate other) : this()
        {
            SetValues(other);
        }

        public CNetworkUpdate(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.NetworkUpdate; }
        }
        public Byte NetworkType
        {
            get { return Get<Byte>("NetworkType"); }
            set { Set("NetworkType", value); }
        }

        public static UInt32 NetworkType_PropertyID
        {
            get { return 0x290000F0; }
        }
    }

    // EvveTor: the notch filter's type code, and the route feature an output reference's
    // crosspoint type names.
    public partial class Constants
    {
        public const byte EFilterTypeNotch = 11;
    }

    public class CChannelFeature
    {
        public enum CrosspointTypeEnum : ushort
        {
            Route = 2,
        }
    }
}
