using System;

namespace IxteLix
{
    /// <summary>
    /// Version-3 object AdaptiveVolume with the members of IAdaptiveVolume.
    /// </summary>
    public class CAdaptiveVolume : CRoomRObj, IAdaptiveVolume
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AdaptiveVolume; } }

        public CAdaptiveVolume()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AdaptiveVolumeRatio", 0x00011F01, 0);
            Property<Byte>("Enable", 0x00011F02, 0);
            Property<Decimal>("Gain", 0x00011F03, 0M);
            Property<Decimal>("Threshold", 0x00011F04, 0M);
        }

        public CAdaptiveVolume(CAdaptiveVolume adaptivevolume) : this()
        {
            SetValues(adaptivevolume);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AdaptiveVolumeRatio
        {
            get { return Get<Byte>("AdaptiveVolumeRatio"); }
            set { Set("AdaptiveVolumeRatio", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public void SetValues(CAdaptiveVolume adaptivevolume)
        {
            base.SetValues(adaptivevolume);
        }
    }

    /// <summary>
    /// Version-3 command AudioPresenceCmd with the members of IAudioPresenceCmd.
    /// </summary>
    public class CAudioPresenceCmd : CRoomRObj, IAudioPresenceCmd
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CAudioPresenceCmd; } }

        protected override bool Located { get { return false; } }

        public CAudioPresenceCmd()
        {
            Property<Boolean>("SuccessStatus", 0x00022301, true);
            Property<Byte>("Enable", 0x00022302, 0);
            Property<String>("Message", 0x00022303, "");
            ChildArray<CAudioPresence>("AudioPresence");
        }

        public CAudioPresenceCmd(CAudioPresenceCmd audiopresencecmd) : this()
        {
            SetValues(audiopresencecmd);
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
            get { return Get<CAudioPresence[]>("AudioPresence"); }
            set { Set("AudioPresence", value); }
        }

        public void SetValues(CAudioPresenceCmd audiopresencecmd)
        {
            base.SetValues(audiopresencecmd);
        }
    }

    /// <summary>
    /// Version-3 object AutomaticGainControl with the members of IAutomaticGainControl.
    /// </summary>
    public class CAutomaticGainControl : CRoomRObj, IAutomaticGainControl
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AutomaticGainControl; } }

        public CAutomaticGainControl()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Threshold", 0x00010D01, 0M);
            Property<Decimal>("Target", 0x00010D02, 0M);
            Property<UInt16>("Attack", 0x00010D03, 0);
            Property<Byte>("Enable", 0x00010D04, 0);
            Property<Decimal>("Gain", 0x00010D05, 0M);
        }

        public CAutomaticGainControl(CAutomaticGainControl automaticgaincontrol) : this()
        {
            SetValues(automaticgaincontrol);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public Decimal Target
        {
            get { return Get<Decimal>("Target"); }
            set { Set("Target", value); }
        }

        public UInt16 Attack
        {
            get { return Get<UInt16>("Attack"); }
            set { Set("Attack", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public void SetValues(CAutomaticGainControl automaticgaincontrol)
        {
            base.SetValues(automaticgaincontrol);
        }
    }

    /// <summary>
    /// Version-3 object ChannelConnector with the members of IChannelConnector.
    /// </summary>
    public class CChannelConnector : CRoomRObj, IChannelConnector
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ChannelConnector; } }

        public CChannelConnector()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Index", 0x00015701, 0);
            Property<UInt32>("PhysRoomID", 0x00015702, 0);
            Property<UInt32>("PhysComponentID", 0x00015703, 0);
            Property<UInt16>("PhysicalComponentType", 0x00015704, 0);
            Property<UInt32>("DeviceID", 0x00015705, 0);
            Property<UInt16>("DeviceConnectorType", 0x00015706, 0);
        }

        public CChannelConnector(CChannelConnector channelconnector) : this()
        {
            SetValues(channelconnector);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public UInt32 PhysComponentID
        {
            get { return Get<UInt32>("PhysComponentID"); }
            set { Set("PhysComponentID", value); }
        }

        public UInt16 PhysicalComponentType
        {
            get { return Get<UInt16>("PhysicalComponentType"); }
            set { Set("PhysicalComponentType", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public UInt16 DeviceConnectorType
        {
            get { return Get<UInt16>("DeviceConnectorType"); }
            set { Set("DeviceConnectorType", value); }
        }

        public void SetValues(CChannelConnector channelconnector)
        {
            base.SetValues(channelconnector);
        }
    }

    /// <summary>
    /// Version-3 object Command with the members of ICommand.
    /// </summary>
    public class CCommand : CRoomRObj, ICommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Command; } }

        public CCommand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte[]>("Cmd", 0x00013801, new Byte[0]);
            Property<UInt16>("CmdID", 0x00013802, 0);
            Property<UInt32>("CmdLength", 0x00013803, 0);
        }

        public CCommand(CCommand command) : this()
        {
            SetValues(command);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte[] Cmd
        {
            get { return Get<Byte[]>("Cmd"); }
            set { Set("Cmd", value); }
        }

        public UInt16 CmdID
        {
            get { return Get<UInt16>("CmdID"); }
            set { Set("CmdID", value); }
        }

        public UInt32 CmdLength
        {
            get { return Get<UInt32>("CmdLength"); }
            set { Set("CmdLength", value); }
        }

        public void SetValues(CCommand command)
        {
            base.SetValues(command);
        }
    }

    /// <summary>
    /// Version-3 object CommandString with the members of ICommandString.
    /// </summary>
    public class CCommandString : CRoomRObj, ICommandString
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.CommandString; } }

        public CCommandString()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("CmdString", 0x00016001, "");
        }

        public CCommandString(CCommandString commandstring) : this()
        {
            SetValues(commandstring);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String CmdString
        {
            get { return Get<String>("CmdString"); }
            set { Set("CmdString", value); }
        }

        public void SetValues(CCommandString commandstring)
        {
            base.SetValues(commandstring);
        }
    }

    /// <summary>
    /// Version-3 object Compressor with the members of ICompressor.
    /// </summary>
    public class CCompressor : CRoomRObj, ICompressor
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Compressor; } }

        public CCompressor()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("CompressorRatio", 0x00011501, 0);
            Property<UInt16>("Release", 0x00011502, 0);
            Property<Decimal>("DelayTime", 0x00011503, 0M);
            Property<Byte>("CompressorGroup", 0x00011504, 0);
            Property<Byte>("Enable", 0x00011505, 0);
            Property<Decimal>("Gain", 0x00011506, 0M);
            Property<Decimal>("Threshold", 0x00011507, 0M);
            Property<Byte>("GateRatio", 0x00011508, 0);
            Property<UInt16>("Attack", 0x00011509, 0);
            Property<Byte>("DelayEnable", 0x0001150A, 0);
        }

        public CCompressor(CCompressor compressor) : this()
        {
            SetValues(compressor);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte CompressorRatio
        {
            get { return Get<Byte>("CompressorRatio"); }
            set { Set("CompressorRatio", value); }
        }

        public UInt16 Release
        {
            get { return Get<UInt16>("Release"); }
            set { Set("Release", value); }
        }

        public Decimal DelayTime
        {
            get { return Get<Decimal>("DelayTime"); }
            set { Set("DelayTime", value); }
        }

        public Byte CompressorGroup
        {
            get { return Get<Byte>("CompressorGroup"); }
            set { Set("CompressorGroup", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public Byte GateRatio
        {
            get { return Get<Byte>("GateRatio"); }
            set { Set("GateRatio", value); }
        }

        public UInt16 Attack
        {
            get { return Get<UInt16>("Attack"); }
            set { Set("Attack", value); }
        }

        public Byte DelayEnable
        {
            get { return Get<Byte>("DelayEnable"); }
            set { Set("DelayEnable", value); }
        }

        public void SetValues(CCompressor compressor)
        {
            base.SetValues(compressor);
        }
    }

    /// <summary>
    /// Version-3 object Config with the members of IConfig.
    /// </summary>
    public class CConfig : CRoomRObj, IConfig
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Config; } }

        public CConfig()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            ChildArray<CInput>("Inputs");
            ChildArray<CMicrophone>("Microphones");
            ChildArray<COutput>("Outputs");
            ChildArray<CTelcoReceive>("TelcoReceives");
            ChildArray<CTelcoTransmit>("TelcoTransmits");
            ChildArray<CSubmix>("Submixes");
            ChildArray<CFader>("Faders");
            ChildArray<CGatingGroupProps>("GatingGroupPropsObjs");
            ChildArray<CCrosspoint>("Crosspoints");
            ChildArray<CBasicMicrophone>("BasicMicrophones");
            ChildArray<CDanteInput>("DanteInput");
            ChildArray<CAECRef>("AECRefs");
            ChildArray<CEventAction>("EventActions");
            ChildArray<COutputGR>("OutputGRs");
            ChildArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            ChildArray<CDanteOutput>("DanteOutput");
        }

        public CConfig(CConfig config) : this()
        {
            SetValues(config);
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

        public CInput[] Inputs
        {
            get { return Get<CInput[]>("Inputs"); }
            set { Set("Inputs", value); }
        }

        public CMicrophone[] Microphones
        {
            get { return Get<CMicrophone[]>("Microphones"); }
            set { Set("Microphones", value); }
        }

        public COutput[] Outputs
        {
            get { return Get<COutput[]>("Outputs"); }
            set { Set("Outputs", value); }
        }

        public CTelcoReceive[] TelcoReceives
        {
            get { return Get<CTelcoReceive[]>("TelcoReceives"); }
            set { Set("TelcoReceives", value); }
        }

        public CTelcoTransmit[] TelcoTransmits
        {
            get { return Get<CTelcoTransmit[]>("TelcoTransmits"); }
            set { Set("TelcoTransmits", value); }
        }

        public CSubmix[] Submixes
        {
            get { return Get<CSubmix[]>("Submixes"); }
            set { Set("Submixes", value); }
        }

        public CFader[] Faders
        {
            get { return Get<CFader[]>("Faders"); }
            set { Set("Faders", value); }
        }

        public CGatingGroupProps[] GatingGroupPropsObjs
        {
            get { return Get<CGatingGroupProps[]>("GatingGroupPropsObjs"); }
            set { Set("GatingGroupPropsObjs", value); }
        }

        public CCrosspoint[] Crosspoints
        {
            get { return Get<CCrosspoint[]>("Crosspoints"); }
            set { Set("Crosspoints", value); }
        }

        public CBasicMicrophone[] BasicMicrophones
        {
            get { return Get<CBasicMicrophone[]>("BasicMicrophones"); }
            set { Set("BasicMicrophones", value); }
        }

        public CDanteInput[] DanteInput
        {
            get { return Get<CDanteInput[]>("DanteInput"); }
            set { Set("DanteInput", value); }
        }

        public CAECRef[] AECRefs
        {
            get { return Get<CAECRef[]>("AECRefs"); }
            set { Set("AECRefs", value); }
        }

        public CEventAction[] EventActions
        {
            get { return Get<CEventAction[]>("EventActions"); }
            set { Set("EventActions", value); }
        }

        public COutputGR[] OutputGRs
        {
            get { return Get<COutputGR[]>("OutputGRs"); }
            set { Set("OutputGRs", value); }
        }

        public CConvergeMatrixEvent[] ConvergeMatrixEvents
        {
            get { return Get<CConvergeMatrixEvent[]>("ConvergeMatrixEvents"); }
            set { Set("ConvergeMatrixEvents", value); }
        }

        public CDanteOutput[] DanteOutput
        {
            get { return Get<CDanteOutput[]>("DanteOutput"); }
            set { Set("DanteOutput", value); }
        }

        public void SetValues(CConfig config)
        {
            base.SetValues(config);
        }
    }

    /// <summary>
    /// Version-3 command Connect with the members of IConnect.
    /// </summary>
    public class CConnect : CRoomRObj, IConnect
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CConnect; } }

        protected override bool Located { get { return false; } }

        public CConnect()
        {
            Property<Boolean>("SuccessStatus", 0x00020201, true);
            Property<String>("Message", 0x00020202, "");
            Child<CConnection>("Connection");
        }

        public CConnect(CConnect connect) : this()
        {
            SetValues(connect);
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
            get { return Get<CConnection>("Connection"); }
            set { Set("Connection", value); }
        }

        public void SetValues(CConnect connect)
        {
            base.SetValues(connect);
        }
    }

    /// <summary>
    /// Version-3 object Connection with the members of IConnection.
    /// </summary>
    public class CConnection : CRoomRObj, IConnection
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Connection; } }

        protected override bool Located { get { return false; } }

        public CConnection()
        {
            Property<Boolean>("SuccessStatus", 0x00014401, true);
            Property<String>("UsrName", 0x00014402, "");
            Property<String>("Password", 0x00014403, "");
            Property<UInt16>("CommandPort", 0x00014404, 0);
            Property<UInt16>("MeterPort", 0x00014405, 0);
            Property<UInt16>("FirmwarePort", 0x00014406, 0);
            Property<UInt32>("DeviceID", 0x00014407, 0);
            Property<UInt16>("DeviceType", 0x00014408, 0);
        }

        public CConnection(CConnection connection) : this()
        {
            SetValues(connection);
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public String UsrName
        {
            get { return Get<String>("UsrName"); }
            set { Set("UsrName", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public UInt16 CommandPort
        {
            get { return Get<UInt16>("CommandPort"); }
            set { Set("CommandPort", value); }
        }

        public UInt16 MeterPort
        {
            get { return Get<UInt16>("MeterPort"); }
            set { Set("MeterPort", value); }
        }

        public UInt16 FirmwarePort
        {
            get { return Get<UInt16>("FirmwarePort"); }
            set { Set("FirmwarePort", value); }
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

        public void SetValues(CConnection connection)
        {
            base.SetValues(connection);
        }
    }

    /// <summary>
    /// Version-3 object ConnectorsInUse with the members of IConnectorsInUse.
    /// </summary>
    public class CConnectorsInUse : CRoomRObj, IConnectorsInUse
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ConnectorsInUse; } }

        public CConnectorsInUse()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("DeviceID", 0x00015501, 0);
            Property<UInt16>("DeviceConnectorType", 0x00015502, 0);
            Property<UInt64>("ConnectorBitFlags", 0x00015503, 0);
        }

        public CConnectorsInUse(CConnectorsInUse connectorsinuse) : this()
        {
            SetValues(connectorsinuse);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public UInt16 DeviceConnectorType
        {
            get { return Get<UInt16>("DeviceConnectorType"); }
            set { Set("DeviceConnectorType", value); }
        }

        public UInt64 ConnectorBitFlags
        {
            get { return Get<UInt64>("ConnectorBitFlags"); }
            set { Set("ConnectorBitFlags", value); }
        }

        public void SetValues(CConnectorsInUse connectorsinuse)
        {
            base.SetValues(connectorsinuse);
        }
    }

    /// <summary>
    /// Version-3 object Controller with the members of IController.
    /// </summary>
    public class CController : CRoomRObj, IController
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Controller; } }

        public CController()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("DeviceID", 0x00016101, 0);
            Property<Byte>("DevicePortIndex", 0x00016102, 0);
            Property<Decimal>("X", 0x00016103, 0M);
            Property<Decimal>("Y", 0x00016104, 0M);
        }

        public CController(CController controller) : this()
        {
            SetValues(controller);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public Byte DevicePortIndex
        {
            get { return Get<Byte>("DevicePortIndex"); }
            set { Set("DevicePortIndex", value); }
        }

        public Decimal X
        {
            get { return Get<Decimal>("X"); }
            set { Set("X", value); }
        }

        public Decimal Y
        {
            get { return Get<Decimal>("Y"); }
            set { Set("Y", value); }
        }

        public void SetValues(CController controller)
        {
            base.SetValues(controller);
        }
    }

    /// <summary>
    /// Version-3 object ControllerAllocationObj with the members of IControllerAllocationObj.
    /// </summary>
    public class CControllerAllocationObj : CRoomRObj, IControllerAllocationObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ControllerAllocationObj; } }

        public CControllerAllocationObj()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("DeviceID", 0x00016201, 0);
            Property<Byte>("PortIndex", 0x00016202, 0);
            Property<UInt32>("PhysRoomID", 0x00016203, 0);
        }

        public CControllerAllocationObj(CControllerAllocationObj controllerallocationobj) : this()
        {
            SetValues(controllerallocationobj);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public Byte PortIndex
        {
            get { return Get<Byte>("PortIndex"); }
            set { Set("PortIndex", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public void SetValues(CControllerAllocationObj controllerallocationobj)
        {
            base.SetValues(controllerallocationobj);
        }
    }

    /// <summary>
    /// Version-3 object ConvMatrixEvtCommand with the members of IConvMatrixEvtCommand.
    /// </summary>
    public class CConvMatrixEvtCommand : CRoomRObj, IConvMatrixEvtCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ConvMatrixEvtCommand; } }

        protected override bool Located { get { return false; } }

        public CConvMatrixEvtCommand()
        {
            Property<UInt16>("Index", 0x00016601, 0);
            Property<String>("TargetDevice", 0x00016602, "");
            Property<Boolean>("IsLocalTarget", 0x00016603, false);
            Property<String>("TextCommand", 0x00016604, "");
            Child<CCommand>("Command");
        }

        public CConvMatrixEvtCommand(CConvMatrixEvtCommand convmatrixevtcommand) : this()
        {
            SetValues(convmatrixevtcommand);
        }

        public UInt16 Index
        {
            get { return Get<UInt16>("Index"); }
            set { Set("Index", value); }
        }

        public String TargetDevice
        {
            get { return Get<String>("TargetDevice"); }
            set { Set("TargetDevice", value); }
        }

        public Boolean IsLocalTarget
        {
            get { return Get<Boolean>("IsLocalTarget"); }
            set { Set("IsLocalTarget", value); }
        }

        public String TextCommand
        {
            get { return Get<String>("TextCommand"); }
            set { Set("TextCommand", value); }
        }

        public CCommand Command
        {
            get { return Get<CCommand>("Command"); }
            set { Set("Command", value); }
        }

        public void SetValues(CConvMatrixEvtCommand convmatrixevtcommand)
        {
            base.SetValues(convmatrixevtcommand);
        }
    }

    /// <summary>
    /// Version-3 object ConvergeMatrixEvent with the members of IConvergeMatrixEvent.
    /// </summary>
    public class CConvergeMatrixEvent : CRoomRObj, IConvergeMatrixEvent
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ConvergeMatrixEvent; } }

        protected override bool Located { get { return false; } }

        public CConvergeMatrixEvent()
        {
            Property<String>("Description", 0x00016501, "");
            Property<UInt16>("EventID", 0x00016502, 0);
            ChildArray<CConvMatrixEvtCommand>("ConvMatrixEvtCommands");
        }

        public CConvergeMatrixEvent(CConvergeMatrixEvent convergematrixevent) : this()
        {
            SetValues(convergematrixevent);
        }

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public UInt16 EventID
        {
            get { return Get<UInt16>("EventID"); }
            set { Set("EventID", value); }
        }

        public CConvMatrixEvtCommand[] ConvMatrixEvtCommands
        {
            get { return Get<CConvMatrixEvtCommand[]>("ConvMatrixEvtCommands"); }
            set { Set("ConvMatrixEvtCommands", value); }
        }

        public void SetValues(CConvergeMatrixEvent convergematrixevent)
        {
            base.SetValues(convergematrixevent);
        }
    }

    /// <summary>
    /// Version-3 object Crosspoint with the members of ICrosspoint.
    /// </summary>
    public class CCrosspoint : CRoomRObj, ICrosspoint
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Crosspoint; } }

        public CCrosspoint()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Attenuation", 0x00013601, 0M);
            Property<UInt16>("InputRoutableType", 0x00013602, 0);
            Property<UInt16>("OutputRoutableType", 0x00013603, 0);
            Property<UInt32>("InputChannelID", 0x00013604, 0);
            Property<UInt32>("OutputChannelID", 0x00013605, 0);
            Property<UInt16>("CrosspointType", 0x00013606, 0);
        }

        public CCrosspoint(CCrosspoint crosspoint) : this()
        {
            SetValues(crosspoint);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal Attenuation
        {
            get { return Get<Decimal>("Attenuation"); }
            set { Set("Attenuation", value); }
        }

        public UInt16 InputRoutableType
        {
            get { return Get<UInt16>("InputRoutableType"); }
            set { Set("InputRoutableType", value); }
        }

        public UInt16 OutputRoutableType
        {
            get { return Get<UInt16>("OutputRoutableType"); }
            set { Set("OutputRoutableType", value); }
        }

        public UInt32 InputChannelID
        {
            get { return Get<UInt32>("InputChannelID"); }
            set { Set("InputChannelID", value); }
        }

        public UInt32 OutputChannelID
        {
            get { return Get<UInt32>("OutputChannelID"); }
            set { Set("OutputChannelID", value); }
        }

        public UInt16 CrosspointType
        {
            get { return Get<UInt16>("CrosspointType"); }
            set { Set("CrosspointType", value); }
        }

        public void SetValues(CCrosspoint crosspoint)
        {
            base.SetValues(crosspoint);
        }
    }

    /// <summary>
    /// Version-3 object DanteCardInfo with the members of IDanteCardInfo.
    /// </summary>
    public class CDanteCardInfo : CRoomRObj, IDanteCardInfo
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DanteCardInfo; } }

        public CDanteCardInfo()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("IPAddress", 0x00016801, "");
            Property<String>("MacAddress", 0x00016802, "");
            Property<UInt16>("LinkStatus", 0x00016803, 0);
            Property<UInt16>("ChannelCount", 0x00016804, 0);
            Property<String>("SecondaryIPAddress", 0x00016805, "");
            Property<String>("SecondaryMacAddress", 0x00016806, "");
            Property<UInt16>("SecondaryLinkStatus", 0x00016807, 0);
        }

        public CDanteCardInfo(CDanteCardInfo dantecardinfo) : this()
        {
            SetValues(dantecardinfo);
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

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public UInt16 LinkStatus
        {
            get { return Get<UInt16>("LinkStatus"); }
            set { Set("LinkStatus", value); }
        }

        public UInt16 ChannelCount
        {
            get { return Get<UInt16>("ChannelCount"); }
            set { Set("ChannelCount", value); }
        }

        public String SecondaryIPAddress
        {
            get { return Get<String>("SecondaryIPAddress"); }
            set { Set("SecondaryIPAddress", value); }
        }

        public String SecondaryMacAddress
        {
            get { return Get<String>("SecondaryMacAddress"); }
            set { Set("SecondaryMacAddress", value); }
        }

        public UInt16 SecondaryLinkStatus
        {
            get { return Get<UInt16>("SecondaryLinkStatus"); }
            set { Set("SecondaryLinkStatus", value); }
        }

        public void SetValues(CDanteCardInfo dantecardinfo)
        {
            base.SetValues(dantecardinfo);
        }
    }

    /// <summary>
    /// Version-3 command DanteGlobalPortCmd with the members of IDanteGlobalPortCmd.
    /// </summary>
    public class CDanteGlobalPortCmd : CRoomRObj, IDanteGlobalPortCmd
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CDanteGlobalPortCmd; } }

        protected override bool Located { get { return false; } }

        public CDanteGlobalPortCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Message", 0x00021501, "");
            Property<Boolean>("SuccessStatus", 0x00021502, true);
        }

        public CDanteGlobalPortCmd(CDanteGlobalPortCmd danteglobalportcmd) : this()
        {
            SetValues(danteglobalportcmd);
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

        public void SetValues(CDanteGlobalPortCmd danteglobalportcmd)
        {
            base.SetValues(danteglobalportcmd);
        }
    }

    /// <summary>
    /// Version-3 object DanteInput with the members of IDanteInput.
    /// </summary>
    public class CDanteInput : CRoomRObj, IDanteInput
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DanteInput; } }

        public CDanteInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("SecondaryName", 0x00015301, "");
        }

        public CDanteInput(CDanteInput danteinput) : this()
        {
            SetValues(danteinput);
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

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }

        public void SetValues(CDanteInput danteinput)
        {
            base.SetValues(danteinput);
        }
    }

    /// <summary>
    /// Version-3 object DanteOutput with the members of IDanteOutput.
    /// </summary>
    public class CDanteOutput : CRoomRObj, IDanteOutput
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DanteOutput; } }

        public CDanteOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("SecondaryName", 0x00016A01, "");
        }

        public CDanteOutput(CDanteOutput danteoutput) : this()
        {
            SetValues(danteoutput);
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

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }

        public void SetValues(CDanteOutput danteoutput)
        {
            base.SetValues(danteoutput);
        }
    }

    /// <summary>
    /// Version-3 object DeviceCardPair with the members of IDeviceCardPair.
    /// </summary>
    public class CDeviceCardPair : CRoomRObj, IDeviceCardPair
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DeviceCardPair; } }

        protected override bool Located { get { return false; } }

        public CDeviceCardPair()
        {
            Property<UInt32>("DeviceID", 0x00016301, 0);
            Property<UInt16>("CardTypeID", 0x00016302, 0);
        }

        public CDeviceCardPair(CDeviceCardPair devicecardpair) : this()
        {
            SetValues(devicecardpair);
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public UInt16 CardTypeID
        {
            get { return Get<UInt16>("CardTypeID"); }
            set { Set("CardTypeID", value); }
        }

        public void SetValues(CDeviceCardPair devicecardpair)
        {
            base.SetValues(devicecardpair);
        }
    }

    /// <summary>
    /// Version-3 object DevicePoolResource with the members of IDevicePoolResource.
    /// </summary>
    public class CDevicePoolResource : CRoomRObj, IDevicePoolResource
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DevicePoolResource; } }

        public CDevicePoolResource()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Index", 0x00015601, 0);
            Property<UInt32>("DeviceID", 0x00015602, 0);
            Property<UInt32>("PhysRoomID", 0x00015603, 0);
            Property<UInt16>("DevicePoolResourceType", 0x00015604, 0);
        }

        public CDevicePoolResource(CDevicePoolResource devicepoolresource) : this()
        {
            SetValues(devicepoolresource);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public UInt16 DevicePoolResourceType
        {
            get { return Get<UInt16>("DevicePoolResourceType"); }
            set { Set("DevicePoolResourceType", value); }
        }

        public void SetValues(CDevicePoolResource devicepoolresource)
        {
            base.SetValues(devicepoolresource);
        }
    }

    /// <summary>
    /// Version-3 object EQBand with the members of IEQBand.
    /// </summary>
    public class CEQBand : CRoomRObj, IEQBand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.EQBand; } }

        public CEQBand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("EqFilter", 0x00016C01, 0M);
        }

        public CEQBand(CEQBand eqband) : this()
        {
            SetValues(eqband);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal EqFilter
        {
            get { return Get<Decimal>("EqFilter"); }
            set { Set("EqFilter", value); }
        }

        public void SetValues(CEQBand eqband)
        {
            base.SetValues(eqband);
        }
    }

    /// <summary>
    /// Version-3 object EthernetValues with the members of IEthernetValues.
    /// </summary>
    public class CEthernetValues : CRoomRObj, IEthernetValues
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.EthernetValues; } }

        public CEthernetValues()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("IPAddress", 0x00011801, "");
            Property<String>("DomainName", 0x00011802, "");
            Property<String>("DNSAddress1", 0x00011803, "");
            Property<String>("DNSAddress2", 0x00011804, "");
            Property<String>("Gateway", 0x00011805, "");
            Property<String>("SubnetMask", 0x00011806, "");
            Property<Boolean>("DHCPEnable", 0x00011807, false);
            Property<Boolean>("DNSEnable", 0x00011808, false);
        }

        public CEthernetValues(CEthernetValues ethernetvalues) : this()
        {
            SetValues(ethernetvalues);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public String DomainName
        {
            get { return Get<String>("DomainName"); }
            set { Set("DomainName", value); }
        }

        public String DNSAddress1
        {
            get { return Get<String>("DNSAddress1"); }
            set { Set("DNSAddress1", value); }
        }

        public String DNSAddress2
        {
            get { return Get<String>("DNSAddress2"); }
            set { Set("DNSAddress2", value); }
        }

        public String Gateway
        {
            get { return Get<String>("Gateway"); }
            set { Set("Gateway", value); }
        }

        public String SubnetMask
        {
            get { return Get<String>("SubnetMask"); }
            set { Set("SubnetMask", value); }
        }

        public Boolean DHCPEnable
        {
            get { return Get<Boolean>("DHCPEnable"); }
            set { Set("DHCPEnable", value); }
        }

        public Boolean DNSEnable
        {
            get { return Get<Boolean>("DNSEnable"); }
            set { Set("DNSEnable", value); }
        }

        public void SetValues(CEthernetValues ethernetvalues)
        {
            base.SetValues(ethernetvalues);
        }
    }

    /// <summary>
    /// Version-3 object EventAction with the members of IEventAction.
    /// </summary>
    public class CEventAction : CRoomRObj, IEventAction
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.EventAction; } }

        public CEventAction()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("EventID", 0x00015E01, 0);
            Property<UInt16>("EventType", 0x00015E02, 0);
            Property<String>("Cmd", 0x00015E03, "");
            Child<CCommand>("EventCommand");
        }

        public CEventAction(CEventAction eventaction) : this()
        {
            SetValues(eventaction);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 EventID
        {
            get { return Get<UInt32>("EventID"); }
            set { Set("EventID", value); }
        }

        public UInt16 EventType
        {
            get { return Get<UInt16>("EventType"); }
            set { Set("EventType", value); }
        }

        public String Cmd
        {
            get { return Get<String>("Cmd"); }
            set { Set("Cmd", value); }
        }

        public CCommand EventCommand
        {
            get { return Get<CCommand>("EventCommand"); }
            set { Set("EventCommand", value); }
        }

        public void SetValues(CEventAction eventaction)
        {
            base.SetValues(eventaction);
        }
    }

    /// <summary>
    /// Version-3 object ExpDanteInput with the members of IExpDanteInput.
    /// </summary>
    public class CExpDanteInput : CRoomRObj, IExpDanteInput
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ExpDanteInput; } }

        public CExpDanteInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("SecondaryName", 0x00016F01, "");
        }

        public CExpDanteInput(CExpDanteInput expdanteinput) : this()
        {
            SetValues(expdanteinput);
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

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }

        public void SetValues(CExpDanteInput expdanteinput)
        {
            base.SetValues(expdanteinput);
        }
    }

    /// <summary>
    /// Version-3 object ExpDanteOutput with the members of IExpDanteOutput.
    /// </summary>
    public class CExpDanteOutput : CRoomRObj, IExpDanteOutput
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ExpDanteOutput; } }

        public CExpDanteOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("SecondaryName", 0x00017001, "");
        }

        public CExpDanteOutput(CExpDanteOutput expdanteoutput) : this()
        {
            SetValues(expdanteoutput);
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

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }

        public void SetValues(CExpDanteOutput expdanteoutput)
        {
            base.SetValues(expdanteoutput);
        }
    }

    /// <summary>
    /// Version-3 object Filter with the members of IFilter.
    /// </summary>
    public class CFilter : CRoomRObj, IFilter
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Filter; } }

        public CFilter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Frequency", 0x00011401, 0M);
            Property<Decimal>("FilterGain", 0x00011402, 0M);
            Property<Decimal>("Bandwidth", 0x00011403, 0M);
            Property<Byte>("FilterType", 0x00011404, 0);
            Property<Byte>("Enable", 0x00011405, 0);
            Property<Byte>("FilterSlope", 0x00011406, 0);
            Property<Byte>("FilterSubType", 0x00011407, 0);
        }

        public CFilter(CFilter filter) : this()
        {
            SetValues(filter);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public Decimal FilterGain
        {
            get { return Get<Decimal>("FilterGain"); }
            set { Set("FilterGain", value); }
        }

        public Decimal Bandwidth
        {
            get { return Get<Decimal>("Bandwidth"); }
            set { Set("Bandwidth", value); }
        }

        public Byte FilterType
        {
            get { return Get<Byte>("FilterType"); }
            set { Set("FilterType", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Byte FilterSlope
        {
            get { return Get<Byte>("FilterSlope"); }
            set { Set("FilterSlope", value); }
        }

        public Byte FilterSubType
        {
            get { return Get<Byte>("FilterSubType"); }
            set { Set("FilterSubType", value); }
        }

        public void SetValues(CFilter filter)
        {
            base.SetValues(filter);
        }
    }

    /// <summary>
    /// Version-3 object GLink with the members of IGLink.
    /// </summary>
    public class CGLink : CRoomRObj, IGLink
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GLink; } }

        public CGLink()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
        }

        public CGLink(CGLink glink) : this()
        {
            SetValues(glink);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public void SetValues(CGLink glink)
        {
            base.SetValues(glink);
        }
    }

    /// <summary>
    /// Version-3 object GPIOProps with the members of IGPIOProps.
    /// </summary>
    public class CGPIOProps : CRoomRObj, IGPIOProps
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GPIOProps; } }

        public CGPIOProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("HighCommand", 0x00013501, "");
            Property<String>("LowCommand", 0x00013502, "");
            Child<CCommand>("HighBinaryCommand");
            Child<CCommand>("LowBinaryCommand");
        }

        public CGPIOProps(CGPIOProps gpioprops) : this()
        {
            SetValues(gpioprops);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String HighCommand
        {
            get { return Get<String>("HighCommand"); }
            set { Set("HighCommand", value); }
        }

        public String LowCommand
        {
            get { return Get<String>("LowCommand"); }
            set { Set("LowCommand", value); }
        }

        public CCommand HighBinaryCommand
        {
            get { return Get<CCommand>("HighBinaryCommand"); }
            set { Set("HighBinaryCommand", value); }
        }

        public CCommand LowBinaryCommand
        {
            get { return Get<CCommand>("LowBinaryCommand"); }
            set { Set("LowBinaryCommand", value); }
        }

        public void SetValues(CGPIOProps gpioprops)
        {
            base.SetValues(gpioprops);
        }
    }

    /// <summary>
    /// Version-3 object GRDevice with the members of IGRDevice.
    /// </summary>
    public class CGRDevice : CRoomRObj, IGRDevice
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GRDevice; } }

        public CGRDevice()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("SerialNumber", 0x00012A01, "");
            Property<Byte>("CountryCode", 0x00012A02, 0);
            Property<UInt32>("ErrorLogMask", 0x00012A03, 0);
            Property<String>("MacAddress", 0x00012A04, "");
            Property<UInt32>("ObjectID", 0x00012A05, 0);
            Property<Byte>("Index", 0x00012A06, 0);
            Property<Byte>("Redundant", 0x00012A07, 0);
            Property<Byte>("SafetyMute", 0x00012A08, 0);
            Property<Byte>("ExpansionCardType", 0x00012A09, 0);
            Property<Byte>("TelnetEnable", 0x00012A0A, 0);
            Property<Int32>("TelnetPort", 0x00012A0B, 0);
            Property<String[]>("IPMask", 0x00012A0C, new String[0]);
            Property<UInt32>("DeviceID", 0x00012A0D, 0);
            Property<UInt16>("DeviceType", 0x00012A0E, 0);
            Property<String>("AmpDSPVersion", 0x00012A0F, "");
            Property<String>("DeviceVersion", 0x00012A10, "");
            Property<String>("FpgaVersion", 0x00012A11, "");
            Property<String>("HostDSPVersion", 0x00012A12, "");
            Property<String>("SatDSPVersion", 0x00012A13, "");
            Property<String>("TelcoDSPVersion", 0x00012A14, "");
            Property<UInt16>("DanteCustEvtListenPort", 0x00012A15, 0);
            Property<UInt16>("DanteCustEvtDestinationPort", 0x00012A16, 0);
            Property<String>("DanteCustEvtMulticastIPAddress", 0x00012A17, "");
            Property<String>("VirtualDID", 0x00012A18, "");
            Property<UInt16>("DanteChannelCount", 0x00012A19, 0);
            Child<CEthernetValues>("EthernetValuesObject");
            Child<CSerialPort>("SerialPort");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
            Child<CRedundantDevInfo>("RedundantDevInfo");
        }

        public CGRDevice(CGRDevice grdevice) : this()
        {
            SetValues(grdevice);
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

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public Byte CountryCode
        {
            get { return Get<Byte>("CountryCode"); }
            set { Set("CountryCode", value); }
        }

        public UInt32 ErrorLogMask
        {
            get { return Get<UInt32>("ErrorLogMask"); }
            set { Set("ErrorLogMask", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public UInt32 ObjectID
        {
            get { return Get<UInt32>("ObjectID"); }
            set { Set("ObjectID", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public Byte Redundant
        {
            get { return Get<Byte>("Redundant"); }
            set { Set("Redundant", value); }
        }

        public Byte SafetyMute
        {
            get { return Get<Byte>("SafetyMute"); }
            set { Set("SafetyMute", value); }
        }

        public Byte ExpansionCardType
        {
            get { return Get<Byte>("ExpansionCardType"); }
            set { Set("ExpansionCardType", value); }
        }

        public Byte TelnetEnable
        {
            get { return Get<Byte>("TelnetEnable"); }
            set { Set("TelnetEnable", value); }
        }

        public Int32 TelnetPort
        {
            get { return Get<Int32>("TelnetPort"); }
            set { Set("TelnetPort", value); }
        }

        public String[] IPMask
        {
            get { return Get<String[]>("IPMask"); }
            set { Set("IPMask", value); }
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

        public String AmpDSPVersion
        {
            get { return Get<String>("AmpDSPVersion"); }
            set { Set("AmpDSPVersion", value); }
        }

        public String DeviceVersion
        {
            get { return Get<String>("DeviceVersion"); }
            set { Set("DeviceVersion", value); }
        }

        public String FpgaVersion
        {
            get { return Get<String>("FpgaVersion"); }
            set { Set("FpgaVersion", value); }
        }

        public String HostDSPVersion
        {
            get { return Get<String>("HostDSPVersion"); }
            set { Set("HostDSPVersion", value); }
        }

        public String SatDSPVersion
        {
            get { return Get<String>("SatDSPVersion"); }
            set { Set("SatDSPVersion", value); }
        }

        public String TelcoDSPVersion
        {
            get { return Get<String>("TelcoDSPVersion"); }
            set { Set("TelcoDSPVersion", value); }
        }

        public UInt16 DanteCustEvtListenPort
        {
            get { return Get<UInt16>("DanteCustEvtListenPort"); }
            set { Set("DanteCustEvtListenPort", value); }
        }

        public UInt16 DanteCustEvtDestinationPort
        {
            get { return Get<UInt16>("DanteCustEvtDestinationPort"); }
            set { Set("DanteCustEvtDestinationPort", value); }
        }

        public String DanteCustEvtMulticastIPAddress
        {
            get { return Get<String>("DanteCustEvtMulticastIPAddress"); }
            set { Set("DanteCustEvtMulticastIPAddress", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public UInt16 DanteChannelCount
        {
            get { return Get<UInt16>("DanteChannelCount"); }
            set { Set("DanteChannelCount", value); }
        }

        public CEthernetValues EthernetValuesObject
        {
            get { return Get<CEthernetValues>("EthernetValuesObject"); }
            set { Set("EthernetValuesObject", value); }
        }

        public CSerialPort SerialPort
        {
            get { return Get<CSerialPort>("SerialPort"); }
            set { Set("SerialPort", value); }
        }

        public CDanteCardInfo[] DanteCardInfo
        {
            get { return Get<CDanteCardInfo[]>("DanteCardInfo"); }
            set { Set("DanteCardInfo", value); }
        }

        public CRedundantDevInfo RedundantDevInfo
        {
            get { return Get<CRedundantDevInfo>("RedundantDevInfo"); }
            set { Set("RedundantDevInfo", value); }
        }

        public void SetValues(CGRDevice grdevice)
        {
            base.SetValues(grdevice);
        }
    }

    /// <summary>
    /// Version-3 object GatingGroup with the members of IGatingGroup.
    /// </summary>
    public class CGatingGroup : CRoomRObj, IGatingGroup
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GatingGroup; } }

        public CGatingGroup()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<UInt32>("DevResPoolID", 0x00015C01, 0);
            Property<UInt32>("SubroomID", 0x00015C02, 0);
        }

        public CGatingGroup(CGatingGroup gatinggroup) : this()
        {
            SetValues(gatinggroup);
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

        public UInt32 DevResPoolID
        {
            get { return Get<UInt32>("DevResPoolID"); }
            set { Set("DevResPoolID", value); }
        }

        public UInt32 SubroomID
        {
            get { return Get<UInt32>("SubroomID"); }
            set { Set("SubroomID", value); }
        }

        public void SetValues(CGatingGroup gatinggroup)
        {
            base.SetValues(gatinggroup);
        }
    }

    /// <summary>
    /// Version-3 object GlobalSystem with the members of IGlobalSystem.
    /// </summary>
    public class CGlobalSystem : CRoomRObj, IGlobalSystem
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GlobalSystem; } }

        public CGlobalSystem()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("CountryString", 0x00012B01, "");
            Property<String>("StateString", 0x00012B02, "");
            Property<String>("CityString", 0x00012B03, "");
            Property<String>("CompanyString", 0x00012B04, "");
            Property<String>("BuildingString", 0x00012B05, "");
            Property<String>("RegionString", 0x00012B06, "");
            Child<CSNMPSettings>("SNMP");
            ChildArray<CCommand>("CommandList");
        }

        public CGlobalSystem(CGlobalSystem globalsystem) : this()
        {
            SetValues(globalsystem);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String CountryString
        {
            get { return Get<String>("CountryString"); }
            set { Set("CountryString", value); }
        }

        public String StateString
        {
            get { return Get<String>("StateString"); }
            set { Set("StateString", value); }
        }

        public String CityString
        {
            get { return Get<String>("CityString"); }
            set { Set("CityString", value); }
        }

        public String CompanyString
        {
            get { return Get<String>("CompanyString"); }
            set { Set("CompanyString", value); }
        }

        public String BuildingString
        {
            get { return Get<String>("BuildingString"); }
            set { Set("BuildingString", value); }
        }

        public String RegionString
        {
            get { return Get<String>("RegionString"); }
            set { Set("RegionString", value); }
        }

        public CSNMPSettings SNMP
        {
            get { return Get<CSNMPSettings>("SNMP"); }
            set { Set("SNMP", value); }
        }

        public CCommand[] CommandList
        {
            get { return Get<CCommand[]>("CommandList"); }
            set { Set("CommandList", value); }
        }

        public void SetValues(CGlobalSystem globalsystem)
        {
            base.SetValues(globalsystem);
        }
    }

    /// <summary>
    /// Version-3 command GpioOutputPinUpdate with the members of IGpioOutputPinUpdate.
    /// </summary>
    public class CGpioOutputPinUpdate : CRoomRObj, IGpioOutputPinUpdate
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CGpioOutputPinUpdate; } }

        protected override bool Located { get { return false; } }

        public CGpioOutputPinUpdate()
        {
            Property<String>("Message", 0x00021301, "");
            Property<Boolean>("SuccessStatus", 0x00021302, true);
            Property<Byte>("OutputConnector", 0x00021303, 0);
            Property<Byte>("OutputPinNumber", 0x00021304, 0);
            Property<Byte>("OutputPinState", 0x00021305, 0);
        }

        public CGpioOutputPinUpdate(CGpioOutputPinUpdate gpiooutputpinupdate) : this()
        {
            SetValues(gpiooutputpinupdate);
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

        public void SetValues(CGpioOutputPinUpdate gpiooutputpinupdate)
        {
            base.SetValues(gpiooutputpinupdate);
        }
    }

    /// <summary>
    /// Version-3 object GraphicEqualizer with the members of IGraphicEqualizer.
    /// </summary>
    public class CGraphicEqualizer : CRoomRObj, IGraphicEqualizer
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GraphicEqualizer; } }

        public CGraphicEqualizer()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("EqAction", 0x00012401, 0);
            ChildArray<CEQBand>("EQBand");
        }

        public CGraphicEqualizer(CGraphicEqualizer graphicequalizer) : this()
        {
            SetValues(graphicequalizer);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte EqAction
        {
            get { return Get<Byte>("EqAction"); }
            set { Set("EqAction", value); }
        }

        public CEQBand[] EQBand
        {
            get { return Get<CEQBand[]>("EQBand"); }
            set { Set("EQBand", value); }
        }

        public void SetValues(CGraphicEqualizer graphicequalizer)
        {
            base.SetValues(graphicequalizer);
        }
    }

    /// <summary>
    /// Version-3 object KernelRoomChannel with the members of IKernelRoomChannel.
    /// </summary>
    public class CKernelRoomChannel : CRoomRObj, IKernelRoomChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.KernelRoomChannel; } }

        public CKernelRoomChannel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<UInt32>("KernelRoomChannelID", 0x00015A01, 0);
            Property<UInt32>("PhysRoomID", 0x00015A02, 0);
        }

        public CKernelRoomChannel(CKernelRoomChannel kernelroomchannel) : this()
        {
            SetValues(kernelroomchannel);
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

        public UInt32 KernelRoomChannelID
        {
            get { return Get<UInt32>("KernelRoomChannelID"); }
            set { Set("KernelRoomChannelID", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public void SetValues(CKernelRoomChannel kernelroomchannel)
        {
            base.SetValues(kernelroomchannel);
        }
    }

    /// <summary>
    /// Version-3 object Limiter with the members of ILimiter.
    /// </summary>
    public class CLimiter : CRoomRObj, ILimiter
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Limiter; } }

        public CLimiter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00012601, 0);
            Property<Decimal>("Threshold", 0x00012602, 0M);
            Property<Byte>("EnableSoftClip", 0x00012603, 0);
        }

        public CLimiter(CLimiter limiter) : this()
        {
            SetValues(limiter);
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

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public Byte EnableSoftClip
        {
            get { return Get<Byte>("EnableSoftClip"); }
            set { Set("EnableSoftClip", value); }
        }

        public void SetValues(CLimiter limiter)
        {
            base.SetValues(limiter);
        }
    }

    /// <summary>
    /// Version-3 object Macro with the members of IMacro.
    /// </summary>
    public class CMacro : CRoomRObj, IMacro
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Macro; } }

        public CMacro()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("Description", 0x00015F01, "");
            ChildArray<CCommand>("BinaryCommands");
            ChildArray<CCommandString>("CommandStrings");
        }

        public CMacro(CMacro macro) : this()
        {
            SetValues(macro);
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

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public CCommand[] BinaryCommands
        {
            get { return Get<CCommand[]>("BinaryCommands"); }
            set { Set("BinaryCommands", value); }
        }

        public CCommandString[] CommandStrings
        {
            get { return Get<CCommandString[]>("CommandStrings"); }
            set { Set("CommandStrings", value); }
        }

        public void SetValues(CMacro macro)
        {
            base.SetValues(macro);
        }
    }

    /// <summary>
    /// Version-3 command MacroDelay with the members of IMacroDelay.
    /// </summary>
    public class CMacroDelay : CRoomRObj, IMacroDelay
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CMacroDelay; } }

        protected override bool Located { get { return false; } }

        public CMacroDelay()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Boolean>("SuccessStatus", 0x00021101, true);
            Property<Decimal>("DelayTime", 0x00021102, 0);
        }

        public CMacroDelay(CMacroDelay macrodelay) : this()
        {
            SetValues(macrodelay);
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

        public Decimal DelayTime
        {
            get { return Get<Decimal>("DelayTime"); }
            set { Set("DelayTime", value); }
        }

        public void SetValues(CMacroDelay macrodelay)
        {
            base.SetValues(macrodelay);
        }
    }

    /// <summary>
    /// Version-3 object Meter with the members of IMeter.
    /// </summary>
    public class CMeter : CRoomRObj, IMeter
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Meter; } }

        public CMeter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("MeterGranularity", 0x00014601, 0);
            Property<Byte>("MeterType", 0x00014602, 0);
            Property<Decimal>("Level", 0x00014603, 0M);
            Property<Byte>("ChannelPresence", 0x00014604, 0);
        }

        public CMeter(CMeter meter) : this()
        {
            SetValues(meter);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte MeterGranularity
        {
            get { return Get<Byte>("MeterGranularity"); }
            set { Set("MeterGranularity", value); }
        }

        public Byte MeterType
        {
            get { return Get<Byte>("MeterType"); }
            set { Set("MeterType", value); }
        }

        public Decimal Level
        {
            get { return Get<Decimal>("Level"); }
            set { Set("Level", value); }
        }

        public Byte ChannelPresence
        {
            get { return Get<Byte>("ChannelPresence"); }
            set { Set("ChannelPresence", value); }
        }

        public void SetValues(CMeter meter)
        {
            base.SetValues(meter);
        }
    }

    /// <summary>
    /// Version-3 command MeterCmd with the members of IMeterCmd.
    /// </summary>
    public class CMeterCmd : CRoomRObj, IMeterCmd
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CMeterCmd; } }

        protected override bool Located { get { return false; } }

        public CMeterCmd()
        {
            Property<Boolean>("SuccessStatus", 0x00020601, true);
            Property<Byte>("Enable", 0x00020602, 0);
            Property<String>("Message", 0x00020603, "");
            Property<Byte>("Count", 0x00020604, 0);
            ChildArray<CMeter>("Meter");
        }

        public CMeterCmd(CMeterCmd metercmd) : this()
        {
            SetValues(metercmd);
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

        public Byte Count
        {
            get { return Get<Byte>("Count"); }
            set { Set("Count", value); }
        }

        public CMeter[] Meter
        {
            get { return Get<CMeter[]>("Meter"); }
            set { Set("Meter", value); }
        }

        public void SetValues(CMeterCmd metercmd)
        {
            base.SetValues(metercmd);
        }
    }

    /// <summary>
    /// Version-3 command NotchFilterCmd with the members of INotchFilterCmd.
    /// </summary>
    public class CNotchFilterCmd : CRoomRObj, INotchFilterCmd
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CNotchFilterCmd; } }

        public CNotchFilterCmd()
        {
            Property<Decimal>("Frequency", 0x00022001, 0M);
            Property<Decimal>("Bandwidth", 0x00022002, 0M);
            Property<Boolean>("SuccessStatus", 0x00022003, true);
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00022004, 0);
            Property<String>("Message", 0x00022005, "");
            Property<String>("GroupName", 0x00022006, "");
            Property<UInt32>("GroupID", 0x00022007, 0);
            Property<UInt16>("GroupType", 0x00022008, 0);
        }

        public CNotchFilterCmd(CNotchFilterCmd notchfiltercmd) : this()
        {
            SetValues(notchfiltercmd);
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public Decimal Bandwidth
        {
            get { return Get<Decimal>("Bandwidth"); }
            set { Set("Bandwidth", value); }
        }

        public Boolean SuccessStatus
        {
            get { return Get<Boolean>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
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

        public UInt16 GroupType
        {
            get { return Get<UInt16>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public void SetValues(CNotchFilterCmd notchfiltercmd)
        {
            base.SetValues(notchfiltercmd);
        }
    }

    /// <summary>
    /// Version-3 object PLinkDeviceAllocation with the members of IPLinkDeviceAllocation.
    /// </summary>
    public class CPLinkDeviceAllocation : CRoomRObj, IPLinkDeviceAllocation
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PLinkDeviceAllocation; } }

        public CPLinkDeviceAllocation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("DeviceID", 0x00015801, 0);
            Property<Byte>("Index", 0x00015802, 0);
            Property<UInt32>("PhysRoomID", 0x00015803, 0);
            Property<UInt32>("PLinkDeviceID", 0x00015804, 0);
        }

        public CPLinkDeviceAllocation(CPLinkDeviceAllocation plinkdeviceallocation) : this()
        {
            SetValues(plinkdeviceallocation);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public UInt32 PLinkDeviceID
        {
            get { return Get<UInt32>("PLinkDeviceID"); }
            set { Set("PLinkDeviceID", value); }
        }

        public void SetValues(CPLinkDeviceAllocation plinkdeviceallocation)
        {
            base.SetValues(plinkdeviceallocation);
        }
    }

    /// <summary>
    /// Version-3 object PhoneBook with the members of IPhoneBook.
    /// </summary>
    public class CPhoneBook : CRoomRObj, IPhoneBook
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PhoneBook; } }

        public CPhoneBook()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            ChildArray<CPhoneBookEntry>("PhoneBookEntry");
        }

        public CPhoneBook(CPhoneBook phonebook) : this()
        {
            SetValues(phonebook);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public CPhoneBookEntry[] PhoneBookEntry
        {
            get { return Get<CPhoneBookEntry[]>("PhoneBookEntry"); }
            set { Set("PhoneBookEntry", value); }
        }

        public void SetValues(CPhoneBook phonebook)
        {
            base.SetValues(phonebook);
        }
    }

    /// <summary>
    /// Version-3 object PhoneBookEntry with the members of IPhoneBookEntry.
    /// </summary>
    public class CPhoneBookEntry : CRoomRObj, IPhoneBookEntry
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PhoneBookEntry; } }

        public CPhoneBookEntry()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<String>("PhoneNumber", 0x00014001, "");
            Property<Boolean>("HasValidData", 0x00014002, false);
            Property<Byte>("SpeedDial", 0x00014003, 0);
        }

        public CPhoneBookEntry(CPhoneBookEntry phonebookentry) : this()
        {
            SetValues(phonebookentry);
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

        public String PhoneNumber
        {
            get { return Get<String>("PhoneNumber"); }
            set { Set("PhoneNumber", value); }
        }

        public Boolean HasValidData
        {
            get { return Get<Boolean>("HasValidData"); }
            set { Set("HasValidData", value); }
        }

        public Byte SpeedDial
        {
            get { return Get<Byte>("SpeedDial"); }
            set { Set("SpeedDial", value); }
        }

        public void SetValues(CPhoneBookEntry phonebookentry)
        {
            base.SetValues(phonebookentry);
        }
    }

    /// <summary>
    /// Version-3 object PhysicalRoom with the members of IPhysicalRoom.
    /// </summary>
    public class CPhysicalRoom : CRoomRObj, IPhysicalRoom
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PhysicalRoom; } }

        public CPhysicalRoom()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<UInt16>("Width", 0x00014701, 0);
            Property<UInt16>("Height", 0x00014702, 0);
            Property<Boolean>("IsSystemRoom", 0x00014703, false);
            Property<Byte>("OrderIndex", 0x00014704, 0);
            Property<UInt32>("NextSubroomID", 0x00014705, 0);
            Property<UInt32>("NextPhysicalComponentID", 0x00014706, 0);
            Property<UInt32>("NextDividerID", 0x00014707, 0);
            Property<UInt32>("NextRoutableID", 0x00014708, 0);
            Property<UInt32>("NextGatingGroupID", 0x00014709, 0);
            Property<UInt32>("NextScheduledEventID", 0x0001470A, 0);
            ChildArray<CTimedEvent>("TimedEvents");
            ChildArray<CVirtualReference>("VirtualReferences");
            ChildArray<CCommand>("Commands");
            ChildArray<CSubroom>("Subrooms");
            ChildArray<CPhysicalComponent>("PhysicalComponents");
            ChildArray<CDivider>("Dividers");
            ChildArray<CComponentGroup>("ComponentGroups");
            ChildArray<CLogicalComponent>("LogicalComponents");
            ChildArray<CRoomChannel>("RoomChannels");
            ChildArray<CDeviceResource>("DeviceResources");
            ChildArray<CGPIOPin>("GPIOStatusPins");
            ChildArray<CGPIOPin>("GPIOControlPins");
            ChildArray<CGatingGroup>("GatingGroups");
            ChildArray<CMacro>("Macros");
            ChildArray<CController>("Controllers");
        }

        public CPhysicalRoom(CPhysicalRoom physicalroom) : this()
        {
            SetValues(physicalroom);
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

        public UInt16 Width
        {
            get { return Get<UInt16>("Width"); }
            set { Set("Width", value); }
        }

        public UInt16 Height
        {
            get { return Get<UInt16>("Height"); }
            set { Set("Height", value); }
        }

        public Boolean IsSystemRoom
        {
            get { return Get<Boolean>("IsSystemRoom"); }
            set { Set("IsSystemRoom", value); }
        }

        public Byte OrderIndex
        {
            get { return Get<Byte>("OrderIndex"); }
            set { Set("OrderIndex", value); }
        }

        public UInt32 NextSubroomID
        {
            get { return Get<UInt32>("NextSubroomID"); }
            set { Set("NextSubroomID", value); }
        }

        public UInt32 NextPhysicalComponentID
        {
            get { return Get<UInt32>("NextPhysicalComponentID"); }
            set { Set("NextPhysicalComponentID", value); }
        }

        public UInt32 NextDividerID
        {
            get { return Get<UInt32>("NextDividerID"); }
            set { Set("NextDividerID", value); }
        }

        public UInt32 NextRoutableID
        {
            get { return Get<UInt32>("NextRoutableID"); }
            set { Set("NextRoutableID", value); }
        }

        public UInt32 NextGatingGroupID
        {
            get { return Get<UInt32>("NextGatingGroupID"); }
            set { Set("NextGatingGroupID", value); }
        }

        public UInt32 NextScheduledEventID
        {
            get { return Get<UInt32>("NextScheduledEventID"); }
            set { Set("NextScheduledEventID", value); }
        }

        public CTimedEvent[] TimedEvents
        {
            get { return Get<CTimedEvent[]>("TimedEvents"); }
            set { Set("TimedEvents", value); }
        }

        public CVirtualReference[] VirtualReferences
        {
            get { return Get<CVirtualReference[]>("VirtualReferences"); }
            set { Set("VirtualReferences", value); }
        }

        public CCommand[] Commands
        {
            get { return Get<CCommand[]>("Commands"); }
            set { Set("Commands", value); }
        }

        public CSubroom[] Subrooms
        {
            get { return Get<CSubroom[]>("Subrooms"); }
            set { Set("Subrooms", value); }
        }

        public CPhysicalComponent[] PhysicalComponents
        {
            get { return Get<CPhysicalComponent[]>("PhysicalComponents"); }
            set { Set("PhysicalComponents", value); }
        }

        public CDivider[] Dividers
        {
            get { return Get<CDivider[]>("Dividers"); }
            set { Set("Dividers", value); }
        }

        public CComponentGroup[] ComponentGroups
        {
            get { return Get<CComponentGroup[]>("ComponentGroups"); }
            set { Set("ComponentGroups", value); }
        }

        public CLogicalComponent[] LogicalComponents
        {
            get { return Get<CLogicalComponent[]>("LogicalComponents"); }
            set { Set("LogicalComponents", value); }
        }

        public CRoomChannel[] RoomChannels
        {
            get { return Get<CRoomChannel[]>("RoomChannels"); }
            set { Set("RoomChannels", value); }
        }

        public CDeviceResource[] DeviceResources
        {
            get { return Get<CDeviceResource[]>("DeviceResources"); }
            set { Set("DeviceResources", value); }
        }

        public CGPIOPin[] GPIOStatusPins
        {
            get { return Get<CGPIOPin[]>("GPIOStatusPins"); }
            set { Set("GPIOStatusPins", value); }
        }

        public CGPIOPin[] GPIOControlPins
        {
            get { return Get<CGPIOPin[]>("GPIOControlPins"); }
            set { Set("GPIOControlPins", value); }
        }

        public CGatingGroup[] GatingGroups
        {
            get { return Get<CGatingGroup[]>("GatingGroups"); }
            set { Set("GatingGroups", value); }
        }

        public CMacro[] Macros
        {
            get { return Get<CMacro[]>("Macros"); }
            set { Set("Macros", value); }
        }

        public CController[] Controllers
        {
            get { return Get<CController[]>("Controllers"); }
            set { Set("Controllers", value); }
        }

        public void SetValues(CPhysicalRoom physicalroom)
        {
            base.SetValues(physicalroom);
        }
    }

    /// <summary>
    /// Version-3 object Preset with the members of IPreset.
    /// </summary>
    public class CPreset : CConfig, IPreset
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Preset; } }

        public CPreset()
        {
            ChildArray<CIDList>("DeviceResourceIDs");
            ChildArray<CIDList>("GatingGroupIDs");
            ChildArray<CIDList>("GPIOIDs");
            ChildArray<CIDList>("LogicalComponentIDs");
            ChildArray<CIDList>("TimerIDs");
        }

        public CPreset(CPreset preset) : this()
        {
            SetValues(preset);
        }

        public CIDList[] DeviceResourceIDs
        {
            get { return Get<CIDList[]>("DeviceResourceIDs"); }
            set { Set("DeviceResourceIDs", value); }
        }

        public CIDList[] GatingGroupIDs
        {
            get { return Get<CIDList[]>("GatingGroupIDs"); }
            set { Set("GatingGroupIDs", value); }
        }

        public CIDList[] GPIOIDs
        {
            get { return Get<CIDList[]>("GPIOIDs"); }
            set { Set("GPIOIDs", value); }
        }

        public CIDList[] LogicalComponentIDs
        {
            get { return Get<CIDList[]>("LogicalComponentIDs"); }
            set { Set("LogicalComponentIDs", value); }
        }

        public CIDList[] TimerIDs
        {
            get { return Get<CIDList[]>("TimerIDs"); }
            set { Set("TimerIDs", value); }
        }

        public void SetValues(CPreset preset)
        {
            base.SetValues(preset);
        }
    }

    /// <summary>
    /// Version-3 object RedundantDevInfo with the members of IRedundantDevInfo.
    /// </summary>
    public class CRedundantDevInfo : CRoomRObj, IRedundantDevInfo
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.RedundantDevInfo; } }

        protected override bool Located { get { return false; } }

        public CRedundantDevInfo()
        {
            Child<CEthernetValues>("EthernetValues");
        }

        public CRedundantDevInfo(CRedundantDevInfo redundantdevinfo) : this()
        {
            SetValues(redundantdevinfo);
        }

        public CEthernetValues EthernetValues
        {
            get { return Get<CEthernetValues>("EthernetValues"); }
            set { Set("EthernetValues", value); }
        }

        public void SetValues(CRedundantDevInfo redundantdevinfo)
        {
            base.SetValues(redundantdevinfo);
        }
    }

    /// <summary>
    /// Version-3 object SMTP with the members of ISMTP.
    /// </summary>
    public class CSMTP : CRoomRObj, ISMTP
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SMTP; } }

        protected override bool Located { get { return false; } }

        public CSMTP()
        {
            Property<String>("EmailGroup", 0x00016B01, "");
            Property<String>("EmailRoute", 0x00016B02, "");
            Property<Boolean>("UseSMTP", 0x00016B03, false);
        }

        public CSMTP(CSMTP smtp) : this()
        {
            SetValues(smtp);
        }

        public String EmailGroup
        {
            get { return Get<String>("EmailGroup"); }
            set { Set("EmailGroup", value); }
        }

        public String EmailRoute
        {
            get { return Get<String>("EmailRoute"); }
            set { Set("EmailRoute", value); }
        }

        public Boolean UseSMTP
        {
            get { return Get<Boolean>("UseSMTP"); }
            set { Set("UseSMTP", value); }
        }

        public void SetValues(CSMTP smtp)
        {
            base.SetValues(smtp);
        }
    }

    /// <summary>
    /// Version-3 object SNMPSettings with the members of ISNMPSettings.
    /// </summary>
    public class CSNMPSettings : CRoomRObj, ISNMPSettings
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SNMPSettings; } }

        public CSNMPSettings()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte[]>("SNMPUserId", 0x00012C01, new Byte[0]);
            Property<Byte[]>("SNMPUserAuthorizationKey", 0x00012C02, new Byte[0]);
            Property<Byte[]>("SNMPPrivacyKey", 0x00012C03, new Byte[0]);
            Property<String>("Context", 0x00012C04, "");
            Property<String>("PrivateCommunity", 0x00012C05, "");
            Property<String>("PublicCommunity", 0x00012C06, "");
            Property<String>("UserName", 0x00012C07, "");
            Property<Byte>("AuthenticationEnable", 0x00012C08, 0);
            Property<Byte>("PrivacyEnable", 0x00012C09, 0);
            Property<Int32>("ManagerPort", 0x00012C0A, 0);
            Property<String>("ManagerIP", 0x00012C0B, "");
        }

        public CSNMPSettings(CSNMPSettings snmpsettings) : this()
        {
            SetValues(snmpsettings);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte[] SNMPUserId
        {
            get { return Get<Byte[]>("SNMPUserId"); }
            set { Set("SNMPUserId", value); }
        }

        public Byte[] SNMPUserAuthorizationKey
        {
            get { return Get<Byte[]>("SNMPUserAuthorizationKey"); }
            set { Set("SNMPUserAuthorizationKey", value); }
        }

        public Byte[] SNMPPrivacyKey
        {
            get { return Get<Byte[]>("SNMPPrivacyKey"); }
            set { Set("SNMPPrivacyKey", value); }
        }

        public String Context
        {
            get { return Get<String>("Context"); }
            set { Set("Context", value); }
        }

        public String PrivateCommunity
        {
            get { return Get<String>("PrivateCommunity"); }
            set { Set("PrivateCommunity", value); }
        }

        public String PublicCommunity
        {
            get { return Get<String>("PublicCommunity"); }
            set { Set("PublicCommunity", value); }
        }

        public String UserName
        {
            get { return Get<String>("UserName"); }
            set { Set("UserName", value); }
        }

        public Byte AuthenticationEnable
        {
            get { return Get<Byte>("AuthenticationEnable"); }
            set { Set("AuthenticationEnable", value); }
        }

        public Byte PrivacyEnable
        {
            get { return Get<Byte>("PrivacyEnable"); }
            set { Set("PrivacyEnable", value); }
        }

        public Int32 ManagerPort
        {
            get { return Get<Int32>("ManagerPort"); }
            set { Set("ManagerPort", value); }
        }

        public String ManagerIP
        {
            get { return Get<String>("ManagerIP"); }
            set { Set("ManagerIP", value); }
        }

        public void SetValues(CSNMPSettings snmpsettings)
        {
            base.SetValues(snmpsettings);
        }
    }

    /// <summary>
    /// Version-3 object SerialPort with the members of ISerialPort.
    /// </summary>
    public class CSerialPort : CRoomRObj, ISerialPort
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SerialPort; } }

        public CSerialPort()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("BaudRate", 0x00016701, 0);
            Property<Byte>("FlowControl", 0x00016702, 0);
            Property<Byte>("DataBits", 0x00016703, 0);
            Property<Byte>("StopBits", 0x00016704, 0);
            Property<Byte>("Parity", 0x00016705, 0);
            Property<Byte>("Echo", 0x00016706, 0);
        }

        public CSerialPort(CSerialPort serialport) : this()
        {
            SetValues(serialport);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte BaudRate
        {
            get { return Get<Byte>("BaudRate"); }
            set { Set("BaudRate", value); }
        }

        public Byte FlowControl
        {
            get { return Get<Byte>("FlowControl"); }
            set { Set("FlowControl", value); }
        }

        public Byte DataBits
        {
            get { return Get<Byte>("DataBits"); }
            set { Set("DataBits", value); }
        }

        public Byte StopBits
        {
            get { return Get<Byte>("StopBits"); }
            set { Set("StopBits", value); }
        }

        public Byte Parity
        {
            get { return Get<Byte>("Parity"); }
            set { Set("Parity", value); }
        }

        public Byte Echo
        {
            get { return Get<Byte>("Echo"); }
            set { Set("Echo", value); }
        }

        public void SetValues(CSerialPort serialport)
        {
            base.SetValues(serialport);
        }
    }

    /// <summary>
    /// Version-3 command SetSystemFileCmd with the members of ISetSystemFileCmd.
    /// </summary>
    public class CSetSystemFileCmd : CRoomRObj, ISetSystemFileCmd
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CSetSystemFileCmd; } }

        protected override bool Located { get { return false; } }

        public CSetSystemFileCmd()
        {
            Property<Boolean>("SuccessStatus", 0x00020B01, true);
            Property<String>("BinaryFilename", 0x00020B02, "");
            Property<String>("Message", 0x00020B03, "");
            Property<Byte[]>("SDFValueArray", 0x00020B04, new Byte[0]);
            Property<UInt32>("SDFValueArrayLength", 0x00020B05, 0);
        }

        public CSetSystemFileCmd(CSetSystemFileCmd setsystemfilecmd) : this()
        {
            SetValues(setsystemfilecmd);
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

        public void SetValues(CSetSystemFileCmd setsystemfilecmd)
        {
            base.SetValues(setsystemfilecmd);
        }
    }

    /// <summary>
    /// Version-3 object SoundMask with the members of ISoundMask.
    /// </summary>
    public class CSoundMask : CRoomRObj, ISoundMask
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SoundMask; } }

        public CSoundMask()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("SoundMaskMode", 0x00012201, 0);
            Property<UInt16>("SoundMaskTimer", 0x00012202, 0);
            Property<Byte>("Enable", 0x00012203, 0);
            Property<Decimal>("Level", 0x00012204, 0M);
        }

        public CSoundMask(CSoundMask soundmask) : this()
        {
            SetValues(soundmask);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte SoundMaskMode
        {
            get { return Get<Byte>("SoundMaskMode"); }
            set { Set("SoundMaskMode", value); }
        }

        public UInt16 SoundMaskTimer
        {
            get { return Get<UInt16>("SoundMaskTimer"); }
            set { Set("SoundMaskTimer", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Decimal Level
        {
            get { return Get<Decimal>("Level"); }
            set { Set("Level", value); }
        }

        public void SetValues(CSoundMask soundmask)
        {
            base.SetValues(soundmask);
        }
    }

    /// <summary>
    /// Version-3 command StackDateTimeCmd with the members of IStackDateTimeCmd.
    /// </summary>
    public class CStackDateTimeCmd : CRoomRObj, IStackDateTimeCmd
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CStackDateTimeCmd; } }

        protected override bool Located { get { return false; } }

        public CStackDateTimeCmd()
        {
            Property<String>("Message", 0x00022201, "");
            Property<Boolean>("SuccessStatus", 0x00022202, true);
            Property<String>("Time", 0x00022203, "");
            Property<Boolean>("ToDevice", 0x00022204, false);
        }

        public CStackDateTimeCmd(CStackDateTimeCmd stackdatetimecmd) : this()
        {
            SetValues(stackdatetimecmd);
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

        public void SetValues(CStackDateTimeCmd stackdatetimecmd)
        {
            base.SetValues(stackdatetimecmd);
        }
    }

    /// <summary>
    /// Version-3 object Sundance with the members of ISundance.
    /// </summary>
    public class CSundance : CRoomRObj, ISundance
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Sundance; } }

        protected override bool Located { get { return false; } }

        public CSundance()
        {
            Child<CGRDevice>("GRDevice");
            Property<UInt32>("BasicMicrophoneCount", 0x00017401, 0);
            Property<UInt32>("OutputGRCount", 0x00017402, 0);
        }

        public CSundance(CSundance sundance) : this()
        {
            SetValues(sundance);
        }

        public CGRDevice GRDevice
        {
            get { return Get<CGRDevice>("GRDevice"); }
            set { Set("GRDevice", value); }
        }

        public UInt32 BasicMicrophoneCount
        {
            get { return Get<UInt32>("BasicMicrophoneCount"); }
            set { Set("BasicMicrophoneCount", value); }
        }

        public UInt32 OutputGRCount
        {
            get { return Get<UInt32>("OutputGRCount"); }
            set { Set("OutputGRCount", value); }
        }

        public void SetValues(CSundance sundance)
        {
            base.SetValues(sundance);
        }
    }

    /// <summary>
    /// Version-3 object SundanceKernel with the members of ISundanceKernel.
    /// </summary>
    public class CSundanceKernel : CRoomRObj, ISundanceKernel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SundanceKernel; } }

        public CSundanceKernel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Child<CGRDevice>("Device");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            Child<CTimedEvents>("TimedEvents");
            ChildArray<CGPIOPin>("GPIOPin");
            ChildArray<CMacro>("Macro");
            ChildArray<COutputGR>("OutputGR");
        }

        public CSundanceKernel(CSundanceKernel sundancekernel) : this()
        {
            SetValues(sundancekernel);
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

        public CGRDevice Device
        {
            get { return Get<CGRDevice>("Device"); }
            set { Set("Device", value); }
        }

        public CBasicMicrophone[] BasicMicrophone
        {
            get { return Get<CBasicMicrophone[]>("BasicMicrophone"); }
            set { Set("BasicMicrophone", value); }
        }

        public CTimedEvents TimedEvents
        {
            get { return Get<CTimedEvents>("TimedEvents"); }
            set { Set("TimedEvents", value); }
        }

        public CGPIOPin[] GPIOPin
        {
            get { return Get<CGPIOPin[]>("GPIOPin"); }
            set { Set("GPIOPin", value); }
        }

        public CMacro[] Macro
        {
            get { return Get<CMacro[]>("Macro"); }
            set { Set("Macro", value); }
        }

        public COutputGR[] OutputGR
        {
            get { return Get<COutputGR[]>("OutputGR"); }
            set { Set("OutputGR", value); }
        }

        public void SetValues(CSundanceKernel sundancekernel)
        {
            base.SetValues(sundancekernel);
        }
    }

    /// <summary>
    /// Version-3 object TimedEvent with the members of ITimedEvent.
    /// </summary>
    public class CTimedEvent : CRoomRObj, ITimedEvent
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Event; } }

        public CTimedEvent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<Boolean>("HasValidData", 0x00012901, false);
            Property<UInt16>("EndTime", 0x00012902, 0);
            Property<UInt16>("StartTime", 0x00012903, 0);
            Property<Byte>("NumberOccurrences", 0x00012904, 0);
            Property<Byte>("RepeatCount", 0x00012905, 0);
            Property<String>("StartDate", 0x00012906, "");
            Property<String>("EndDate", 0x00012907, "");
            Property<String>("Description", 0x00012908, "");
            Property<UInt16>("EventType", 0x00012909, 0);
            Property<Byte>("WeekdayRecurrence", 0x0001290A, 0);
            Property<UInt16>("MonthlyRecurrenceType", 0x0001290B, 0);
            Property<Boolean>("HasExpirationTime", 0x0001290C, false);
            Property<Byte>("WeeklyRecurrence", 0x0001290D, 0);
        }

        public CTimedEvent(CTimedEvent timedevent) : this()
        {
            SetValues(timedevent);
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

        public Boolean HasValidData
        {
            get { return Get<Boolean>("HasValidData"); }
            set { Set("HasValidData", value); }
        }

        public UInt16 EndTime
        {
            get { return Get<UInt16>("EndTime"); }
            set { Set("EndTime", value); }
        }

        public UInt16 StartTime
        {
            get { return Get<UInt16>("StartTime"); }
            set { Set("StartTime", value); }
        }

        public Byte NumberOccurrences
        {
            get { return Get<Byte>("NumberOccurrences"); }
            set { Set("NumberOccurrences", value); }
        }

        public Byte RepeatCount
        {
            get { return Get<Byte>("RepeatCount"); }
            set { Set("RepeatCount", value); }
        }

        public String StartDate
        {
            get { return Get<String>("StartDate"); }
            set { Set("StartDate", value); }
        }

        public String EndDate
        {
            get { return Get<String>("EndDate"); }
            set { Set("EndDate", value); }
        }

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public UInt16 EventType
        {
            get { return Get<UInt16>("EventType"); }
            set { Set("EventType", value); }
        }

        public Byte WeekdayRecurrence
        {
            get { return Get<Byte>("WeekdayRecurrence"); }
            set { Set("WeekdayRecurrence", value); }
        }

        public UInt16 MonthlyRecurrenceType
        {
            get { return Get<UInt16>("MonthlyRecurrenceType"); }
            set { Set("MonthlyRecurrenceType", value); }
        }

        public Boolean HasExpirationTime
        {
            get { return Get<Boolean>("HasExpirationTime"); }
            set { Set("HasExpirationTime", value); }
        }

        public Byte WeeklyRecurrence
        {
            get { return Get<Byte>("WeeklyRecurrence"); }
            set { Set("WeeklyRecurrence", value); }
        }

        public void SetValues(CTimedEvent timedevent)
        {
            base.SetValues(timedevent);
        }
    }

    /// <summary>
    /// Version-3 object TimedEvents with the members of ITimedEvents.
    /// </summary>
    public class CTimedEvents : CRoomRObj, ITimedEvents
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.TimedEvents; } }

        public CTimedEvents()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            ChildArray<CTimedEvent>("TimedEvent");
        }

        public CTimedEvents(CTimedEvents timedevents) : this()
        {
            SetValues(timedevents);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public CTimedEvent[] TimedEvent
        {
            get { return Get<CTimedEvent[]>("TimedEvent"); }
            set { Set("TimedEvent", value); }
        }

        public void SetValues(CTimedEvents timedevents)
        {
            base.SetValues(timedevents);
        }
    }

    /// <summary>
    /// Version-3 object VirtualReference with the members of IVirtualReference.
    /// </summary>
    public class CVirtualReference : CRoomRObj, IVirtualReference
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VirtualReference; } }

        public CVirtualReference()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00010000, "");
            Property<Byte>("VirtualReferenceOutput", 0x00013401, 0);
        }

        public CVirtualReference(CVirtualReference virtualreference) : this()
        {
            SetValues(virtualreference);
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

        public Byte VirtualReferenceOutput
        {
            get { return Get<Byte>("VirtualReferenceOutput"); }
            set { Set("VirtualReferenceOutput", value); }
        }

        public void SetValues(CVirtualReference virtualreference)
        {
            base.SetValues(virtualreference);
        }
    }
}
