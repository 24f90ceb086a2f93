using System;

namespace RmrProtocol_V4
{
    /// <summary>
    /// Command AudioPresenceCmd of protocol version 4.
    /// </summary>
    public class CAudioPresenceCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.AudioPresence; } }

        public CAudioPresenceCmd()
        {
            Property<bool>("SuccessStatus", false);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            ChildArray<CAudioPresence>("AudioPresence");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public CAudioPresence[] AudioPresence { get { return Get<CAudioPresence[]>("AudioPresence"); } set { Set("AudioPresence", value); } }
    }

    /// <summary>
    /// Command ClearFilter of protocol version 4.
    /// </summary>
    public class CClearFilter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ClearFilter; } }

        public CClearFilter()
        {
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt16>("GroupType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt16 GroupType { get { return Get<UInt16>("GroupType"); } set { Set("GroupType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command ClearMatrix of protocol version 4.
    /// </summary>
    public class CClearMatrix : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ClearMatrix; } }

        public CClearMatrix()
        {
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command Connect of protocol version 4.
    /// </summary>
    public class CConnect : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Connect; } }

        public CConnect()
        {
            Property<bool>("SuccessStatus", false);
            Property<String>("Message", "");
            Child<CConnection>("Connection");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public CConnection Connection { get { return Get<CConnection>("Connection"); } set { Set("Connection", value); } }
    }

    /// <summary>
    /// Command CrossoverFilterCmd of protocol version 4.
    /// </summary>
    public class CCrossoverFilterCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CrossoverFilterCmd; } }

        public CCrossoverFilterCmd()
        {
            Property<decimal>("Frequency", 0m);
            Property<UInt16>("Type", 0);
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt16>("GroupType", 0);
            Property<decimal>("Slope", 0m);
            Property<UInt16>("FilterSubType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public UInt16 Type { get { return Get<UInt16>("Type"); } set { Set("Type", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt16 GroupType { get { return Get<UInt16>("GroupType"); } set { Set("GroupType", value); } }
        public decimal Slope { get { return Get<decimal>("Slope"); } set { Set("Slope", value); } }
        public UInt16 FilterSubType { get { return Get<UInt16>("FilterSubType"); } set { Set("FilterSubType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command DanteGlobalPortCmd of protocol version 4.
    /// </summary>
    public class CDanteGlobalPortCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DanteGlobalPortCmd; } }

        public CDanteGlobalPortCmd()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
    }

    /// <summary>
    /// Command DeleteFiles of protocol version 4.
    /// </summary>
    public class CDeleteFiles : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DeleteFiles; } }

        public CDeleteFiles()
        {
            Property<UInt32>("ID", (UInt32)0);
            Property<Byte>("CommandType", (Byte)0);
            Property<String>("FileName", "");
            Property<String>("Message", "");
            Property<Boolean>("SuccessStatus", false);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte CommandType { get { return Get<Byte>("CommandType"); } set { Set("CommandType", value); } }
        public String FileName { get { return Get<String>("FileName"); } set { Set("FileName", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public Boolean SuccessStatus { get { return Get<Boolean>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
    }

    /// <summary>
    /// Command Disconnect of protocol version 4.
    /// </summary>
    public class CDisconnect : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Disconnect; } }

        public CDisconnect()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
    }

    /// <summary>
    /// Command Discovery of protocol version 4.
    /// </summary>
    public class CDiscovery : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Discovery; } }

        public CDiscovery()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<String>("StatusMessage", "");
            Property<String>("VirtualDID", "");
            Property<UInt16>("DeviceType", 0);
            Property<Byte>("DiscoveryLevel", 0);
            Property<Byte>("Enable", 0);
            Child<CVTable>("VTable");
            Child<CRoomStateTable>("RoomStateTable");
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String StatusMessage { get { return Get<String>("StatusMessage"); } set { Set("StatusMessage", value); } }
        public String VirtualDID { get { return Get<String>("VirtualDID"); } set { Set("VirtualDID", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public Byte DiscoveryLevel { get { return Get<Byte>("DiscoveryLevel"); } set { Set("DiscoveryLevel", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public CVTable VTable { get { return Get<CVTable>("VTable"); } set { Set("VTable", value); } }
        public CRoomStateTable RoomStateTable { get { return Get<CRoomStateTable>("RoomStateTable"); } set { Set("RoomStateTable", value); } }
    }

    /// <summary>
    /// Command DividerStateChange of protocol version 4.
    /// </summary>
    public class CDividerStateChange : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DividerStateChange; } }

        public CDividerStateChange()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<byte>("DividerGpioOverride", 0);
            Property<Byte>("DividerState", 0);
            Property<UInt32>("RoomID", 0);
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public byte DividerGpioOverride { get { return Get<byte>("DividerGpioOverride"); } set { Set("DividerGpioOverride", value); } }
        public Byte DividerState { get { return Get<Byte>("DividerState"); } set { Set("DividerState", value); } }
        public UInt32 RoomID { get { return Get<UInt32>("RoomID"); } set { Set("RoomID", value); } }
    }

    /// <summary>
    /// Command FileContainer of protocol version 4.
    /// </summary>
    public class CFileContainer : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FileContainer; } }

        public CFileContainer()
        {
            Property<UInt32>("ApplicationID", 0);
            Child<CVersion>("Version");
            Child<CKernel>("Kernel");
        }

        public UInt32 ApplicationID { get { return Get<UInt32>("ApplicationID"); } set { Set("ApplicationID", value); } }
        public CVersion Version { get { return Get<CVersion>("Version"); } set { Set("Version", value); } }
        public CKernel Kernel { get { return Get<CKernel>("Kernel"); } set { Set("Kernel", value); } }
    }

    /// <summary>
    /// Command FirmwareUpdate of protocol version 4.
    /// </summary>
    public class CFirmwareUpdate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FirmwareUpload; } }

        public CFirmwareUpdate()
        {
            Property<String>("Name", "");
            Property<bool>("SuccessStatus", false);
            Property<String>("Message", "");
            Property<Byte[]>("Firmware", new Byte[0]);
            Property<UInt32>("FirmwareLength", 0);
            Property<UInt16>("FirmwareType", 0);
            Child<CTimedEvent>("TimedEvent");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public Byte[] Firmware { get { return Get<Byte[]>("Firmware"); } set { Set("Firmware", value); } }
        public UInt32 FirmwareLength { get { return Get<UInt32>("FirmwareLength"); } set { Set("FirmwareLength", value); } }
        public UInt16 FirmwareType { get { return Get<UInt16>("FirmwareType"); } set { Set("FirmwareType", value); } }
        public CTimedEvent TimedEvent { get { return Get<CTimedEvent>("TimedEvent"); } set { Set("TimedEvent", value); } }
    }

    /// <summary>
    /// Command FirmwareUpgradeStatus of protocol version 4.
    /// </summary>
    public class CFirmwareUpgradeStatus : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FirmwareStatus; } }

        public CFirmwareUpgradeStatus()
        {
            Property<bool>("SuccessStatus", false);
            Property<String>("Message", "");
            Property<Byte>("PercentComplete", 0);
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public Byte PercentComplete { get { return Get<Byte>("PercentComplete"); } set { Set("PercentComplete", value); } }
    }

    /// <summary>
    /// Command GatePresenceCmd of protocol version 4.
    /// </summary>
    public class CGatePresenceCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GatePresence; } }

        public CGatePresenceCmd()
        {
            Property<bool>("SuccessStatus", false);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            ChildArray<CGatePresence>("GatePresence");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public CGatePresence[] GatePresence { get { return Get<CGatePresence[]>("GatePresence"); } set { Set("GatePresence", value); } }
    }

    /// <summary>
    /// Command GetLiveValues of protocol version 4.
    /// </summary>
    public class CGetLiveValues : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetLiveValues; } }

        public CGetLiveValues()
        {
            Property<String>("Name", "");
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
    }

    /// <summary>
    /// Command GetLog of protocol version 4.
    /// </summary>
    public class CGetLog : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetLog; } }

        public CGetLog()
        {
            Property<String>("Name", "");
            Property<bool>("SuccessStatus", false);
            Property<Byte[]>("SystemLog", new Byte[0]);
            Property<UInt32>("SystemLogLength", 0);
            Property<String>("Message", "");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public Byte[] SystemLog { get { return Get<Byte[]>("SystemLog"); } set { Set("SystemLog", value); } }
        public UInt32 SystemLogLength { get { return Get<UInt32>("SystemLogLength"); } set { Set("SystemLogLength", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
    }

    /// <summary>
    /// Command GetSystemFileCmd of protocol version 4.
    /// </summary>
    public class CGetSystemFileCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetSystemFile; } }

        public CGetSystemFileCmd()
        {
            Property<bool>("SuccessStatus", false);
            Property<String>("BinaryFilename", "");
            Property<String>("Message", "");
            Property<UInt32>("SystemFileLength", 0);
            Property<Byte[]>("SystemFile", new Byte[0]);
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String BinaryFilename { get { return Get<String>("BinaryFilename"); } set { Set("BinaryFilename", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public UInt32 SystemFileLength { get { return Get<UInt32>("SystemFileLength"); } set { Set("SystemFileLength", value); } }
        public Byte[] SystemFile { get { return Get<Byte[]>("SystemFile"); } set { Set("SystemFile", value); } }
    }

    /// <summary>
    /// Command GetValue of protocol version 4.
    /// </summary>
    public class CGetValue : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetValue; } }

        public CGetValue()
        {
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<UInt32>("PropertyID", 0);
            Property<Byte>("PropertyTypeID", 0);
            Property<String>("Message", "");
            Property<UInt16>("PropertyIndex", 0);
            Property<UInt32>("ValueArrayLength", 0);
            Property<Byte[]>("ValueArray", new Byte[0]);
            Property<UInt32>("GroupID", 0);
            Property<UInt32>("GroupType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 PropertyID { get { return Get<UInt32>("PropertyID"); } set { Set("PropertyID", value); } }
        public Byte PropertyTypeID { get { return Get<Byte>("PropertyTypeID"); } set { Set("PropertyTypeID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public UInt16 PropertyIndex { get { return Get<UInt16>("PropertyIndex"); } set { Set("PropertyIndex", value); } }
        public UInt32 ValueArrayLength { get { return Get<UInt32>("ValueArrayLength"); } set { Set("ValueArrayLength", value); } }
        public Byte[] ValueArray { get { return Get<Byte[]>("ValueArray"); } set { Set("ValueArray", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt32 GroupType { get { return Get<UInt32>("GroupType"); } set { Set("GroupType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command GpioOutputPinUpdate of protocol version 4.
    /// </summary>
    public class CGpioOutputPinUpdate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GpioOutputPinUpdate; } }

        public CGpioOutputPinUpdate()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<Byte>("OutputConnector", 0);
            Property<Byte>("OutputPinNumber", 0);
            Property<Byte>("OutputPinState", 0);
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public Byte OutputConnector { get { return Get<Byte>("OutputConnector"); } set { Set("OutputConnector", value); } }
        public Byte OutputPinNumber { get { return Get<Byte>("OutputPinNumber"); } set { Set("OutputPinNumber", value); } }
        public Byte OutputPinState { get { return Get<Byte>("OutputPinState"); } set { Set("OutputPinState", value); } }
    }

    /// <summary>
    /// Command HeartBeat of protocol version 4.
    /// </summary>
    public class CHeartBeat : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HeartBeat; } }

        public CHeartBeat()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
    }

    /// <summary>
    /// Command HornFilterCmd of protocol version 4.
    /// </summary>
    public class CHornFilterCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HornFilterCmd; } }

        public CHornFilterCmd()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<decimal>("Frequency", 0m);
            Property<Byte>("Enable", 0);
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt16>("GroupType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt16 GroupType { get { return Get<UInt16>("GroupType"); } set { Set("GroupType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command Identify of protocol version 4.
    /// </summary>
    public class CIdentify : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Identify; } }

        public CIdentify()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<Byte>("Enable", 0);
            Property<String>("DeviceName", "");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String DeviceName { get { return Get<String>("DeviceName"); } set { Set("DeviceName", value); } }
    }

    /// <summary>
    /// Command MacroDelay of protocol version 4.
    /// </summary>
    public class CMacroDelay : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MacroDelay; } }

        public CMacroDelay()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<decimal>("DelayTime", 0m);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public decimal DelayTime { get { return Get<decimal>("DelayTime"); } set { Set("DelayTime", value); } }
    }

    /// <summary>
    /// Command MatrixCmd of protocol version 4.
    /// </summary>
    public class CMatrixCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MatrixCmd; } }

        public CMatrixCmd()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<String>("InputGroupName", "");
            Property<String>("OutputGroupName", "");
            Property<bool>("Query", false);
            Property<bool>("UseAttenuation", false);
            Property<UInt32>("InputGroupID", 0);
            Property<UInt32>("InputGroupType", 0);
            Property<UInt32>("OutputGroupID", 0);
            Property<UInt32>("OutputGroupType", 0);
            Property<Byte>("MatrixCmdType", 0);
            Child<CCrosspoint>("Crosspoint");
            Child<CRoomLocationID>("RoomLocationID");
            Child<COutputRefCpt>("OutputRefCpt");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String InputGroupName { get { return Get<String>("InputGroupName"); } set { Set("InputGroupName", value); } }
        public String OutputGroupName { get { return Get<String>("OutputGroupName"); } set { Set("OutputGroupName", value); } }
        public bool Query { get { return Get<bool>("Query"); } set { Set("Query", value); } }
        public bool UseAttenuation { get { return Get<bool>("UseAttenuation"); } set { Set("UseAttenuation", value); } }
        public UInt32 InputGroupID { get { return Get<UInt32>("InputGroupID"); } set { Set("InputGroupID", value); } }
        public UInt32 InputGroupType { get { return Get<UInt32>("InputGroupType"); } set { Set("InputGroupType", value); } }
        public UInt32 OutputGroupID { get { return Get<UInt32>("OutputGroupID"); } set { Set("OutputGroupID", value); } }
        public UInt32 OutputGroupType { get { return Get<UInt32>("OutputGroupType"); } set { Set("OutputGroupType", value); } }
        public Byte MatrixCmdType { get { return Get<Byte>("MatrixCmdType"); } set { Set("MatrixCmdType", value); } }
        public CCrosspoint Crosspoint { get { return Get<CCrosspoint>("Crosspoint"); } set { Set("Crosspoint", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public COutputRefCpt OutputRefCpt { get { return Get<COutputRefCpt>("OutputRefCpt"); } set { Set("OutputRefCpt", value); } }
    }

    /// <summary>
    /// Command MeterCmd of protocol version 4.
    /// </summary>
    public class CMeterCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Meter; } }

        public CMeterCmd()
        {
            Property<bool>("SuccessStatus", false);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            Property<UInt16>("Count", 0);
            Property<Byte>("ReportNumber", 0);
            ChildArray<CMeter>("Meter");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public UInt16 Count { get { return Get<UInt16>("Count"); } set { Set("Count", value); } }
        public Byte ReportNumber { get { return Get<Byte>("ReportNumber"); } set { Set("ReportNumber", value); } }
        public CMeter[] Meter { get { return Get<CMeter[]>("Meter"); } set { Set("Meter", value); } }
    }

    /// <summary>
    /// Command NotchFilterCmd of protocol version 4.
    /// </summary>
    public class CNotchFilterCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.NotchFilterCmd; } }

        public CNotchFilterCmd()
        {
            Property<decimal>("Frequency", 0m);
            Property<decimal>("Bandwidth", 0m);
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt16>("GroupType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public decimal Bandwidth { get { return Get<decimal>("Bandwidth"); } set { Set("Bandwidth", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt16 GroupType { get { return Get<UInt16>("GroupType"); } set { Set("GroupType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command PartitionPresetChange of protocol version 4.
    /// </summary>
    public class CPartitionPresetChange : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PartitionPresetChange; } }

        public CPartitionPresetChange()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("PresetID", 0);
            Property<String>("PresetName", "");
            Property<Byte>("PartitionActive", 0);
            Property<UInt32>("PartitionID", 0);
            Property<String>("PartitionName", "");
            Property<UInt32>("RoomID", 0);
            Property<String>("RoomName", "");
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 PresetID { get { return Get<UInt32>("PresetID"); } set { Set("PresetID", value); } }
        public String PresetName { get { return Get<String>("PresetName"); } set { Set("PresetName", value); } }
        public Byte PartitionActive { get { return Get<Byte>("PartitionActive"); } set { Set("PartitionActive", value); } }
        public UInt32 PartitionID { get { return Get<UInt32>("PartitionID"); } set { Set("PartitionID", value); } }
        public String PartitionName { get { return Get<String>("PartitionName"); } set { Set("PartitionName", value); } }
        public UInt32 RoomID { get { return Get<UInt32>("RoomID"); } set { Set("RoomID", value); } }
        public String RoomName { get { return Get<String>("RoomName"); } set { Set("RoomName", value); } }
    }

    /// <summary>
    /// Command PassFilterCmd of protocol version 4.
    /// </summary>
    public class CPassFilterCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PassFilterCmd; } }

        public CPassFilterCmd()
        {
            Property<decimal>("Frequency", 0m);
            Property<UInt16>("Type", 0);
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt16>("GroupType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public UInt16 Type { get { return Get<UInt16>("Type"); } set { Set("Type", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt16 GroupType { get { return Get<UInt16>("GroupType"); } set { Set("GroupType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command PeqFilterCmd of protocol version 4.
    /// </summary>
    public class CPeqFilterCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PeqFilterCmd; } }

        public CPeqFilterCmd()
        {
            Property<decimal>("Frequency", 0m);
            Property<decimal>("FilterGain", 0m);
            Property<decimal>("Bandwidth", 0m);
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt16>("GroupType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public decimal FilterGain { get { return Get<decimal>("FilterGain"); } set { Set("FilterGain", value); } }
        public decimal Bandwidth { get { return Get<decimal>("Bandwidth"); } set { Set("Bandwidth", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt16 GroupType { get { return Get<UInt16>("GroupType"); } set { Set("GroupType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command RunCommand of protocol version 4.
    /// </summary>
    public class CRunCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.RunCommand; } }

        public CRunCommand()
        {
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<Byte>("CommandType", 0);
            Property<String>("Message", "");
            Property<String>("CommandName", "");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte CommandType { get { return Get<Byte>("CommandType"); } set { Set("CommandType", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String CommandName { get { return Get<String>("CommandName"); } set { Set("CommandName", value); } }
    }

    /// <summary>
    /// Command SetSystemFileCmd of protocol version 4.
    /// </summary>
    public class CSetSystemFileCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetSystemFile; } }

        public CSetSystemFileCmd()
        {
            Property<bool>("SuccessStatus", false);
            Property<String>("BinaryFilename", "");
            Property<String>("Message", "");
            Property<Byte[]>("SDFValueArray", new Byte[0]);
            Property<UInt32>("SDFValueArrayLength", 0);
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String BinaryFilename { get { return Get<String>("BinaryFilename"); } set { Set("BinaryFilename", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public Byte[] SDFValueArray { get { return Get<Byte[]>("SDFValueArray"); } set { Set("SDFValueArray", value); } }
        public UInt32 SDFValueArrayLength { get { return Get<UInt32>("SDFValueArrayLength"); } set { Set("SDFValueArrayLength", value); } }
    }

    /// <summary>
    /// Command SetValue of protocol version 4.
    /// </summary>
    public class CSetValue : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetValue; } }

        public CSetValue()
        {
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<UInt32>("PropertyID", 0);
            Property<Byte>("PropertyTypeID", 0);
            Property<String>("Message", "");
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt32>("GroupType", 0);
            Property<UInt16>("PropertyIndex", 0);
            Property<UInt32>("ValueArrayLength", 0);
            Property<Byte[]>("ValueArray", new Byte[0]);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 PropertyID { get { return Get<UInt32>("PropertyID"); } set { Set("PropertyID", value); } }
        public Byte PropertyTypeID { get { return Get<Byte>("PropertyTypeID"); } set { Set("PropertyTypeID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt32 GroupType { get { return Get<UInt32>("GroupType"); } set { Set("GroupType", value); } }
        public UInt16 PropertyIndex { get { return Get<UInt16>("PropertyIndex"); } set { Set("PropertyIndex", value); } }
        public UInt32 ValueArrayLength { get { return Get<UInt32>("ValueArrayLength"); } set { Set("ValueArrayLength", value); } }
        public Byte[] ValueArray { get { return Get<Byte[]>("ValueArray"); } set { Set("ValueArray", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command ShelvingFilterCmd of protocol version 4.
    /// </summary>
    public class CShelvingFilterCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ShelvingFilterCmd; } }

        public CShelvingFilterCmd()
        {
            Property<decimal>("Frequency", 0m);
            Property<decimal>("FilterGain", 0m);
            Property<UInt16>("Type", 0);
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Property<String>("Message", "");
            Property<String>("GroupName", "");
            Property<UInt32>("GroupID", 0);
            Property<UInt16>("GroupType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public decimal FilterGain { get { return Get<decimal>("FilterGain"); } set { Set("FilterGain", value); } }
        public UInt16 Type { get { return Get<UInt16>("Type"); } set { Set("Type", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String GroupName { get { return Get<String>("GroupName"); } set { Set("GroupName", value); } }
        public UInt32 GroupID { get { return Get<UInt32>("GroupID"); } set { Set("GroupID", value); } }
        public UInt16 GroupType { get { return Get<UInt16>("GroupType"); } set { Set("GroupType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// Command SignalGeneratorCmd of protocol version 4.
    /// </summary>
    public class CSignalGeneratorCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SignalGeneratorCmd; } }

        public CSignalGeneratorCmd()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("PropertyID", 0);
            Property<bool>("Query", false);
            Child<CSignalGenerator>("SignalGenerator");
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 PropertyID { get { return Get<UInt32>("PropertyID"); } set { Set("PropertyID", value); } }
        public bool Query { get { return Get<bool>("Query"); } set { Set("Query", value); } }
        public CSignalGenerator SignalGenerator { get { return Get<CSignalGenerator>("SignalGenerator"); } set { Set("SignalGenerator", value); } }
    }

    /// <summary>
    /// Command StackChanged of protocol version 4.
    /// </summary>
    public class CStackChanged : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackChanged; } }

        public CStackChanged()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<UInt16>("DeviceType", 0);
            Property<Byte>("StackChangedEvent", 0);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public Byte StackChangedEvent { get { return Get<Byte>("StackChangedEvent"); } set { Set("StackChangedEvent", value); } }
    }

    /// <summary>
    /// Command StackDateTimeCmd of protocol version 4.
    /// </summary>
    public class CStackDateTimeCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackDateTimeCmd; } }

        public CStackDateTimeCmd()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<String>("Time", "");
            Property<bool>("ToDevice", false);
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String Time { get { return Get<String>("Time"); } set { Set("Time", value); } }
        public bool ToDevice { get { return Get<bool>("ToDevice"); } set { Set("ToDevice", value); } }
    }

    /// <summary>
    /// Command SystemChecks of protocol version 4.
    /// </summary>
    public class CSystemChecks : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemChecks; } }

        public CSystemChecks()
        {
            Property<bool>("SuccessStatus", false);
            Property<String>("Message", "");
            Property<String>("Result", "");
            Child<COutput>("Output");
            Child<CSpeakerOutput>("SpeakerOutput");
            Child<COutputGR>("OutputGR");
            ChildArray<CMicrophone>("Microphone");
            ChildArray<CTelcoReceive>("TelcoReceive");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public String Result { get { return Get<String>("Result"); } set { Set("Result", value); } }
        public COutput Output { get { return Get<COutput>("Output"); } set { Set("Output", value); } }
        public CSpeakerOutput SpeakerOutput { get { return Get<CSpeakerOutput>("SpeakerOutput"); } set { Set("SpeakerOutput", value); } }
        public COutputGR OutputGR { get { return Get<COutputGR>("OutputGR"); } set { Set("OutputGR", value); } }
        public CMicrophone[] Microphone { get { return Get<CMicrophone[]>("Microphone"); } set { Set("Microphone", value); } }
        public CTelcoReceive[] TelcoReceive { get { return Get<CTelcoReceive[]>("TelcoReceive"); } set { Set("TelcoReceive", value); } }
        public CBasicMicrophone[] BasicMicrophone { get { return Get<CBasicMicrophone[]>("BasicMicrophone"); } set { Set("BasicMicrophone", value); } }
        public CStandardMicrophone[] StandardMicrophone { get { return Get<CStandardMicrophone[]>("StandardMicrophone"); } set { Set("StandardMicrophone", value); } }
    }

    /// <summary>
    /// Command SystemDefault of protocol version 4.
    /// </summary>
    public class CSystemDefault : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemDefault; } }

        public CSystemDefault()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
    }

    /// <summary>
    /// Command SystemReset of protocol version 4.
    /// </summary>
    public class CSystemReset : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemReset; } }

        public CSystemReset()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
    }

    /// <summary>
    /// Command SystemShutdown of protocol version 4.
    /// </summary>
    public class CSystemShutdown : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemShutdown; } }

        public CSystemShutdown()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
    }

    /// <summary>
    /// Command TransferFile of protocol version 4.
    /// </summary>
    public class CTransferFile : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.TransferFile; } }

        public CTransferFile()
        {
            Property<String>("Name", "");
            Property<bool>("SuccessStatus", false);
            Property<bool>("ToDevice", false);
            Property<Byte>("FileType", 0);
            Property<String>("Message", "");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public bool ToDevice { get { return Get<bool>("ToDevice"); } set { Set("ToDevice", value); } }
        public Byte FileType { get { return Get<Byte>("FileType"); } set { Set("FileType", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
    }

    /// <summary>
    /// Command VTableCmd of protocol version 4.
    /// </summary>
    public class CVTableCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.VTableCmd; } }

        public CVTableCmd()
        {
            Property<bool>("SuccessStatus", false);
            Property<String>("Message", "");
            Child<CVTable>("VTable");
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public CVTable VTable { get { return Get<CVTable>("VTable"); } set { Set("VTable", value); } }
    }

    /// <summary>
    /// Command VersionCmd of protocol version 4.
    /// </summary>
    public class CVersionCmd : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.VersionCmd; } }

        public CVersionCmd()
        {
            Property<String>("Message", "");
            Property<bool>("SuccessStatus", false);
            Property<UInt32>("DeviceID", 0);
            Property<UInt16>("DeviceType", 0);
            Property<Byte>("DeviceTypeNumber", 0);
            Property<String>("VersionString", "");
        }

        public String Message { get { return Get<String>("Message"); } set { Set("Message", value); } }
        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public Byte DeviceTypeNumber { get { return Get<Byte>("DeviceTypeNumber"); } set { Set("DeviceTypeNumber", value); } }
        public String VersionString { get { return Get<String>("VersionString"); } set { Set("VersionString", value); } }
    }
}
