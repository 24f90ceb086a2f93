using System;

namespace RmrProtocol_V7
{
    /// <summary>
    /// Command AudioPresenceCmd of protocol version 7.
    /// </summary>
    public class CAudioPresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.AudioPresenceCmd; } }

        public CAudioPresenceCmd()
        {
            Property<Byte>("Enable", 0x00010254, 0);
            Property<String>("Message", 0x00070002, "");
            Property<Boolean>("SuccessStatus", 0x00070003, false);
            ChildArray<CAudioPresence>("AudioPresence");
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CAudioPresence[] AudioPresence
        {
            get { return Get<CAudioPresence[]>("AudioPresence"); }
            set { Set("AudioPresence", value); }
        }
    }

    /// <summary>
    /// Command ClearFilter of protocol version 7.
    /// </summary>
    public class CClearFilter : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ClearFilter; } }

        public CClearFilter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("GroupID", 0x0007000D, 0);
            Property<String>("GroupName", 0x0007000E, "");
            Property<UInt32>("GroupType", 0x0007000F, 0);
            Property<String>("Message", 0x00070010, "");
            Property<Boolean>("SuccessStatus", 0x00070011, false);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command ClearMatrix of protocol version 7.
    /// </summary>
    public class CClearMatrix : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ClearMatrix; } }

        public CClearMatrix()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x00070012, "");
            Property<Boolean>("SuccessStatus", 0x00070013, false);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command CommitChangesCmd of protocol version 7.
    /// </summary>
    public class CCommitChangesCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CommitChanges; } }

        public CCommitChangesCmd()
        {
            Property<Byte>("CommitChangeType", 0x00070016, 0);
            Property<String>("Message", 0x00070017, "");
            Property<Boolean>("SuccessStatus", 0x00070018, false);
            Location();
        }

        public Byte CommitChangeType
        {
            get { return Get<Byte>("CommitChangeType"); }
            set { Set("CommitChangeType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command Connect of protocol version 7.
    /// </summary>
    public class CConnect : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Connect; } }

        public CConnect()
        {
            Property<String>("Message", 0x00070019, "");
            Property<Boolean>("SuccessStatus", 0x0007001A, false);
            Child<CConnection>("Connection");
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CConnection Connection
        {
            get { return Get<CConnection>("Connection"); }
            set { Set("Connection", value); }
        }
    }

    /// <summary>
    /// Command CrossoverFilterCmd of protocol version 7.
    /// </summary>
    public class CCrossoverFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CrossoverFilter; } }

        public CCrossoverFilterCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<UInt16>("FilterSubType", 0x00070026, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
            Property<UInt32>("GroupID", 0x00070027, 0);
            Property<String>("GroupName", 0x00070028, "");
            Property<UInt32>("GroupType", 0x00070029, 0);
            Property<String>("Message", 0x0007002A, "");
            Property<Decimal>("Slope", 0x0007002B, 0);
            Property<Boolean>("SuccessStatus", 0x0007002C, false);
            Property<UInt16>("Type", 0x00000092, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public UInt16 FilterSubType
        {
            get { return Get<UInt16>("FilterSubType"); }
            set { Set("FilterSubType", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Decimal Slope
        {
            get { return Get<Decimal>("Slope"); }
            set { Set("Slope", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt16 Type
        {
            get { return Get<UInt16>("Type"); }
            set { Set("Type", value); }
        }
    }

    /// <summary>
    /// Command DanteGlobalPortCmd of protocol version 7.
    /// </summary>
    public class CDanteGlobalPortCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DanteGlobalPort; } }

        public CDanteGlobalPortCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x0007002D, "");
            Property<Boolean>("SuccessStatus", 0x0007002E, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command Disconnect of protocol version 7.
    /// </summary>
    public class CDisconnect : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Disconnect; } }

        public CDisconnect()
        {
            Property<String>("Message", 0x00070067, "");
            Property<Boolean>("SuccessStatus", 0x00070068, false);
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command Discovery of protocol version 7.
    /// </summary>
    public class CDiscovery : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Discovery; } }

        public CDiscovery()
        {
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<String>("DirectedIP", 0x00070069, "");
            Property<Byte>("DiscoveryLevel", 0x0007006A, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<String>("Message", 0x0007006B, "");
            Property<String>("StatusMessage", 0x0007006C, "");
            Property<Boolean>("SuccessStatus", 0x0007006D, false);
            Property<String>("VirtualDID", 0x00010161, "");
            Property<byte>("DiscoveryStrategies", 0x0007006E, 0);
            Child<CRoomStateTable>("RoomStateTable");
            Child<CVTable>("VTable");
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public String DirectedIP
        {
            get { return Get<String>("DirectedIP"); }
            set { Set("DirectedIP", value); }
        }

        public Byte DiscoveryLevel
        {
            get { return Get<Byte>("DiscoveryLevel"); }
            set { Set("DiscoveryLevel", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public String StatusMessage
        {
            get { return Get<String>("StatusMessage"); }
            set { Set("StatusMessage", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public byte DiscoveryStrategies
        {
            get { return Get<byte>("DiscoveryStrategies"); }
            set { Set("DiscoveryStrategies", value); }
        }

        public CRoomStateTable RoomStateTable
        {
            get { return Get<CRoomStateTable>("RoomStateTable"); }
            set { Set("RoomStateTable", value); }
        }

        public CVTable VTable
        {
            get { return Get<CVTable>("VTable"); }
            set { Set("VTable", value); }
        }
    }

    /// <summary>
    /// Command DividerStateChange of protocol version 7.
    /// </summary>
    public class CDividerStateChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DividerStateChange; } }

        public CDividerStateChange()
        {
            Property<Byte>("DividerGpioOverride", 0x00070072, 0);
            Property<Byte>("DividerState", 0x00070073, 0);
            Property<String>("Message", 0x00070074, "");
            Property<UInt32>("RoomID", 0x00070075, 0);
            Property<Boolean>("SuccessStatus", 0x00070076, false);
        }

        public Byte DividerGpioOverride
        {
            get { return Get<Byte>("DividerGpioOverride"); }
            set { Set("DividerGpioOverride", value); }
        }

        public Byte DividerState
        {
            get { return Get<Byte>("DividerState"); }
            set { Set("DividerState", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public UInt32 RoomID
        {
            get { return Get<UInt32>("RoomID"); }
            set { Set("RoomID", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command FeedbackControl of protocol version 7.
    /// </summary>
    public class CFeedbackControl : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FeedbackControl; } }

        public CFeedbackControl()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("FeedbackCommand", 0x0007008A, 0);
            Property<UInt32>("GroupID", 0x0007008B, 0);
            Property<String>("GroupName", 0x0007008C, "");
            Property<UInt32>("GroupType", 0x0007008D, 0);
            Property<String>("Message", 0x0007008E, "");
            Property<Boolean>("Query", 0x0007008F, false);
            Property<Boolean>("SuccessStatus", 0x00070090, false);
            Location();
            ChildArray<CFeedbackNotch>("FeedbackNotch");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte FeedbackCommand
        {
            get { return Get<Byte>("FeedbackCommand"); }
            set { Set("FeedbackCommand", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean Query
        {
            get { return Get<Boolean>("Query"); }
            set { Set("Query", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CFeedbackNotch[] FeedbackNotch
        {
            get { return Get<CFeedbackNotch[]>("FeedbackNotch"); }
            set { Set("FeedbackNotch", value); }
        }
    }

    /// <summary>
    /// Command FileContainer of protocol version 7.
    /// </summary>
    public class CFileContainer : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FileContainer; } }

        public CFileContainer()
        {
            Property<UInt32>("ApplicationID", 0x00070093, 0);
            Child<CKernel>("Kernel");
            Child<CVersion>("Version");
        }

        public UInt32 ApplicationID
        {
            get { return Get<UInt32>("ApplicationID"); }
            set { Set("ApplicationID", value); }
        }

        public CKernel Kernel
        {
            get { return Get<CKernel>("Kernel"); }
            set { Set("Kernel", value); }
        }

        public CVersion Version
        {
            get { return Get<CVersion>("Version"); }
            set { Set("Version", value); }
        }
    }

    /// <summary>
    /// Command FirmwareUpdate of protocol version 7.
    /// </summary>
    public class CFirmwareUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FirmwareUpdate; } }

        public CFirmwareUpdate()
        {
            Property<String>("Name", 0x00000000, "");
            Values<Byte>("Firmware", 0x00070099);
            Property<UInt32>("FirmwareLength", 0x0007009A, 0);
            Property<UInt16>("FirmwareType", 0x0007009B, 0);
            Property<String>("Message", 0x0007009C, "");
            Property<Boolean>("SuccessStatus", 0x0007009D, false);
            Child<CTimedEvent>("TimedEvent");
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public Byte[] Firmware
        {
            get { return Get<Byte[]>("Firmware"); }
            set { Set("Firmware", value); }
        }

        public UInt32 FirmwareLength
        {
            get { return Get<UInt32>("FirmwareLength"); }
            set { Set("FirmwareLength", value); }
        }

        public UInt16 FirmwareType
        {
            get { return Get<UInt16>("FirmwareType"); }
            set { Set("FirmwareType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CTimedEvent TimedEvent
        {
            get { return Get<CTimedEvent>("TimedEvent"); }
            set { Set("TimedEvent", value); }
        }
    }

    /// <summary>
    /// Command FirmwareUpgradeStatus of protocol version 7.
    /// </summary>
    public class CFirmwareUpgradeStatus : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FirmwareUpgradeStatus; } }

        public CFirmwareUpgradeStatus()
        {
            Property<String>("Message", 0x0007009E, "");
            Property<Byte>("PercentComplete", 0x0007009F, 0);
            Property<Boolean>("SuccessStatus", 0x000700A0, false);
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Byte PercentComplete
        {
            get { return Get<Byte>("PercentComplete"); }
            set { Set("PercentComplete", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command GatePresenceCmd of protocol version 7.
    /// </summary>
    public class CGatePresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GatePresenceCmd; } }

        public CGatePresenceCmd()
        {
            Property<Byte>("Enable", 0x00010254, 0);
            Property<String>("Message", 0x000700AA, "");
            Property<Boolean>("SuccessStatus", 0x000700AB, false);
            ChildArray<CGatePresence>("GatePresence");
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CGatePresence[] GatePresence
        {
            get { return Get<CGatePresence[]>("GatePresence"); }
            set { Set("GatePresence", value); }
        }
    }

    /// <summary>
    /// Command GetLiveValues of protocol version 7.
    /// </summary>
    public class CGetLiveValues : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetLiveValues; } }

        public CGetLiveValues()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x000700AE, "");
            Property<Boolean>("SuccessStatus", 0x000700AF, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command GetLog of protocol version 7.
    /// </summary>
    public class CGetLog : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetLog; } }

        public CGetLog()
        {
            Property<String>("Name", 0x00000000, "");
            Values<Byte>("SystemLog", 0x000700B0);
            Property<UInt32>("SystemLogLength", 0x000700B1, 0);
            Property<String>("Message", 0x000700B2, "");
            Property<Boolean>("SuccessStatus", 0x000700B3, false);
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public Byte[] SystemLog
        {
            get { return Get<Byte[]>("SystemLog"); }
            set { Set("SystemLog", value); }
        }

        public UInt32 SystemLogLength
        {
            get { return Get<UInt32>("SystemLogLength"); }
            set { Set("SystemLogLength", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command GetStackNetworkInfo of protocol version 7.
    /// </summary>
    public class CGetStackNetworkInfo : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetStackNetworkInfo; } }

        public CGetStackNetworkInfo()
        {
            ChildArray<CDeviceNetworkInfo>("DeviceNetworkInfo");
        }

        public CDeviceNetworkInfo[] DeviceNetworkInfo
        {
            get { return Get<CDeviceNetworkInfo[]>("DeviceNetworkInfo"); }
            set { Set("DeviceNetworkInfo", value); }
        }
    }

    /// <summary>
    /// Command GetSystemFileCmd of protocol version 7.
    /// </summary>
    public class CGetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetSystemFile; } }

        public CGetSystemFileCmd()
        {
            Values<Byte>("SystemFile", 0x000700B4);
            Property<String>("BinaryFilename", 0x000700B5, "");
            Property<String>("Message", 0x000700B6, "");
            Property<Boolean>("SuccessStatus", 0x000700B7, false);
            Property<UInt32>("SystemFileLength", 0x000700B8, 0);
        }

        public Byte[] SystemFile
        {
            get { return Get<Byte[]>("SystemFile"); }
            set { Set("SystemFile", value); }
        }

        public String BinaryFilename
        {
            get { return Get<String>("BinaryFilename"); }
            set { Set("BinaryFilename", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt32 SystemFileLength
        {
            get { return Get<UInt32>("SystemFileLength"); }
            set { Set("SystemFileLength", value); }
        }
    }

    /// <summary>
    /// Command GetValue of protocol version 7.
    /// </summary>
    public class CGetValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetValue; } }

        public CGetValue()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Values<Byte>("ValueArray", 0x000700B9);
            Property<UInt32>("GroupID", 0x000700BA, 0);
            Property<UInt32>("GroupType", 0x000700BB, 0);
            Property<String>("Message", 0x000700BC, "");
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<UInt16>("PropertyIndex", 0x000700BD, 0);
            Property<Byte>("PropertyTypeID", 0x000700BE, 0);
            Property<Boolean>("SuccessStatus", 0x000700BF, false);
            Property<UInt32>("ValueArrayLength", 0x000700C0, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte[] ValueArray
        {
            get { return Get<Byte[]>("ValueArray"); }
            set { Set("ValueArray", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public UInt16 PropertyIndex
        {
            get { return Get<UInt16>("PropertyIndex"); }
            set { Set("PropertyIndex", value); }
        }

        public Byte PropertyTypeID
        {
            get { return Get<Byte>("PropertyTypeID"); }
            set { Set("PropertyTypeID", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt32 ValueArrayLength
        {
            get { return Get<UInt32>("ValueArrayLength"); }
            set { Set("ValueArrayLength", value); }
        }
    }

    /// <summary>
    /// Command GpioOutputPinUpdate of protocol version 7.
    /// </summary>
    public class CGpioOutputPinUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GpioOutputPinUpdate; } }

        public CGpioOutputPinUpdate()
        {
            Property<String>("Message", 0x000700C7, "");
            Property<Byte>("OutputConnector", 0x000700C8, 0);
            Property<Byte>("OutputPinNumber", 0x000700C9, 0);
            Property<Byte>("OutputPinState", 0x000700CA, 0);
            Property<Boolean>("SuccessStatus", 0x000700CB, false);
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Byte OutputConnector
        {
            get { return Get<Byte>("OutputConnector"); }
            set { Set("OutputConnector", value); }
        }

        public Byte OutputPinNumber
        {
            get { return Get<Byte>("OutputPinNumber"); }
            set { Set("OutputPinNumber", value); }
        }

        public Byte OutputPinState
        {
            get { return Get<Byte>("OutputPinState"); }
            set { Set("OutputPinState", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command HeartBeat of protocol version 7.
    /// </summary>
    public class CHeartBeat : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HeartBeat; } }

        public CHeartBeat()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x000700CD, "");
            Property<Boolean>("SuccessStatus", 0x000700CE, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command HornFilterCmd of protocol version 7.
    /// </summary>
    public class CHornFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HornFilter; } }

        public CHornFilterCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
            Property<UInt32>("GroupID", 0x000700CF, 0);
            Property<String>("GroupName", 0x000700D0, "");
            Property<UInt32>("GroupType", 0x000700D1, 0);
            Property<String>("Message", 0x000700D2, "");
            Property<Boolean>("SuccessStatus", 0x000700D3, false);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command IPAddressChanged of protocol version 7.
    /// </summary>
    public class CIPAddressChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.IPAddressChanged; } }

        public CIPAddressChanged()
        {
            Property<Boolean>("SuccessStatus", 0x000700D6, false);
            Property<String>("Message", 0x000700D7, "");
            ChildArray<CTimpDeviceProps>("NewTimpDeviceProps");
            ChildArray<CTimpDeviceProps>("OldTimpDeviceProps");
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public CTimpDeviceProps[] NewTimpDeviceProps
        {
            get { return Get<CTimpDeviceProps[]>("NewTimpDeviceProps"); }
            set { Set("NewTimpDeviceProps", value); }
        }

        public CTimpDeviceProps[] OldTimpDeviceProps
        {
            get { return Get<CTimpDeviceProps[]>("OldTimpDeviceProps"); }
            set { Set("OldTimpDeviceProps", value); }
        }
    }

    /// <summary>
    /// Command Identify of protocol version 7.
    /// </summary>
    public class CIdentify : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Identify; } }

        public CIdentify()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("DeviceName", 0x000700D8, "");
            Property<Byte>("Enable", 0x00010254, 0);
            Property<String>("Message", 0x000700D9, "");
            Property<Boolean>("SuccessStatus", 0x000700DA, false);
            Property<String>("IPAddress", 0x00000024, "");
            Property<Boolean>("LocateLED", 0x000000EB, false);
            Property<Boolean>("Query", 0x000700DB, false);
            Property<String>("SerialNumber", 0x0000006C, "");
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String DeviceName
        {
            get { return Get<String>("DeviceName"); }
            set { Set("DeviceName", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public Boolean LocateLED
        {
            get { return Get<Boolean>("LocateLED"); }
            set { Set("LocateLED", value); }
        }

        public Boolean Query
        {
            get { return Get<Boolean>("Query"); }
            set { Set("Query", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    /// <summary>
    /// Command MacroDelay of protocol version 7.
    /// </summary>
    public class CMacroDelay : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MacroDelay; } }

        public CMacroDelay()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("DelayTime", 0x00000023, 0);
            Property<String>("Message", 0x000700E0, "");
            Property<Boolean>("SuccessStatus", 0x000700E1, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal DelayTime
        {
            get { return Get<Decimal>("DelayTime"); }
            set { Set("DelayTime", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command MacroDelaySec of protocol version 7.
    /// </summary>
    public class CMacroDelaySec : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MacroDelaySec; } }

        public CMacroDelaySec()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x000700E2, "");
            Property<Boolean>("SuccessStatus", 0x000700E3, false);
            Property<Decimal>("Delay", 0x000700E4, 0m);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public Decimal Delay
        {
            get { return Get<Decimal>("Delay"); }
            set { Set("Delay", value); }
        }
    }

    /// <summary>
    /// Command MatrixCmd of protocol version 7.
    /// </summary>
    public class CMatrixCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MatrixCmd; } }

        public CMatrixCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("InputGroupID", 0x000700E4, 0);
            Property<String>("InputGroupName", 0x000700E5, "");
            Property<UInt32>("InputGroupType", 0x000700E6, 0);
            Property<Byte>("MatrixCmdType", 0x000700E7, 0);
            Property<String>("Message", 0x000700E8, "");
            Property<UInt32>("OutputGroupID", 0x000700E9, 0);
            Property<String>("OutputGroupName", 0x000700EA, "");
            Property<UInt32>("OutputGroupType", 0x000700EB, 0);
            Property<Boolean>("Query", 0x000700EC, false);
            Property<Boolean>("SuccessStatus", 0x000700ED, false);
            Property<Boolean>("UseAttenuation", 0x000700EE, false);
            Property<Boolean>("UseMute", 0x000700EF, false);
            Location();
            Child<CCrosspoint>("Crosspoint");
            Child<COutputRefCpt>("OutputRefCpt");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 InputGroupID
        {
            get { return Get<UInt32>("InputGroupID"); }
            set { Set("InputGroupID", value); }
        }

        public String InputGroupName
        {
            get { return Get<String>("InputGroupName"); }
            set { Set("InputGroupName", value); }
        }

        public UInt32 InputGroupType
        {
            get { return Get<UInt32>("InputGroupType"); }
            set { Set("InputGroupType", value); }
        }

        public Byte MatrixCmdType
        {
            get { return Get<Byte>("MatrixCmdType"); }
            set { Set("MatrixCmdType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public UInt32 OutputGroupID
        {
            get { return Get<UInt32>("OutputGroupID"); }
            set { Set("OutputGroupID", value); }
        }

        public String OutputGroupName
        {
            get { return Get<String>("OutputGroupName"); }
            set { Set("OutputGroupName", value); }
        }

        public UInt32 OutputGroupType
        {
            get { return Get<UInt32>("OutputGroupType"); }
            set { Set("OutputGroupType", value); }
        }

        public Boolean Query
        {
            get { return Get<Boolean>("Query"); }
            set { Set("Query", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public Boolean UseAttenuation
        {
            get { return Get<Boolean>("UseAttenuation"); }
            set { Set("UseAttenuation", value); }
        }

        public Boolean UseMute
        {
            get { return Get<Boolean>("UseMute"); }
            set { Set("UseMute", value); }
        }

        public CCrosspoint Crosspoint
        {
            get { return Get<CCrosspoint>("Crosspoint"); }
            set { Set("Crosspoint", value); }
        }

        public COutputRefCpt OutputRefCpt
        {
            get { return Get<COutputRefCpt>("OutputRefCpt"); }
            set { Set("OutputRefCpt", value); }
        }
    }

    /// <summary>
    /// Command MeterCmd of protocol version 7.
    /// </summary>
    public class CMeterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MeterCmd; } }

        public CMeterCmd()
        {
            Property<Byte>("ReportNumber", 0x000700F3, 0);
            Property<Boolean>("SuccessStatus", 0x000700F4, false);
            Property<UInt16>("Count", 0x000100B2, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<String>("Message", 0x000700F5, "");
            ChildArray<CMeter>("Meter");
        }

        public Byte ReportNumber
        {
            get { return Get<Byte>("ReportNumber"); }
            set { Set("ReportNumber", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt16 Count
        {
            get { return Get<UInt16>("Count"); }
            set { Set("Count", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public CMeter[] Meter
        {
            get { return Get<CMeter[]>("Meter"); }
            set { Set("Meter", value); }
        }
    }

    /// <summary>
    /// Command NotchFilterCmd of protocol version 7.
    /// </summary>
    public class CNotchFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.NotchFilter; } }

        public CNotchFilterCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Bandwidth", 0x000700F8, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
            Property<UInt32>("GroupID", 0x000700F9, 0);
            Property<String>("GroupName", 0x000700FA, "");
            Property<UInt32>("GroupType", 0x000700FB, 0);
            Property<String>("Message", 0x000700FC, "");
            Property<Boolean>("SuccessStatus", 0x000700FD, false);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal Bandwidth
        {
            get { return Get<Decimal>("Bandwidth"); }
            set { Set("Bandwidth", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command PartitionPresetChange of protocol version 7.
    /// </summary>
    public class CPartitionPresetChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PartitionPresetChange; } }

        public CPartitionPresetChange()
        {
            Property<String>("Message", 0x0007010D, "");
            Property<Byte>("PartitionActive", 0x0007010E, 0);
            Property<UInt32>("PartitionID", 0x0007010F, 0);
            Property<String>("PartitionName", 0x00070110, "");
            Property<UInt32>("PresetID", 0x00070111, 0);
            Property<String>("PresetName", 0x00070112, "");
            Property<UInt32>("RoomID", 0x00070113, 0);
            Property<String>("RoomName", 0x00070114, "");
            Property<Boolean>("SuccessStatus", 0x00070115, false);
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Byte PartitionActive
        {
            get { return Get<Byte>("PartitionActive"); }
            set { Set("PartitionActive", value); }
        }

        public UInt32 PartitionID
        {
            get { return Get<UInt32>("PartitionID"); }
            set { Set("PartitionID", value); }
        }

        public String PartitionName
        {
            get { return Get<String>("PartitionName"); }
            set { Set("PartitionName", value); }
        }

        public UInt32 PresetID
        {
            get { return Get<UInt32>("PresetID"); }
            set { Set("PresetID", value); }
        }

        public String PresetName
        {
            get { return Get<String>("PresetName"); }
            set { Set("PresetName", value); }
        }

        public UInt32 RoomID
        {
            get { return Get<UInt32>("RoomID"); }
            set { Set("RoomID", value); }
        }

        public String RoomName
        {
            get { return Get<String>("RoomName"); }
            set { Set("RoomName", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command PassFilterCmd of protocol version 7.
    /// </summary>
    public class CPassFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PassFilter; } }

        public CPassFilterCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
            Property<UInt32>("GroupID", 0x00070119, 0);
            Property<String>("GroupName", 0x0007011A, "");
            Property<UInt32>("GroupType", 0x0007011B, 0);
            Property<String>("Message", 0x0007011C, "");
            Property<Boolean>("SuccessStatus", 0x0007011D, false);
            Property<UInt16>("Type", 0x00000092, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt16 Type
        {
            get { return Get<UInt16>("Type"); }
            set { Set("Type", value); }
        }
    }

    /// <summary>
    /// Command PeqFilterCmd of protocol version 7.
    /// </summary>
    public class CPeqFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PeqFilter; } }

        public CPeqFilterCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Bandwidth", 0x0007011E, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("FilterGain", 0x0007011F, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
            Property<UInt32>("GroupID", 0x00070120, 0);
            Property<String>("GroupName", 0x00070121, "");
            Property<UInt32>("GroupType", 0x00070122, 0);
            Property<String>("Message", 0x00070123, "");
            Property<Boolean>("SuccessStatus", 0x00070124, false);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal Bandwidth
        {
            get { return Get<Decimal>("Bandwidth"); }
            set { Set("Bandwidth", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal FilterGain
        {
            get { return Get<Decimal>("FilterGain"); }
            set { Set("FilterGain", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command RFScanCmd of protocol version 7.
    /// </summary>
    public class CRFScanCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.RFScanCmd; } }

        public CRFScanCmd()
        {
            Property<Byte>("Enable", 0x00010254, 0);
            Property<String>("Message", 0x0007012F, "");
            Values<Decimal>("SignalStrength", 0x00070130);
            Property<Boolean>("SuccessStatus", 0x00070131, false);
            Location();
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Decimal[] SignalStrength
        {
            get { return Get<Decimal[]>("SignalStrength"); }
            set { Set("SignalStrength", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command Ramp of protocol version 7.
    /// </summary>
    public class CRamp : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Ramp; } }

        public CRamp()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("GroupID", 0x00070132, 0);
            Property<String>("GroupName", 0x00070133, "");
            Property<UInt32>("GroupType", 0x00070134, 0);
            Property<String>("Message", 0x00070135, "");
            Property<Decimal>("RampRate", 0x00070136, 0);
            Property<Boolean>("SuccessStatus", 0x00070137, false);
            Property<Decimal>("TargetGain", 0x00070138, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Decimal RampRate
        {
            get { return Get<Decimal>("RampRate"); }
            set { Set("RampRate", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public Decimal TargetGain
        {
            get { return Get<Decimal>("TargetGain"); }
            set { Set("TargetGain", value); }
        }
    }

    /// <summary>
    /// Command RunCommand of protocol version 7.
    /// </summary>
    public class CRunCommand : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.RunCommand; } }

        public CRunCommand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("CommandName", 0x0007013B, "");
            Property<Byte>("CommandType", 0x0007013C, 0);
            Property<String>("Message", 0x0007013D, "");
            Property<Boolean>("SuccessStatus", 0x0007013E, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String CommandName
        {
            get { return Get<String>("CommandName"); }
            set { Set("CommandName", value); }
        }

        public Byte CommandType
        {
            get { return Get<Byte>("CommandType"); }
            set { Set("CommandType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command SetRelativeValue of protocol version 7.
    /// </summary>
    public class CSetRelativeValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetRelativeValue; } }

        public CSetRelativeValue()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Values<Byte>("ValueArray", 0x00070152);
            Property<UInt32>("ValueArrayLength", 0x00070153, 0);
            Property<UInt32>("GroupID", 0x00070154, 0);
            Property<String>("GroupName", 0x00070155, "");
            Property<UInt32>("GroupType", 0x00070156, 0);
            Property<String>("Message", 0x00070157, "");
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<UInt16>("PropertyIndex", 0x00070158, 0);
            Property<Byte>("PropertyTypeID", 0x00070159, 0);
            Property<Boolean>("SuccessStatus", 0x0007015A, false);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte[] ValueArray
        {
            get { return Get<Byte[]>("ValueArray"); }
            set { Set("ValueArray", value); }
        }

        public UInt32 ValueArrayLength
        {
            get { return Get<UInt32>("ValueArrayLength"); }
            set { Set("ValueArrayLength", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public UInt16 PropertyIndex
        {
            get { return Get<UInt16>("PropertyIndex"); }
            set { Set("PropertyIndex", value); }
        }

        public Byte PropertyTypeID
        {
            get { return Get<Byte>("PropertyTypeID"); }
            set { Set("PropertyTypeID", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command SetSystemFileCmd of protocol version 7.
    /// </summary>
    public class CSetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetSystemFile; } }

        public CSetSystemFileCmd()
        {
            Values<Byte>("SDFValueArray", 0x0007015B);
            Property<UInt32>("SDFValueArrayLength", 0x0007015C, 0);
            Property<Boolean>("SuccessStatus", 0x0007015D, false);
            Property<String>("BinaryFilename", 0x0007015E, "");
            Property<String>("Message", 0x0007015F, "");
        }

        public Byte[] SDFValueArray
        {
            get { return Get<Byte[]>("SDFValueArray"); }
            set { Set("SDFValueArray", value); }
        }

        public UInt32 SDFValueArrayLength
        {
            get { return Get<UInt32>("SDFValueArrayLength"); }
            set { Set("SDFValueArrayLength", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String BinaryFilename
        {
            get { return Get<String>("BinaryFilename"); }
            set { Set("BinaryFilename", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }
    }

    /// <summary>
    /// Command SetValue of protocol version 7.
    /// </summary>
    public class CSetValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetValue; } }

        public CSetValue()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Values<Byte>("ValueArray", 0x00070160);
            Property<UInt32>("ValueArrayLength", 0x00070161, 0);
            Property<UInt32>("GroupID", 0x00070162, 0);
            Property<String>("GroupName", 0x00070163, "");
            Property<UInt32>("GroupType", 0x00070164, 0);
            Property<String>("Message", 0x00070165, "");
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<UInt16>("PropertyIndex", 0x00070166, 0);
            Property<Byte>("PropertyTypeID", 0x00070167, 0);
            Property<Boolean>("SuccessStatus", 0x00070168, false);
            Property<String>("SerialNumber", 0x0000006C, "");
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte[] ValueArray
        {
            get { return Get<Byte[]>("ValueArray"); }
            set { Set("ValueArray", value); }
        }

        public UInt32 ValueArrayLength
        {
            get { return Get<UInt32>("ValueArrayLength"); }
            set { Set("ValueArrayLength", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public UInt16 PropertyIndex
        {
            get { return Get<UInt16>("PropertyIndex"); }
            set { Set("PropertyIndex", value); }
        }

        public Byte PropertyTypeID
        {
            get { return Get<Byte>("PropertyTypeID"); }
            set { Set("PropertyTypeID", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    /// <summary>
    /// Command ShelvingFilterCmd of protocol version 7.
    /// </summary>
    public class CShelvingFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ShelvingFilter; } }

        public CShelvingFilterCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("FilterGain", 0x00070169, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
            Property<UInt32>("GroupID", 0x0007016A, 0);
            Property<String>("GroupName", 0x0007016B, "");
            Property<UInt32>("GroupType", 0x0007016C, 0);
            Property<String>("Message", 0x0007016D, "");
            Property<Boolean>("SuccessStatus", 0x0007016E, false);
            Property<UInt16>("Type", 0x00000092, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal FilterGain
        {
            get { return Get<Decimal>("FilterGain"); }
            set { Set("FilterGain", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt16 Type
        {
            get { return Get<UInt16>("Type"); }
            set { Set("Type", value); }
        }
    }

    /// <summary>
    /// Command SignalGeneratorCmd of protocol version 7.
    /// </summary>
    public class CSignalGeneratorCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SignalGenerator; } }

        public CSignalGeneratorCmd()
        {
            Property<String>("Message", 0x0007016F, "");
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<Boolean>("Query", 0x00070170, false);
            Property<Boolean>("SuccessStatus", 0x00070171, false);
            Location();
            Child<CSignalGenerator>("SignalGenerator");
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public Boolean Query
        {
            get { return Get<Boolean>("Query"); }
            set { Set("Query", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return Get<CSignalGenerator>("SignalGenerator"); }
            set { Set("SignalGenerator", value); }
        }
    }

    /// <summary>
    /// Command StackChanged of protocol version 7.
    /// </summary>
    public class CStackChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackChanged; } }

        public CStackChanged()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<String>("Message", 0x00070172, "");
            Property<Byte>("StackChangedEvent", 0x00070173, 0);
            Property<Boolean>("SuccessStatus", 0x00070174, false);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Byte StackChangedEvent
        {
            get { return Get<Byte>("StackChangedEvent"); }
            set { Set("StackChangedEvent", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command StackDateTimeCmd of protocol version 7.
    /// </summary>
    public class CStackDateTimeCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackDateTimeCmd; } }

        public CStackDateTimeCmd()
        {
            Property<String>("Message", 0x00070175, "");
            Property<Boolean>("SuccessStatus", 0x00070176, false);
            Property<String>("Time", 0x00070177, "");
            Property<Boolean>("ToDevice", 0x00070178, false);
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String Time
        {
            get { return Get<String>("Time"); }
            set { Set("Time", value); }
        }

        public Boolean ToDevice
        {
            get { return Get<Boolean>("ToDevice"); }
            set { Set("ToDevice", value); }
        }
    }

    /// <summary>
    /// Command SystemChecks of protocol version 7.
    /// </summary>
    public class CSystemChecks : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemChecks; } }

        public CSystemChecks()
        {
            Property<String>("Message", 0x0007017E, "");
            Property<String>("Result", 0x0007017F, "");
            Property<Boolean>("SuccessStatus", 0x00070180, false);
            Child<COutput>("Output");
            Child<COutputGR>("OutputGR");
            Child<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CMicrophone>("Microphone");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<CTelcoReceive>("TelcoReceive");
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public String Result
        {
            get { return Get<String>("Result"); }
            set { Set("Result", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public COutput Output
        {
            get { return Get<COutput>("Output"); }
            set { Set("Output", value); }
        }

        public COutputGR OutputGR
        {
            get { return Get<COutputGR>("OutputGR"); }
            set { Set("OutputGR", value); }
        }

        public CSpeakerOutput SpeakerOutput
        {
            get { return Get<CSpeakerOutput>("SpeakerOutput"); }
            set { Set("SpeakerOutput", value); }
        }

        public CBasicMicrophone[] BasicMicrophone
        {
            get { return Get<CBasicMicrophone[]>("BasicMicrophone"); }
            set { Set("BasicMicrophone", value); }
        }

        public CMicrophone[] Microphone
        {
            get { return Get<CMicrophone[]>("Microphone"); }
            set { Set("Microphone", value); }
        }

        public CStandardMicrophone[] StandardMicrophone
        {
            get { return Get<CStandardMicrophone[]>("StandardMicrophone"); }
            set { Set("StandardMicrophone", value); }
        }

        public CTelcoReceive[] TelcoReceive
        {
            get { return Get<CTelcoReceive[]>("TelcoReceive"); }
            set { Set("TelcoReceive", value); }
        }
    }

    /// <summary>
    /// Command SystemDefault of protocol version 7.
    /// </summary>
    public class CSystemDefault : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemDefault; } }

        public CSystemDefault()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x00070181, "");
            Property<Boolean>("SuccessStatus", 0x00070182, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command SystemReset of protocol version 7.
    /// </summary>
    public class CSystemReset : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemReset; } }

        public CSystemReset()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x00070184, "");
            Property<Boolean>("SuccessStatus", 0x00070185, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command SystemShutdown of protocol version 7.
    /// </summary>
    public class CSystemShutdown : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ShutDown; } }

        public CSystemShutdown()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x00070186, "");
            Property<Boolean>("SuccessStatus", 0x00070187, false);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    /// <summary>
    /// Command TransferFile of protocol version 7.
    /// </summary>
    public class CTransferFile : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.TransferFile; } }

        public CTransferFile()
        {
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("FileType", 0x00070197, 0);
            Property<String>("Message", 0x00070198, "");
            Property<Boolean>("SuccessStatus", 0x00070199, false);
            Property<Boolean>("ToDevice", 0x0007019A, false);
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public Byte FileType
        {
            get { return Get<Byte>("FileType"); }
            set { Set("FileType", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public Boolean ToDevice
        {
            get { return Get<Boolean>("ToDevice"); }
            set { Set("ToDevice", value); }
        }
    }

    /// <summary>
    /// Command VTableCmd of protocol version 7.
    /// </summary>
    public class CVTableCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.VTableUpdate; } }

        public CVTableCmd()
        {
            Property<String>("Message", 0x0007019D, "");
            Property<Boolean>("SuccessStatus", 0x0007019E, false);
            Child<CVTable>("VTable");
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CVTable VTable
        {
            get { return Get<CVTable>("VTable"); }
            set { Set("VTable", value); }
        }
    }

    /// <summary>
    /// Command VersionCmd of protocol version 7.
    /// </summary>
    public class CVersionCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.VersionCmd; } }

        public CVersionCmd()
        {
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<Byte>("DeviceTypeNumber", 0x0007019F, 0);
            Property<String>("Message", 0x000701A0, "");
            Property<Boolean>("SuccessStatus", 0x000701A1, false);
            Property<String>("VersionString", 0x000701A2, "");
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public Byte DeviceTypeNumber
        {
            get { return Get<Byte>("DeviceTypeNumber"); }
            set { Set("DeviceTypeNumber", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String VersionString
        {
            get { return Get<String>("VersionString"); }
            set { Set("VersionString", value); }
        }
    }
}
