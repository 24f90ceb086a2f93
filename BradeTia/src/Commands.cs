using System;

namespace BradeTia
{
    /// <summary>
    /// Command AudioPresenceCmd of protocol version 8; it travels as a packet of payload type AudioPresenceCmd.
    /// </summary>
    public class CAudioPresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.AudioPresenceCmd;
            }
        }

        public CAudioPresenceCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            ChildArray<CAudioPresence>("AudioPresence");
        }

        public CAudioPresenceCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CAudioPresence[] AudioPresence
        {
            get
            {
                return GetArray<CAudioPresence>("AudioPresence");
            }
            set
            {
                SetArray("AudioPresence", value);
            }
        }
    }

    /// <summary>
    /// Command ClearFilter of protocol version 8; it travels as a packet of payload type ClearFilter.
    /// </summary>
    public class CClearFilter : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.ClearFilter;
            }
        }

        public CClearFilter()
        {
            Property<uint>("ID", 0);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CClearFilter(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command ClearMatrix of protocol version 8; it travels as a packet of payload type ClearMatrix.
    /// </summary>
    public class CClearMatrix : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.ClearMatrix;
            }
        }

        public CClearMatrix()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CClearMatrix(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command CommitChangesCmd of protocol version 8; it travels as a packet of payload type CommitChangesCmd.
    /// </summary>
    public class CCommitChangesCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.CommitChangesCmd;
            }
        }

        public CCommitChangesCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("CommitChangeType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CCommitChangesCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte CommitChangeType
        {
            get
            {
                return Get<byte>("CommitChangeType");
            }
            set
            {
                Set("CommitChangeType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command Connect of protocol version 8; it travels as a packet of payload type Connect.
    /// </summary>
    public class CConnect : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.Connect;
            }
        }

        public CConnect()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Child<CConnection>("Connection");
        }

        public CConnect(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CConnection Connection
        {
            get
            {
                return GetChild<CConnection>("Connection");
            }
            set
            {
                SetChild("Connection", value);
            }
        }
    }

    /// <summary>
    /// Command CrossoverFilterCmd of protocol version 8; it travels as a packet of payload type CrossoverFilterCmd.
    /// </summary>
    public class CCrossoverFilterCmd : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.CrossoverFilterCmd;
            }
        }

        public CCrossoverFilterCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<ushort>("FilterSubType", 0);
            Property<decimal>("Frequency", 0m);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<decimal>("Slope", 0m);
            Property<bool>("SuccessStatus", true);
            Property<uint>("Type", 0);
        }

        public CCrossoverFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public ushort FilterSubType
        {
            get
            {
                return Get<ushort>("FilterSubType");
            }
            set
            {
                Set("FilterSubType", value);
            }
        }

        public decimal Frequency
        {
            get
            {
                return Get<decimal>("Frequency");
            }
            set
            {
                Set("Frequency", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public decimal Slope
        {
            get
            {
                return Get<decimal>("Slope");
            }
            set
            {
                Set("Slope", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public uint Type
        {
            get
            {
                return Get<uint>("Type");
            }
            set
            {
                Set("Type", value);
            }
        }
    }

    /// <summary>
    /// Command DanteGlobalPortCmd of protocol version 8; it travels as a packet of payload type DanteGlobalPortCmd.
    /// </summary>
    public class CDanteGlobalPortCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.DanteGlobalPortCmd;
            }
        }

        public CDanteGlobalPortCmd()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CDanteGlobalPortCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command DeleteFiles of protocol version 8; it travels as a packet of payload type DeleteFiles.
    /// </summary>
    public class CDeleteFiles : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.DeleteFiles;
            }
        }

        public CDeleteFiles()
        {
            Property<uint>("ID", 0);
            Property<byte>("CommandType", (byte)0);
            Property<string>("FileName", "");
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", false);
        }

        public CDeleteFiles(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte CommandType
        {
            get
            {
                return Get<byte>("CommandType");
            }
            set
            {
                Set("CommandType", value);
            }
        }

        public string FileName
        {
            get
            {
                return Get<string>("FileName");
            }
            set
            {
                Set("FileName", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command Disconnect of protocol version 8; it travels as a packet of payload type Disconnect.
    /// </summary>
    public class CDisconnect : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.Disconnect;
            }
        }

        public CDisconnect()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CDisconnect(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command Discovery of protocol version 8; it travels as a packet of payload type Discovery.
    /// </summary>
    public class CDiscovery : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.Discovery;
            }
        }

        public CDiscovery()
        {
            Property<uint>("ID", 0);
            Property<ushort>("DeviceType", 0);
            Property<string>("DirectedIP", "");
            Property<byte>("DiscoveryLevel", 0);
            Property<byte>("DiscoveryStrategies", 0);
            Property<byte>("Enable", 0);
            Property<string>("Message", "");
            Property<string>("StatusMessage", "");
            Property<bool>("SuccessStatus", true);
            Property<string>("VirtualDID", "");
            Child<CRoomStateTable>("RoomStateTable");
            Child<CVTable>("VTable");
        }

        public CDiscovery(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public ushort DeviceType
        {
            get
            {
                return Get<ushort>("DeviceType");
            }
            set
            {
                Set("DeviceType", value);
            }
        }

        public string DirectedIP
        {
            get
            {
                return Get<string>("DirectedIP");
            }
            set
            {
                Set("DirectedIP", value);
            }
        }

        public byte DiscoveryLevel
        {
            get
            {
                return Get<byte>("DiscoveryLevel");
            }
            set
            {
                Set("DiscoveryLevel", value);
            }
        }

        public byte DiscoveryStrategies
        {
            get
            {
                return Get<byte>("DiscoveryStrategies");
            }
            set
            {
                Set("DiscoveryStrategies", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public string StatusMessage
        {
            get
            {
                return Get<string>("StatusMessage");
            }
            set
            {
                Set("StatusMessage", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public string VirtualDID
        {
            get
            {
                return Get<string>("VirtualDID");
            }
            set
            {
                Set("VirtualDID", value);
            }
        }

        public CRoomStateTable RoomStateTable
        {
            get
            {
                return GetChild<CRoomStateTable>("RoomStateTable");
            }
            set
            {
                SetChild("RoomStateTable", value);
            }
        }

        public CVTable VTable
        {
            get
            {
                return GetChild<CVTable>("VTable");
            }
            set
            {
                SetChild("VTable", value);
            }
        }
    }

    /// <summary>
    /// Command DividerStateChange of protocol version 8; it travels as a packet of payload type DividerStateChange.
    /// </summary>
    public class CDividerStateChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.DividerStateChange;
            }
        }

        public CDividerStateChange()
        {
            Property<uint>("ID", 0);
            Property<byte>("DividerGpioOverride", 0);
            Property<byte>("DividerState", 0);
            Property<string>("Message", "");
            Property<uint>("RoomID", 0);
            Property<bool>("SuccessStatus", true);
        }

        public CDividerStateChange(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte DividerGpioOverride
        {
            get
            {
                return Get<byte>("DividerGpioOverride");
            }
            set
            {
                Set("DividerGpioOverride", value);
            }
        }

        public byte DividerState
        {
            get
            {
                return Get<byte>("DividerState");
            }
            set
            {
                Set("DividerState", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public uint RoomID
        {
            get
            {
                return Get<uint>("RoomID");
            }
            set
            {
                Set("RoomID", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command FeedbackControl of protocol version 8; it travels as a packet of payload type FeedbackControl.
    /// </summary>
    public class CFeedbackControl : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.FeedbackControl;
            }
        }

        public CFeedbackControl()
        {
            Property<uint>("ID", 0);
            Property<byte>("FeedbackCommand", 0);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<bool>("Query", false);
            Property<bool>("SuccessStatus", true);
            ChildArray<CFeedbackNotch>("FeedbackNotch");
        }

        public CFeedbackControl(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte FeedbackCommand
        {
            get
            {
                return Get<byte>("FeedbackCommand");
            }
            set
            {
                Set("FeedbackCommand", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool Query
        {
            get
            {
                return Get<bool>("Query");
            }
            set
            {
                Set("Query", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CFeedbackNotch[] FeedbackNotch
        {
            get
            {
                return GetArray<CFeedbackNotch>("FeedbackNotch");
            }
            set
            {
                SetArray("FeedbackNotch", value);
            }
        }
    }

    /// <summary>
    /// Command FileContainer of protocol version 8; it travels as a packet of payload type FileContainer.
    /// </summary>
    public class CFileContainer : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.FileContainer;
            }
        }

        public CFileContainer()
        {
            Property<uint>("ID", 0);
            Property<uint>("ApplicationID", 0);
            Child<CKernel>("Kernel");
            Child<CVersion>("Version");
        }

        public CFileContainer(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint ApplicationID
        {
            get
            {
                return Get<uint>("ApplicationID");
            }
            set
            {
                Set("ApplicationID", value);
            }
        }

        public CKernel Kernel
        {
            get
            {
                return GetChild<CKernel>("Kernel");
            }
            set
            {
                SetChild("Kernel", value);
            }
        }

        public CVersion Version
        {
            get
            {
                return GetChild<CVersion>("Version");
            }
            set
            {
                SetChild("Version", value);
            }
        }
    }

    /// <summary>
    /// Command FirmwareUpdate of protocol version 8; it travels as a packet of payload type FirmwareUpdate.
    /// </summary>
    public class CFirmwareUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.FirmwareUpdate;
            }
        }

        public CFirmwareUpdate()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte[]>("Firmware", new byte[0]);
            Property<uint>("FirmwareLength", 0);
            Property<ushort>("FirmwareType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Child<CTimedEvent>("TimedEvent");
        }

        public CFirmwareUpdate(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Name
        {
            get
            {
                return Get<string>("Name");
            }
            set
            {
                Set("Name", value);
            }
        }

        public byte[] Firmware
        {
            get
            {
                return Get<byte[]>("Firmware");
            }
            set
            {
                Set("Firmware", value);
            }
        }

        public uint FirmwareLength
        {
            get
            {
                return Get<uint>("FirmwareLength");
            }
            set
            {
                Set("FirmwareLength", value);
            }
        }

        public ushort FirmwareType
        {
            get
            {
                return Get<ushort>("FirmwareType");
            }
            set
            {
                Set("FirmwareType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CTimedEvent TimedEvent
        {
            get
            {
                return GetChild<CTimedEvent>("TimedEvent");
            }
            set
            {
                SetChild("TimedEvent", value);
            }
        }

        /// <summary>
        /// The XML form of the content, which the file converter reads when it is set; it is
        /// not part of the payload.
        /// </summary>
        public System.Xml.Linq.XElement XFirmware { get; set; }
    }

    /// <summary>
    /// Command FirmwareUpgradeStatus of protocol version 8; it travels as a packet of payload type FirmwareUpgradeStatus.
    /// </summary>
    public class CFirmwareUpgradeStatus : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.FirmwareUpgradeStatus;
            }
        }

        public CFirmwareUpgradeStatus()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<byte>("PercentComplete", 0);
            Property<bool>("SuccessStatus", true);
        }

        public CFirmwareUpgradeStatus(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public byte PercentComplete
        {
            get
            {
                return Get<byte>("PercentComplete");
            }
            set
            {
                Set("PercentComplete", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command GatePresenceCmd of protocol version 8; it travels as a packet of payload type GatePresenceCmd.
    /// </summary>
    public class CGatePresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.GatePresenceCmd;
            }
        }

        public CGatePresenceCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            ChildArray<CGatePresence>("GatePresence");
        }

        public CGatePresenceCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CGatePresence[] GatePresence
        {
            get
            {
                return GetArray<CGatePresence>("GatePresence");
            }
            set
            {
                SetArray("GatePresence", value);
            }
        }
    }

    /// <summary>
    /// Command GetLiveValues of protocol version 8; it travels as a packet of payload type GetLiveValues.
    /// </summary>
    public class CGetLiveValues : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.GetLiveValues;
            }
        }

        public CGetLiveValues()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CGetLiveValues(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Name
        {
            get
            {
                return Get<string>("Name");
            }
            set
            {
                Set("Name", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command GetLog of protocol version 8; it travels as a packet of payload type GetLog.
    /// </summary>
    public class CGetLog : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.GetLog;
            }
        }

        public CGetLog()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<byte[]>("SystemLog", new byte[0]);
            Property<uint>("SystemLogLength", 0);
        }

        public CGetLog(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Name
        {
            get
            {
                return Get<string>("Name");
            }
            set
            {
                Set("Name", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public byte[] SystemLog
        {
            get
            {
                return Get<byte[]>("SystemLog");
            }
            set
            {
                Set("SystemLog", value);
            }
        }

        public uint SystemLogLength
        {
            get
            {
                return Get<uint>("SystemLogLength");
            }
            set
            {
                Set("SystemLogLength", value);
            }
        }
    }

    /// <summary>
    /// Command GetStackNetworkInfo of protocol version 8; it travels as a packet of payload type GetStackNetworkInfo.
    /// </summary>
    public class CGetStackNetworkInfo : CRoomRObj, IRCommand
    {
        /// <summary>
        /// The command answers both GetStackNetworkInfo and GetNetworkInfo; it keeps the type it
        /// was read with and is written with that type again.
        /// </summary>
        private Constants.EPayloadType _PayloadType = Constants.EPayloadType.GetStackNetworkInfo;

        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)_PayloadType;
            }
        }

        public CGetStackNetworkInfo()
        {
            Property<uint>("ID", 0);
            ChildArray<CDeviceNetworkInfo>("DeviceNetworkInfo");
        }

        public CGetStackNetworkInfo(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public CDeviceNetworkInfo[] DeviceNetworkInfo
        {
            get
            {
                return GetArray<CDeviceNetworkInfo>("DeviceNetworkInfo");
            }
            set
            {
                SetArray("DeviceNetworkInfo", value);
            }
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType == (UInt16)Constants.EPayloadType.GetNetworkInfo ||
                payload.Header.PayloadType == (UInt16)Constants.EPayloadType.GetStackNetworkInfo)
            {
                _PayloadType = (Constants.EPayloadType)payload.Header.PayloadType;
            }
            return base.SetPayloadData(payload, isCopy, sendNotifications);
        }
    }

    /// <summary>
    /// Command GetSystemFileCmd of protocol version 8; it travels as a packet of payload type GetSystemFileCmd.
    /// </summary>
    public class CGetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.GetSystemFileCmd;
            }
        }

        public CGetSystemFileCmd()
        {
            Property<uint>("ID", 0);
            Property<string>("BinaryFilename", "");
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<byte[]>("SystemFile", new byte[0]);
            Property<uint>("SystemFileLength", 0);
        }

        public CGetSystemFileCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string BinaryFilename
        {
            get
            {
                return Get<string>("BinaryFilename");
            }
            set
            {
                Set("BinaryFilename", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public byte[] SystemFile
        {
            get
            {
                return Get<byte[]>("SystemFile");
            }
            set
            {
                Set("SystemFile", value);
            }
        }

        public uint SystemFileLength
        {
            get
            {
                return Get<uint>("SystemFileLength");
            }
            set
            {
                Set("SystemFileLength", value);
            }
        }
    }

    /// <summary>
    /// Command GetValue of protocol version 8; it travels as a packet of payload type GetValue.
    /// </summary>
    public class CGetValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.GetValue;
            }
        }

        public CGetValue()
        {
            Property<uint>("ID", 0);
            Property<uint>("GroupID", 0);
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<uint>("PropertyID", 0);
            Property<ushort>("PropertyIndex", 0);
            Property<byte>("PropertyTypeID", 0);
            Property<bool>("SuccessStatus", true);
            Property<byte[]>("ValueArray", new byte[0]);
            Property<uint>("ValueArrayLength", 0);
        }

        public CGetValue(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public uint PropertyID
        {
            get
            {
                return Get<uint>("PropertyID");
            }
            set
            {
                Set("PropertyID", value);
            }
        }

        public ushort PropertyIndex
        {
            get
            {
                return Get<ushort>("PropertyIndex");
            }
            set
            {
                Set("PropertyIndex", value);
            }
        }

        public byte PropertyTypeID
        {
            get
            {
                return Get<byte>("PropertyTypeID");
            }
            set
            {
                Set("PropertyTypeID", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public byte[] ValueArray
        {
            get
            {
                return Get<byte[]>("ValueArray");
            }
            set
            {
                Set("ValueArray", value);
            }
        }

        public uint ValueArrayLength
        {
            get
            {
                return Get<uint>("ValueArrayLength");
            }
            set
            {
                Set("ValueArrayLength", value);
            }
        }
    }

    /// <summary>
    /// Command GpioOutputPinUpdate of protocol version 8; it travels as a packet of payload type GpioOutputPinUpdate.
    /// </summary>
    public class CGpioOutputPinUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.GpioOutputPinUpdate;
            }
        }

        public CGpioOutputPinUpdate()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<byte>("OutputConnector", 0);
            Property<byte>("OutputPinNumber", 0);
            Property<byte>("OutputPinState", 0);
            Property<bool>("SuccessStatus", true);
        }

        public CGpioOutputPinUpdate(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public byte OutputConnector
        {
            get
            {
                return Get<byte>("OutputConnector");
            }
            set
            {
                Set("OutputConnector", value);
            }
        }

        public byte OutputPinNumber
        {
            get
            {
                return Get<byte>("OutputPinNumber");
            }
            set
            {
                Set("OutputPinNumber", value);
            }
        }

        public byte OutputPinState
        {
            get
            {
                return Get<byte>("OutputPinState");
            }
            set
            {
                Set("OutputPinState", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command HeartBeat of protocol version 8; it travels as a packet of payload type HeartBeat.
    /// </summary>
    public class CHeartBeat : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.HeartBeat;
            }
        }

        public CHeartBeat()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CHeartBeat(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command HornFilterCmd of protocol version 8; it travels as a packet of payload type HornFilterCmd.
    /// </summary>
    public class CHornFilterCmd : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.HornFilterCmd;
            }
        }

        public CHornFilterCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<decimal>("Frequency", 0m);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CHornFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public decimal Frequency
        {
            get
            {
                return Get<decimal>("Frequency");
            }
            set
            {
                Set("Frequency", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command IPAddressChanged of protocol version 8; it travels as a packet of payload type IPAddressChanged.
    /// </summary>
    public class CIPAddressChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.IPAddressChanged;
            }
        }

        public CIPAddressChanged()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            ChildArray<CTimpDeviceProps>("NewTimpDeviceProps");
            ChildArray<CTimpDeviceProps>("OldTimpDeviceProps");
        }

        public CIPAddressChanged(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CTimpDeviceProps[] NewTimpDeviceProps
        {
            get
            {
                return GetArray<CTimpDeviceProps>("NewTimpDeviceProps");
            }
            set
            {
                SetArray("NewTimpDeviceProps", value);
            }
        }

        public CTimpDeviceProps[] OldTimpDeviceProps
        {
            get
            {
                return GetArray<CTimpDeviceProps>("OldTimpDeviceProps");
            }
            set
            {
                SetArray("OldTimpDeviceProps", value);
            }
        }
    }

    /// <summary>
    /// Command Identify of protocol version 8; it travels as a packet of payload type Identify.
    /// </summary>
    public class CIdentify : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.Identify;
            }
        }

        public CIdentify()
        {
            Property<uint>("ID", 0);
            Property<string>("DeviceName", "");
            Property<byte>("Enable", 0);
            Property<string>("IPAddress", "");
            Property<bool>("LocateLED", false);
            Property<string>("Message", "");
            Property<bool>("Query", false);
            Property<string>("SerialNumber", "");
            Property<bool>("SuccessStatus", true);
        }

        public CIdentify(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string DeviceName
        {
            get
            {
                return Get<string>("DeviceName");
            }
            set
            {
                Set("DeviceName", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public string IPAddress
        {
            get
            {
                return Get<string>("IPAddress");
            }
            set
            {
                Set("IPAddress", value);
            }
        }

        public bool LocateLED
        {
            get
            {
                return Get<bool>("LocateLED");
            }
            set
            {
                Set("LocateLED", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool Query
        {
            get
            {
                return Get<bool>("Query");
            }
            set
            {
                Set("Query", value);
            }
        }

        public string SerialNumber
        {
            get
            {
                return Get<string>("SerialNumber");
            }
            set
            {
                Set("SerialNumber", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command MacroDelay of protocol version 8; it travels as a packet of payload type MacroDelay.
    /// </summary>
    public class CMacroDelay : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.MacroDelay;
            }
        }

        public CMacroDelay()
        {
            Property<uint>("ID", 0);
            Property<decimal>("DelayTime", 0m);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CMacroDelay(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public decimal DelayTime
        {
            get
            {
                return Get<decimal>("DelayTime");
            }
            set
            {
                Set("DelayTime", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command MacroDelaySec of protocol version 8; it travels as a packet of payload type MacroDelaySec.
    /// </summary>
    public class CMacroDelaySec : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.MacroDelaySec;
            }
        }

        public CMacroDelaySec()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<decimal>("Delay", 0m);
        }

        public CMacroDelaySec(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public decimal Delay
        {
            get
            {
                return Get<decimal>("Delay");
            }
            set
            {
                Set("Delay", value);
            }
        }
    }

    /// <summary>
    /// Command MatrixCmd of protocol version 8; it travels as a packet of payload type MatrixCmd.
    /// </summary>
    public class CMatrixCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.MatrixCmd;
            }
        }

        public CMatrixCmd()
        {
            Property<uint>("ID", 0);
            Property<uint>("InputGroupID", 0);
            Property<string>("InputGroupName", "");
            Property<uint>("InputGroupType", 0);
            Property<byte>("MatrixCmdType", 0);
            Property<string>("Message", "");
            Property<uint>("OutputGroupID", 0);
            Property<string>("OutputGroupName", "");
            Property<uint>("OutputGroupType", 0);
            Property<bool>("Query", false);
            Property<bool>("SuccessStatus", true);
            Property<bool>("UseAttenuation", false);
            Property<bool>("UseMute", false);
            Child<CCrosspoint>("Crosspoint");
            Child<COutputRefCpt>("OutputRefCpt");
        }

        public CMatrixCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint InputGroupID
        {
            get
            {
                return Get<uint>("InputGroupID");
            }
            set
            {
                Set("InputGroupID", value);
            }
        }

        public string InputGroupName
        {
            get
            {
                return Get<string>("InputGroupName");
            }
            set
            {
                Set("InputGroupName", value);
            }
        }

        public uint InputGroupType
        {
            get
            {
                return Get<uint>("InputGroupType");
            }
            set
            {
                Set("InputGroupType", value);
            }
        }

        public byte MatrixCmdType
        {
            get
            {
                return Get<byte>("MatrixCmdType");
            }
            set
            {
                Set("MatrixCmdType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public uint OutputGroupID
        {
            get
            {
                return Get<uint>("OutputGroupID");
            }
            set
            {
                Set("OutputGroupID", value);
            }
        }

        public string OutputGroupName
        {
            get
            {
                return Get<string>("OutputGroupName");
            }
            set
            {
                Set("OutputGroupName", value);
            }
        }

        public uint OutputGroupType
        {
            get
            {
                return Get<uint>("OutputGroupType");
            }
            set
            {
                Set("OutputGroupType", value);
            }
        }

        public bool Query
        {
            get
            {
                return Get<bool>("Query");
            }
            set
            {
                Set("Query", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public bool UseAttenuation
        {
            get
            {
                return Get<bool>("UseAttenuation");
            }
            set
            {
                Set("UseAttenuation", value);
            }
        }

        public bool UseMute
        {
            get
            {
                return Get<bool>("UseMute");
            }
            set
            {
                Set("UseMute", value);
            }
        }

        public CCrosspoint Crosspoint
        {
            get
            {
                return GetChild<CCrosspoint>("Crosspoint");
            }
            set
            {
                SetChild("Crosspoint", value);
            }
        }

        public COutputRefCpt OutputRefCpt
        {
            get
            {
                return GetChild<COutputRefCpt>("OutputRefCpt");
            }
            set
            {
                SetChild("OutputRefCpt", value);
            }
        }
    }

    /// <summary>
    /// Command MeterCmd of protocol version 8; it travels as a packet of payload type MeterCmd.
    /// </summary>
    public class CMeterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.MeterCmd;
            }
        }

        public CMeterCmd()
        {
            Property<uint>("ID", 0);
            Property<ushort>("Count", 0);
            Property<byte>("Enable", 0);
            Property<string>("Message", "");
            Property<byte>("ReportNumber", 0);
            Property<bool>("SuccessStatus", true);
            ChildArray<CMeter>("Meter");
        }

        public CMeterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public ushort Count
        {
            get
            {
                return Get<ushort>("Count");
            }
            set
            {
                Set("Count", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public byte ReportNumber
        {
            get
            {
                return Get<byte>("ReportNumber");
            }
            set
            {
                Set("ReportNumber", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CMeter[] Meter
        {
            get
            {
                return GetArray<CMeter>("Meter");
            }
            set
            {
                SetArray("Meter", value);
            }
        }
    }

    /// <summary>
    /// Command NotchFilterCmd of protocol version 8; it travels as a packet of payload type NotchFilterCmd.
    /// </summary>
    public class CNotchFilterCmd : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.NotchFilterCmd;
            }
        }

        public CNotchFilterCmd()
        {
            Property<uint>("ID", 0);
            Property<decimal>("Bandwidth", 0m);
            Property<byte>("Enable", 0);
            Property<decimal>("Frequency", 0m);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CNotchFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public decimal Bandwidth
        {
            get
            {
                return Get<decimal>("Bandwidth");
            }
            set
            {
                Set("Bandwidth", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public decimal Frequency
        {
            get
            {
                return Get<decimal>("Frequency");
            }
            set
            {
                Set("Frequency", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command PartitionPresetChange of protocol version 8; it travels as a packet of payload type PartitionPresetChange.
    /// </summary>
    public class CPartitionPresetChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.PartitionPresetChange;
            }
        }

        public CPartitionPresetChange()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<byte>("PartitionActive", 0);
            Property<uint>("PartitionID", 0);
            Property<string>("PartitionName", "");
            Property<uint>("PresetID", 0);
            Property<string>("PresetName", "");
            Property<uint>("RoomID", 0);
            Property<string>("RoomName", "");
            Property<bool>("SuccessStatus", true);
        }

        public CPartitionPresetChange(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public byte PartitionActive
        {
            get
            {
                return Get<byte>("PartitionActive");
            }
            set
            {
                Set("PartitionActive", value);
            }
        }

        public uint PartitionID
        {
            get
            {
                return Get<uint>("PartitionID");
            }
            set
            {
                Set("PartitionID", value);
            }
        }

        public string PartitionName
        {
            get
            {
                return Get<string>("PartitionName");
            }
            set
            {
                Set("PartitionName", value);
            }
        }

        public uint PresetID
        {
            get
            {
                return Get<uint>("PresetID");
            }
            set
            {
                Set("PresetID", value);
            }
        }

        public string PresetName
        {
            get
            {
                return Get<string>("PresetName");
            }
            set
            {
                Set("PresetName", value);
            }
        }

        public uint RoomID
        {
            get
            {
                return Get<uint>("RoomID");
            }
            set
            {
                Set("RoomID", value);
            }
        }

        public string RoomName
        {
            get
            {
                return Get<string>("RoomName");
            }
            set
            {
                Set("RoomName", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command PassFilterCmd of protocol version 8; it travels as a packet of payload type PassFilterCmd.
    /// </summary>
    public class CPassFilterCmd : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.PassFilterCmd;
            }
        }

        public CPassFilterCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<decimal>("Frequency", 0m);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<uint>("Type", 0);
        }

        public CPassFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public decimal Frequency
        {
            get
            {
                return Get<decimal>("Frequency");
            }
            set
            {
                Set("Frequency", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public uint Type
        {
            get
            {
                return Get<uint>("Type");
            }
            set
            {
                Set("Type", value);
            }
        }
    }

    /// <summary>
    /// Command PeqFilterCmd of protocol version 8; it travels as a packet of payload type PeqFilterCmd.
    /// </summary>
    public class CPeqFilterCmd : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.PeqFilterCmd;
            }
        }

        public CPeqFilterCmd()
        {
            Property<uint>("ID", 0);
            Property<decimal>("Bandwidth", 0m);
            Property<byte>("Enable", 0);
            Property<decimal>("FilterGain", 0m);
            Property<decimal>("Frequency", 0m);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CPeqFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public decimal Bandwidth
        {
            get
            {
                return Get<decimal>("Bandwidth");
            }
            set
            {
                Set("Bandwidth", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public decimal FilterGain
        {
            get
            {
                return Get<decimal>("FilterGain");
            }
            set
            {
                Set("FilterGain", value);
            }
        }

        public decimal Frequency
        {
            get
            {
                return Get<decimal>("Frequency");
            }
            set
            {
                Set("Frequency", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command RFScanCmd of protocol version 8; it travels as a packet of payload type RFScanCmd.
    /// </summary>
    public class CRFScanCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.RFScanCmd;
            }
        }

        public CRFScanCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<string>("Message", "");
            Property<byte[]>("SignalStrength", new byte[0]);
            Property<bool>("SuccessStatus", true);
        }

        public CRFScanCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public byte[] SignalStrength
        {
            get
            {
                return Get<byte[]>("SignalStrength");
            }
            set
            {
                Set("SignalStrength", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command Ramp of protocol version 8; it travels as a packet of payload type Ramp.
    /// </summary>
    public class CRamp : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.Ramp;
            }
        }

        public CRamp()
        {
            Property<uint>("ID", 0);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<decimal>("RampRate", 0m);
            Property<bool>("SuccessStatus", true);
            Property<decimal>("TargetGain", 0m);
        }

        public CRamp(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public decimal RampRate
        {
            get
            {
                return Get<decimal>("RampRate");
            }
            set
            {
                Set("RampRate", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public decimal TargetGain
        {
            get
            {
                return Get<decimal>("TargetGain");
            }
            set
            {
                Set("TargetGain", value);
            }
        }
    }

    /// <summary>
    /// Command RunCommand of protocol version 8; it travels as a packet of payload type RunCommand.
    /// </summary>
    public class CRunCommand : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.RunCommand;
            }
        }

        public CRunCommand()
        {
            Property<uint>("ID", 0);
            Property<string>("CommandName", "");
            Property<byte>("CommandType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CRunCommand(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string CommandName
        {
            get
            {
                return Get<string>("CommandName");
            }
            set
            {
                Set("CommandName", value);
            }
        }

        public byte CommandType
        {
            get
            {
                return Get<byte>("CommandType");
            }
            set
            {
                Set("CommandType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command SetRelativeValue of protocol version 8; it travels as a packet of payload type SetRelativeValue.
    /// </summary>
    public class CSetRelativeValue : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SetRelativeValue;
            }
        }

        public CSetRelativeValue()
        {
            Property<uint>("ID", 0);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<uint>("PropertyID", 0);
            Property<ushort>("PropertyIndex", 0);
            Property<byte>("PropertyTypeID", 0);
            Property<bool>("SuccessStatus", true);
            Property<byte[]>("ValueArray", new byte[0]);
            Property<uint>("ValueArrayLength", 0);
        }

        public CSetRelativeValue(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public uint PropertyID
        {
            get
            {
                return Get<uint>("PropertyID");
            }
            set
            {
                Set("PropertyID", value);
            }
        }

        public ushort PropertyIndex
        {
            get
            {
                return Get<ushort>("PropertyIndex");
            }
            set
            {
                Set("PropertyIndex", value);
            }
        }

        public byte PropertyTypeID
        {
            get
            {
                return Get<byte>("PropertyTypeID");
            }
            set
            {
                Set("PropertyTypeID", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public byte[] ValueArray
        {
            get
            {
                return Get<byte[]>("ValueArray");
            }
            set
            {
                Set("ValueArray", value);
            }
        }

        public uint ValueArrayLength
        {
            get
            {
                return Get<uint>("ValueArrayLength");
            }
            set
            {
                Set("ValueArrayLength", value);
            }
        }
    }

    /// <summary>
    /// Command SetSystemFileCmd of protocol version 8; it travels as a packet of payload type SetSystemFileCmd.
    /// </summary>
    public class CSetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SetSystemFileCmd;
            }
        }

        public CSetSystemFileCmd()
        {
            Property<uint>("ID", 0);
            Property<string>("BinaryFilename", "");
            Property<string>("Message", "");
            Property<byte[]>("SDFValueArray", new byte[0]);
            Property<uint>("SDFValueArrayLength", 0);
            Property<bool>("SuccessStatus", true);
        }

        public CSetSystemFileCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string BinaryFilename
        {
            get
            {
                return Get<string>("BinaryFilename");
            }
            set
            {
                Set("BinaryFilename", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public byte[] SDFValueArray
        {
            get
            {
                return Get<byte[]>("SDFValueArray");
            }
            set
            {
                Set("SDFValueArray", value);
            }
        }

        public uint SDFValueArrayLength
        {
            get
            {
                return Get<uint>("SDFValueArrayLength");
            }
            set
            {
                Set("SDFValueArrayLength", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command SetValue of protocol version 8; it travels as a packet of payload type SetValue.
    /// </summary>
    public class CSetValue : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SetValue;
            }
        }

        public CSetValue()
        {
            Property<uint>("ID", 0);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<uint>("PropertyID", 0);
            Property<ushort>("PropertyIndex", 0);
            Property<byte>("PropertyTypeID", 0);
            Property<string>("SerialNumber", "");
            Property<bool>("SuccessStatus", true);
            Property<byte[]>("ValueArray", new byte[0]);
            Property<uint>("ValueArrayLength", 0);
        }

        public CSetValue(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public uint PropertyID
        {
            get
            {
                return Get<uint>("PropertyID");
            }
            set
            {
                Set("PropertyID", value);
            }
        }

        public ushort PropertyIndex
        {
            get
            {
                return Get<ushort>("PropertyIndex");
            }
            set
            {
                Set("PropertyIndex", value);
            }
        }

        public byte PropertyTypeID
        {
            get
            {
                return Get<byte>("PropertyTypeID");
            }
            set
            {
                Set("PropertyTypeID", value);
            }
        }

        public string SerialNumber
        {
            get
            {
                return Get<string>("SerialNumber");
            }
            set
            {
                Set("SerialNumber", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public byte[] ValueArray
        {
            get
            {
                return Get<byte[]>("ValueArray");
            }
            set
            {
                Set("ValueArray", value);
            }
        }

        public uint ValueArrayLength
        {
            get
            {
                return Get<uint>("ValueArrayLength");
            }
            set
            {
                Set("ValueArrayLength", value);
            }
        }
    }

    /// <summary>
    /// Command ShelvingFilterCmd of protocol version 8; it travels as a packet of payload type ShelvingFilterCmd.
    /// </summary>
    public class CShelvingFilterCmd : CRoomRObj, ISingleOperandGroupCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.ShelvingFilterCmd;
            }
        }

        public CShelvingFilterCmd()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<decimal>("FilterGain", 0m);
            Property<decimal>("Frequency", 0m);
            Property<uint>("GroupID", 0);
            Property<string>("GroupName", "");
            Property<uint>("GroupType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<uint>("Type", 0);
        }

        public CShelvingFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public byte Enable
        {
            get
            {
                return Get<byte>("Enable");
            }
            set
            {
                Set("Enable", value);
            }
        }

        public decimal FilterGain
        {
            get
            {
                return Get<decimal>("FilterGain");
            }
            set
            {
                Set("FilterGain", value);
            }
        }

        public decimal Frequency
        {
            get
            {
                return Get<decimal>("Frequency");
            }
            set
            {
                Set("Frequency", value);
            }
        }

        public uint GroupID
        {
            get
            {
                return Get<uint>("GroupID");
            }
            set
            {
                Set("GroupID", value);
            }
        }

        public string GroupName
        {
            get
            {
                return Get<string>("GroupName");
            }
            set
            {
                Set("GroupName", value);
            }
        }

        public uint GroupType
        {
            get
            {
                return Get<uint>("GroupType");
            }
            set
            {
                Set("GroupType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public uint Type
        {
            get
            {
                return Get<uint>("Type");
            }
            set
            {
                Set("Type", value);
            }
        }
    }

    /// <summary>
    /// Command SignalGeneratorCmd of protocol version 8; it travels as a packet of payload type SignalGeneratorCmd.
    /// </summary>
    public class CSignalGeneratorCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SignalGeneratorCmd;
            }
        }

        public CSignalGeneratorCmd()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<uint>("PropertyID", 0);
            Property<bool>("Query", false);
            Property<bool>("SuccessStatus", true);
            Child<CSignalGenerator>("SignalGenerator");
        }

        public CSignalGeneratorCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public uint PropertyID
        {
            get
            {
                return Get<uint>("PropertyID");
            }
            set
            {
                Set("PropertyID", value);
            }
        }

        public bool Query
        {
            get
            {
                return Get<bool>("Query");
            }
            set
            {
                Set("Query", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CSignalGenerator SignalGenerator
        {
            get
            {
                return GetChild<CSignalGenerator>("SignalGenerator");
            }
            set
            {
                SetChild("SignalGenerator", value);
            }
        }
    }

    /// <summary>
    /// Command StackChanged of protocol version 8; it travels as a packet of payload type StackChanged.
    /// </summary>
    public class CStackChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.StackChanged;
            }
        }

        public CStackChanged()
        {
            Property<uint>("ID", 0);
            Property<ushort>("DeviceType", 0);
            Property<string>("Message", "");
            Property<byte>("StackChangedEvent", 0);
            Property<bool>("SuccessStatus", true);
        }

        public CStackChanged(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public ushort DeviceType
        {
            get
            {
                return Get<ushort>("DeviceType");
            }
            set
            {
                Set("DeviceType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public byte StackChangedEvent
        {
            get
            {
                return Get<byte>("StackChangedEvent");
            }
            set
            {
                Set("StackChangedEvent", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command StackDateTimeCmd of protocol version 8; it travels as a packet of payload type StackDateTimeCmd.
    /// </summary>
    public class CStackDateTimeCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.StackDateTimeCmd;
            }
        }

        public CStackDateTimeCmd()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<string>("Time", "");
            Property<bool>("ToDevice", false);
        }

        public CStackDateTimeCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public string Time
        {
            get
            {
                return Get<string>("Time");
            }
            set
            {
                Set("Time", value);
            }
        }

        public bool ToDevice
        {
            get
            {
                return Get<bool>("ToDevice");
            }
            set
            {
                Set("ToDevice", value);
            }
        }
    }

    /// <summary>
    /// Command SystemChecks of protocol version 8; it travels as a packet of payload type SystemChecks.
    /// </summary>
    public class CSystemChecks : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SystemChecks;
            }
        }

        public CSystemChecks()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<string>("Result", "");
            Property<bool>("SuccessStatus", true);
            Child<COutput>("Output");
            Child<COutputGR>("OutputGR");
            Child<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CMicrophone>("Microphone");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<CTelcoReceive>("TelcoReceive");
        }

        public CSystemChecks(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public string Result
        {
            get
            {
                return Get<string>("Result");
            }
            set
            {
                Set("Result", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public COutput Output
        {
            get
            {
                return GetChild<COutput>("Output");
            }
            set
            {
                SetChild("Output", value);
            }
        }

        public COutputGR OutputGR
        {
            get
            {
                return GetChild<COutputGR>("OutputGR");
            }
            set
            {
                SetChild("OutputGR", value);
            }
        }

        public CSpeakerOutput SpeakerOutput
        {
            get
            {
                return GetChild<CSpeakerOutput>("SpeakerOutput");
            }
            set
            {
                SetChild("SpeakerOutput", value);
            }
        }

        public CBasicMicrophone[] BasicMicrophone
        {
            get
            {
                return GetArray<CBasicMicrophone>("BasicMicrophone");
            }
            set
            {
                SetArray("BasicMicrophone", value);
            }
        }

        public CMicrophone[] Microphone
        {
            get
            {
                return GetArray<CMicrophone>("Microphone");
            }
            set
            {
                SetArray("Microphone", value);
            }
        }

        public CStandardMicrophone[] StandardMicrophone
        {
            get
            {
                return GetArray<CStandardMicrophone>("StandardMicrophone");
            }
            set
            {
                SetArray("StandardMicrophone", value);
            }
        }

        public CTelcoReceive[] TelcoReceive
        {
            get
            {
                return GetArray<CTelcoReceive>("TelcoReceive");
            }
            set
            {
                SetArray("TelcoReceive", value);
            }
        }
    }

    /// <summary>
    /// Command SystemDefault of protocol version 8; it travels as a packet of payload type SystemDefault.
    /// </summary>
    public class CSystemDefault : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SystemDefault;
            }
        }

        public CSystemDefault()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CSystemDefault(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command SystemReset of protocol version 8; it travels as a packet of payload type SystemReset.
    /// </summary>
    public class CSystemReset : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SystemReset;
            }
        }

        public CSystemReset()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CSystemReset(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command SystemShutdown of protocol version 8; it travels as a packet of payload type SystemShutdown.
    /// </summary>
    public class CSystemShutdown : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.SystemShutdown;
            }
        }

        public CSystemShutdown()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
        }

        public CSystemShutdown(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }
    }

    /// <summary>
    /// Command TransferFile of protocol version 8; it travels as a packet of payload type TransferFile.
    /// </summary>
    public class CTransferFile : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.TransferFile;
            }
        }

        public CTransferFile()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("FileType", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<bool>("ToDevice", false);
        }

        public CTransferFile(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Name
        {
            get
            {
                return Get<string>("Name");
            }
            set
            {
                Set("Name", value);
            }
        }

        public byte FileType
        {
            get
            {
                return Get<byte>("FileType");
            }
            set
            {
                Set("FileType", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public bool ToDevice
        {
            get
            {
                return Get<bool>("ToDevice");
            }
            set
            {
                Set("ToDevice", value);
            }
        }
    }

    /// <summary>
    /// Command VTableCmd of protocol version 8; it travels as a packet of payload type VTableCmd.
    /// </summary>
    public class CVTableCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.VTableCmd;
            }
        }

        public CVTableCmd()
        {
            Property<uint>("ID", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Child<CVTable>("VTable");
        }

        public CVTableCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public CVTable VTable
        {
            get
            {
                return GetChild<CVTable>("VTable");
            }
            set
            {
                SetChild("VTable", value);
            }
        }
    }

    /// <summary>
    /// Command VersionCmd of protocol version 8; it travels as a packet of payload type VersionCmd.
    /// </summary>
    public class CVersionCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EPayloadType.VersionCmd;
            }
        }

        public CVersionCmd()
        {
            Property<uint>("ID", 0);
            Property<uint>("DeviceID", 0);
            Property<ushort>("DeviceType", 0);
            Property<byte>("DeviceTypeNumber", 0);
            Property<string>("Message", "");
            Property<bool>("SuccessStatus", true);
            Property<string>("VersionString", "");
        }

        public CVersionCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public uint ID
        {
            get
            {
                return Get<uint>("ID");
            }
            set
            {
                Set("ID", value);
            }
        }

        public uint DeviceID
        {
            get
            {
                return Get<uint>("DeviceID");
            }
            set
            {
                Set("DeviceID", value);
            }
        }

        public ushort DeviceType
        {
            get
            {
                return Get<ushort>("DeviceType");
            }
            set
            {
                Set("DeviceType", value);
            }
        }

        public byte DeviceTypeNumber
        {
            get
            {
                return Get<byte>("DeviceTypeNumber");
            }
            set
            {
                Set("DeviceTypeNumber", value);
            }
        }

        public string Message
        {
            get
            {
                return Get<string>("Message");
            }
            set
            {
                Set("Message", value);
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return Get<bool>("SuccessStatus");
            }
            set
            {
                Set("SuccessStatus", value);
            }
        }

        public string VersionString
        {
            get
            {
                return Get<string>("VersionString");
            }
            set
            {
                Set("VersionString", value);
            }
        }
    }
}
