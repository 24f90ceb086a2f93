using System;
using System.Linq;

namespace SellaLin
{
    // The commands of this version that the converter names but whose own files the version lacks.
    // Each goes out as one packet of its Constants.EPayloadType.

    /// <summary>
    /// Command AudioPresenceCmd of protocol version 5.
    /// </summary>
    public class CAudioPresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.AudioPresenceCmd; }
        }

        public CAudioPresenceCmd()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte>("Enable", 66132, 0);
            Property<String>("Message", 1, "");
            ChildArray<CAudioPresence>("AudioPresence");
        }

        public CAudioPresenceCmd(CAudioPresenceCmd other) : this()
        {
            SetValues(other);
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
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

        public CAudioPresence[] AudioPresence
        {
            get { return GetArray<CAudioPresence>("AudioPresence"); }
            set { SetArray("AudioPresence", value); }
        }
    }

    /// <summary>
    /// Command Connect of protocol version 5.
    /// </summary>
    public class CConnect : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.ConnectCmd; }
        }

        public CConnect()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("Message", 1, "");
            Child<CConnection>("Connection");
        }

        public CConnect(CConnect other) : this()
        {
            SetValues(other);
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

        public CConnection Connection
        {
            get { return GetChild<CConnection>("Connection"); }
            set { SetChild("Connection", value); }
        }
    }

    /// <summary>
    /// Command DanteGlobalPortCmd of protocol version 5.
    /// </summary>
    public class CDanteGlobalPortCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.DanteGlobPort; }
        }

        public CDanteGlobalPortCmd()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
        }

        public CDanteGlobalPortCmd(CDanteGlobalPortCmd other) : this()
        {
            SetValues(other);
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
    /// Command DeleteFiles of protocol version 5.
    /// </summary>
    public class CDeleteFiles : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.DeleteFilesCmd; }
        }

        public CDeleteFiles()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte>("CommandType", 0, 0);
            Property<String>("FileName", 0, "");
        }

        public CDeleteFiles(CDeleteFiles other) : this()
        {
            SetValues(other);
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

        public Byte CommandType
        {
            get { return Get<Byte>("CommandType"); }
            set { Set("CommandType", value); }
        }

        public String FileName
        {
            get { return Get<String>("FileName"); }
            set { Set("FileName", value); }
        }
    }

    /// <summary>
    /// Command Disconnect of protocol version 5.
    /// </summary>
    public class CDisconnect : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.DisconnectCmd; }
        }

        public CDisconnect()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
        }

        public CDisconnect(CDisconnect other) : this()
        {
            SetValues(other);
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
    /// Command Discovery of protocol version 5.
    /// </summary>
    public class CDiscovery : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.Discovery; }
        }

        public CDiscovery()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<UInt16>("DeviceType", 65717, 0);
            Property<Byte>("DiscoveryLevel", 0, 0);
            Property<Byte>("Enable", 66132, 0);
            Property<String>("StatusMessage", 0, "");
            Property<String>("VirtualDID", 65889, "");
            Child<CRoomStateTable>("RoomStateTable");
            Child<CVTable>("VTable");
        }

        public CDiscovery(CDiscovery other) : this()
        {
            SetValues(other);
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

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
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

        public String StatusMessage
        {
            get { return Get<String>("StatusMessage"); }
            set { Set("StatusMessage", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public CRoomStateTable RoomStateTable
        {
            get { return GetChild<CRoomStateTable>("RoomStateTable"); }
            set { SetChild("RoomStateTable", value); }
        }

        public CVTable VTable
        {
            get { return GetChild<CVTable>("VTable"); }
            set { SetChild("VTable", value); }
        }
    }

    /// <summary>
    /// Command DividerStateChange of protocol version 5.
    /// </summary>
    public class CDividerStateChange : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.DividerStateChange; }
        }

        public CDividerStateChange()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte>("DividerGpioOverride", 0, 0);
            Property<Byte>("DividerState", 0, 0);
            Property<UInt32>("RoomID", 0, 0);
        }

        public CDividerStateChange(CDividerStateChange other) : this()
        {
            SetValues(other);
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

        public UInt32 RoomID
        {
            get { return Get<UInt32>("RoomID"); }
            set { Set("RoomID", value); }
        }
    }

    /// <summary>
    /// Command FileContainer of protocol version 5.
    /// </summary>
    public class CFileContainer : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.FileContainer; }
        }

        public CFileContainer()
        {
            Property<UInt32>("ApplicationID", 0, 0);
            Child<CKernel>("Kernel");
            Child<CVersion>("Version");
        }

        public CFileContainer(CFileContainer other) : this()
        {
            SetValues(other);
        }

        public UInt32 ApplicationID
        {
            get { return Get<UInt32>("ApplicationID"); }
            set { Set("ApplicationID", value); }
        }

        public CKernel Kernel
        {
            get { return GetChild<CKernel>("Kernel"); }
            set { SetChild("Kernel", value); }
        }

        public CVersion Version
        {
            get { return GetChild<CVersion>("Version"); }
            set { SetChild("Version", value); }
        }
    }

    /// <summary>
    /// Command FirmwareUpdate of protocol version 5.
    /// </summary>
    public class CFirmwareUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.FirmwareUpdateCmd; }
        }

        public CFirmwareUpdate()
        {
            Property<String>("Name", 0, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("Message", 1, "");
            Property<Byte[]>("Firmware", 0, new Byte[0]);
            Property<UInt32>("FirmwareLength", 0, 0);
            Property<UInt16>("FirmwareType", 0, 0);
            Child<CTimedEvent>("TimedEvent");
        }

        public CFirmwareUpdate(CFirmwareUpdate other) : this()
        {
            SetValues(other);
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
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

        public CTimedEvent TimedEvent
        {
            get { return GetChild<CTimedEvent>("TimedEvent"); }
            set { SetChild("TimedEvent", value); }
        }
    }

    /// <summary>
    /// Command FirmwareUpgradeStatus of protocol version 5.
    /// </summary>
    public class CFirmwareUpgradeStatus : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.FirmwareUpgradeStatusCmd; }
        }

        public CFirmwareUpgradeStatus()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("Message", 1, "");
            Property<Byte>("PercentComplete", 0, 0);
        }

        public CFirmwareUpgradeStatus(CFirmwareUpgradeStatus other) : this()
        {
            SetValues(other);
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

        public Byte PercentComplete
        {
            get { return Get<Byte>("PercentComplete"); }
            set { Set("PercentComplete", value); }
        }
    }

    /// <summary>
    /// Command GatePresenceCmd of protocol version 5.
    /// </summary>
    public class CGatePresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.GatePresenceCmd; }
        }

        public CGatePresenceCmd()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte>("Enable", 66132, 0);
            Property<String>("Message", 1, "");
            ChildArray<CGatePresence>("GatePresence");
        }

        public CGatePresenceCmd(CGatePresenceCmd other) : this()
        {
            SetValues(other);
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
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

        public CGatePresence[] GatePresence
        {
            get { return GetArray<CGatePresence>("GatePresence"); }
            set { SetArray("GatePresence", value); }
        }
    }

    /// <summary>
    /// Command GetLiveValues of protocol version 5.
    /// </summary>
    public class CGetLiveValues : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.GetLiveValues; }
        }

        public CGetLiveValues()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("Message", 1, "");
        }

        public CGetLiveValues(CGetLiveValues other) : this()
        {
            SetValues(other);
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
    }

    /// <summary>
    /// Command GetLog of protocol version 5.
    /// </summary>
    public class CGetLog : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.GetLogCmd; }
        }

        public CGetLog()
        {
            Property<String>("Name", 0, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte[]>("SystemLog", 0, new Byte[0]);
            Property<UInt32>("SystemLogLength", 0, 0);
            Property<String>("Message", 1, "");
        }

        public CGetLog(CGetLog other) : this()
        {
            SetValues(other);
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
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
    }

    /// <summary>
    /// Command GetSystemFileCmd of protocol version 5.
    /// </summary>
    public class CGetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.GetSystemFileCmd; }
        }

        public CGetSystemFileCmd()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("BinaryFilename", 0, "");
            Property<String>("Message", 1, "");
            Property<UInt32>("SystemFileLength", 0, 0);
            Property<Byte[]>("SystemFile", 0, new Byte[0]);
        }

        public CGetSystemFileCmd(CGetSystemFileCmd other) : this()
        {
            SetValues(other);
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

        public UInt32 SystemFileLength
        {
            get { return Get<UInt32>("SystemFileLength"); }
            set { Set("SystemFileLength", value); }
        }

        public Byte[] SystemFile
        {
            get { return Get<Byte[]>("SystemFile"); }
            set { Set("SystemFile", value); }
        }
    }

    /// <summary>
    /// Command GetValue of protocol version 5.
    /// </summary>
    public class CGetValue : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.GetValueCmd; }
        }

        public CGetValue()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Boolean>("SuccessStatus", 2, false);
            Property<UInt32>("PropertyID", 158, 0);
            Property<Byte>("PropertyTypeID", 0, 0);
            Property<String>("Message", 1, "");
            Property<UInt16>("PropertyIndex", 0, 0);
            Property<UInt32>("ValueArrayLength", 0, 0);
            Property<Byte[]>("ValueArray", 0, new Byte[0]);
            Property<UInt32>("GroupID", 0, 0);
            Property<UInt32>("GroupType", 0, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CGetValue(CGetValue other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public Byte PropertyTypeID
        {
            get { return Get<Byte>("PropertyTypeID"); }
            set { Set("PropertyTypeID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public UInt16 PropertyIndex
        {
            get { return Get<UInt16>("PropertyIndex"); }
            set { Set("PropertyIndex", value); }
        }

        public UInt32 ValueArrayLength
        {
            get { return Get<UInt32>("ValueArrayLength"); }
            set { Set("ValueArrayLength", value); }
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

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return GetChild<CRoomLocationID>("RoomLocationID"); }
            set { SetChild("RoomLocationID", value); }
        }
    }

    /// <summary>
    /// Command GpioOutputPinUpdate of protocol version 5.
    /// </summary>
    public class CGpioOutputPinUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.GpioOutputPinUpdate; }
        }

        public CGpioOutputPinUpdate()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte>("OutputConnector", 0, 0);
            Property<Byte>("OutputPinNumber", 0, 0);
            Property<Byte>("OutputPinState", 0, 0);
        }

        public CGpioOutputPinUpdate(CGpioOutputPinUpdate other) : this()
        {
            SetValues(other);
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
    }

    /// <summary>
    /// Command MacroDelay of protocol version 5.
    /// </summary>
    public class CMacroDelay : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.MacroDelay; }
        }

        public CMacroDelay()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Decimal>("DelayTime", 70915, 0);
        }

        public CMacroDelay(CMacroDelay other) : this()
        {
            SetValues(other);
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

        public Decimal DelayTime
        {
            get { return Get<Decimal>("DelayTime"); }
            set { Set("DelayTime", value); }
        }
    }

    /// <summary>
    /// Command MeterCmd of protocol version 5.
    /// </summary>
    public class CMeterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.MeterCmd; }
        }

        public CMeterCmd()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte>("Enable", 66132, 0);
            Property<String>("Message", 1, "");
            Property<UInt16>("Count", 65946, 0);
            Property<Byte>("ReportNumber", 0, 0);
            ChildArray<CMeter>("Meter");
        }

        public CMeterCmd(CMeterCmd other) : this()
        {
            SetValues(other);
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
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

        public UInt16 Count
        {
            get { return Get<UInt16>("Count"); }
            set { Set("Count", value); }
        }

        public Byte ReportNumber
        {
            get { return Get<Byte>("ReportNumber"); }
            set { Set("ReportNumber", value); }
        }

        public CMeter[] Meter
        {
            get { return GetArray<CMeter>("Meter"); }
            set { SetArray("Meter", value); }
        }
    }

    /// <summary>
    /// Command PartitionPresetChange of protocol version 5.
    /// </summary>
    public class CPartitionPresetChange : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.PartitionPresetChange; }
        }

        public CPartitionPresetChange()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<UInt32>("PresetID", 3, 0);
            Property<String>("PresetName", 4, "");
            Property<Byte>("PartitionActive", 0, 0);
            Property<UInt32>("PartitionID", 0, 0);
            Property<String>("PartitionName", 0, "");
            Property<UInt32>("RoomID", 0, 0);
            Property<String>("RoomName", 0, "");
        }

        public CPartitionPresetChange(CPartitionPresetChange other) : this()
        {
            SetValues(other);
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
    }

    /// <summary>
    /// Command RunCommand of protocol version 5.
    /// </summary>
    public class CRunCommand : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.RunCommand; }
        }

        public CRunCommand()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Byte>("CommandType", 0, 0);
            Property<String>("Message", 1, "");
            Property<String>("CommandName", 0, "");
        }

        public CRunCommand(CRunCommand other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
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

        public String CommandName
        {
            get { return Get<String>("CommandName"); }
            set { Set("CommandName", value); }
        }
    }

    /// <summary>
    /// Command SetSystemFileCmd of protocol version 5.
    /// </summary>
    public class CSetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.SetSystemFileCmd; }
        }

        public CSetSystemFileCmd()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("BinaryFilename", 0, "");
            Property<String>("Message", 1, "");
            Property<Byte[]>("SDFValueArray", 0, new Byte[0]);
            Property<UInt32>("SDFValueArrayLength", 0, 0);
        }

        public CSetSystemFileCmd(CSetSystemFileCmd other) : this()
        {
            SetValues(other);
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
    }

    /// <summary>
    /// Command SetValue of protocol version 5.
    /// </summary>
    public class CSetValue : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.SetValueCmd; }
        }

        public CSetValue()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Boolean>("SuccessStatus", 2, false);
            Property<UInt32>("PropertyID", 158, 0);
            Property<Byte>("PropertyTypeID", 0, 0);
            Property<String>("Message", 1, "");
            Property<String>("GroupName", 0, "");
            Property<UInt32>("GroupID", 0, 0);
            Property<UInt32>("GroupType", 0, 0);
            Property<UInt16>("PropertyIndex", 0, 0);
            Property<UInt32>("ValueArrayLength", 0, 0);
            Property<Byte[]>("ValueArray", 0, new Byte[0]);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CSetValue(CSetValue other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public Byte PropertyTypeID
        {
            get { return Get<Byte>("PropertyTypeID"); }
            set { Set("PropertyTypeID", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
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

        public UInt16 PropertyIndex
        {
            get { return Get<UInt16>("PropertyIndex"); }
            set { Set("PropertyIndex", value); }
        }

        public UInt32 ValueArrayLength
        {
            get { return Get<UInt32>("ValueArrayLength"); }
            set { Set("ValueArrayLength", value); }
        }

        public Byte[] ValueArray
        {
            get { return Get<Byte[]>("ValueArray"); }
            set { Set("ValueArray", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return GetChild<CRoomLocationID>("RoomLocationID"); }
            set { SetChild("RoomLocationID", value); }
        }
    }

    /// <summary>
    /// Command SignalGeneratorCmd of protocol version 5.
    /// </summary>
    public class CSignalGeneratorCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.SignalGeneratorCmd; }
        }

        public CSignalGeneratorCmd()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<UInt32>("PropertyID", 158, 0);
            Property<Boolean>("Query", 0, false);
            Child<CLocationID>("LocationID");
            Child<CSignalGenerator>("SignalGenerator");
        }

        public CSignalGeneratorCmd(CSignalGeneratorCmd other) : this()
        {
            SetValues(other);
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

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return GetChild<CSignalGenerator>("SignalGenerator"); }
            set { SetChild("SignalGenerator", value); }
        }
    }

    /// <summary>
    /// Command StackChanged of protocol version 5.
    /// </summary>
    public class CStackChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.StackChanged; }
        }

        public CStackChanged()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<UInt16>("DeviceType", 65717, 0);
            Property<Byte>("StackChangedEvent", 0, 0);
            Child<CLocationID>("LocationID");
        }

        public CStackChanged(CStackChanged other) : this()
        {
            SetValues(other);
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

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public Byte StackChangedEvent
        {
            get { return Get<Byte>("StackChangedEvent"); }
            set { Set("StackChangedEvent", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }
    }

    /// <summary>
    /// Command StackDateTimeCmd of protocol version 5.
    /// </summary>
    public class CStackDateTimeCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.StackDateTimeCmd; }
        }

        public CStackDateTimeCmd()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("Time", 0, "");
            Property<Boolean>("ToDevice", 0, false);
        }

        public CStackDateTimeCmd(CStackDateTimeCmd other) : this()
        {
            SetValues(other);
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
    /// Command SystemChecks of protocol version 5.
    /// </summary>
    public class CSystemChecks : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.SystemChecksCmd; }
        }

        public CSystemChecks()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("Message", 1, "");
            Property<String>("Result", 0, "");
            Child<COutput>("Output");
            Child<COutputGR>("OutputGR");
            Child<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CMicrophone>("Microphone");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<CTelcoReceive>("TelcoReceive");
        }

        public CSystemChecks(CSystemChecks other) : this()
        {
            SetValues(other);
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

        public String Result
        {
            get { return Get<String>("Result"); }
            set { Set("Result", value); }
        }

        public COutput Output
        {
            get { return GetChild<COutput>("Output"); }
            set { SetChild("Output", value); }
        }

        public COutputGR OutputGR
        {
            get { return GetChild<COutputGR>("OutputGR"); }
            set { SetChild("OutputGR", value); }
        }

        public CSpeakerOutput SpeakerOutput
        {
            get { return GetChild<CSpeakerOutput>("SpeakerOutput"); }
            set { SetChild("SpeakerOutput", value); }
        }

        public CBasicMicrophone[] BasicMicrophone
        {
            get { return GetArray<CBasicMicrophone>("BasicMicrophone"); }
            set { SetArray("BasicMicrophone", value); }
        }

        public CMicrophone[] Microphone
        {
            get { return GetArray<CMicrophone>("Microphone"); }
            set { SetArray("Microphone", value); }
        }

        public CStandardMicrophone[] StandardMicrophone
        {
            get { return GetArray<CStandardMicrophone>("StandardMicrophone"); }
            set { SetArray("StandardMicrophone", value); }
        }

        public CTelcoReceive[] TelcoReceive
        {
            get { return GetArray<CTelcoReceive>("TelcoReceive"); }
            set { SetArray("TelcoReceive", value); }
        }
    }

    /// <summary>
    /// Command SystemDefault of protocol version 5.
    /// </summary>
    public class CSystemDefault : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.SystemDefaultCmd; }
        }

        public CSystemDefault()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
        }

        public CSystemDefault(CSystemDefault other) : this()
        {
            SetValues(other);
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
    /// Command SystemReset of protocol version 5.
    /// </summary>
    public class CSystemReset : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.SystemResetCmd; }
        }

        public CSystemReset()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
        }

        public CSystemReset(CSystemReset other) : this()
        {
            SetValues(other);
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
    /// Command SystemShutdown of protocol version 5.
    /// </summary>
    public class CSystemShutdown : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.SystemShutdownCmd; }
        }

        public CSystemShutdown()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
        }

        public CSystemShutdown(CSystemShutdown other) : this()
        {
            SetValues(other);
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
    /// Command TransferFile of protocol version 5.
    /// </summary>
    public class CTransferFile : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.TransferFileCmd; }
        }

        public CTransferFile()
        {
            Property<String>("Name", 0, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<Boolean>("ToDevice", 0, false);
            Property<Byte>("FileType", 0, 0);
            Property<String>("Message", 1, "");
        }

        public CTransferFile(CTransferFile other) : this()
        {
            SetValues(other);
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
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
    }

    /// <summary>
    /// Command VTableCmd of protocol version 5.
    /// </summary>
    public class CVTableCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.VTableCmd; }
        }

        public CVTableCmd()
        {
            Property<Boolean>("SuccessStatus", 2, false);
            Property<String>("Message", 1, "");
            Child<CVTable>("VTable");
        }

        public CVTableCmd(CVTableCmd other) : this()
        {
            SetValues(other);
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

        public CVTable VTable
        {
            get { return GetChild<CVTable>("VTable"); }
            set { SetChild("VTable", value); }
        }
    }

    /// <summary>
    /// Command VersionCmd of protocol version 5.
    /// </summary>
    public class CVersionCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EPayloadType.VersionCmd; }
        }

        public CVersionCmd()
        {
            Property<String>("Message", 1, "");
            Property<Boolean>("SuccessStatus", 2, false);
            Property<UInt32>("DeviceID", 87813, 0);
            Property<UInt16>("DeviceType", 65717, 0);
            Property<Byte>("DeviceTypeNumber", 0, 0);
            Property<String>("VersionString", 0, "");
        }

        public CVersionCmd(CVersionCmd other) : this()
        {
            SetValues(other);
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

        public String VersionString
        {
            get { return Get<String>("VersionString"); }
            set { Set("VersionString", value); }
        }
    }
}
