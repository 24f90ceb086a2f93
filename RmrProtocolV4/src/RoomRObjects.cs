using System;
using System.Linq;

namespace RmrProtocol_V4
{
    /// <summary>
    /// RoomR object AVB of protocol version 4.
    /// </summary>
    public class CAVB : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CAVB; } }

        public CAVB()
        {
            Property<String>("SerialNumber", "");
            Property<String>("MacAddress", "");
            Property<Byte>("NumberTalkers", 0);
            Property<Byte>("NumberListeners", 0);
            Property<Byte>("Linked", 0);
            Child<CVersion>("BlackfinVersion");
            Child<CVersion>("FpgaVersion");
            Child<CVersion>("Version");
            Child<CVersion>("XMOSVersion");
            ChildArray<CAVBStream>("Listeners");
            ChildArray<CAVBStream>("Talkers");
        }

        public String SerialNumber { get { return Get<String>("SerialNumber"); } set { Set("SerialNumber", value); } }
        public String MacAddress { get { return Get<String>("MacAddress"); } set { Set("MacAddress", value); } }
        public Byte NumberTalkers { get { return Get<Byte>("NumberTalkers"); } set { Set("NumberTalkers", value); } }
        public Byte NumberListeners { get { return Get<Byte>("NumberListeners"); } set { Set("NumberListeners", value); } }
        public Byte Linked { get { return Get<Byte>("Linked"); } set { Set("Linked", value); } }
        public CVersion BlackfinVersion { get { return Get<CVersion>("BlackfinVersion"); } set { Set("BlackfinVersion", value); } }
        public CVersion FpgaVersion { get { return Get<CVersion>("FpgaVersion"); } set { Set("FpgaVersion", value); } }
        public CVersion Version { get { return Get<CVersion>("Version"); } set { Set("Version", value); } }
        public CVersion XMOSVersion { get { return Get<CVersion>("XMOSVersion"); } set { Set("XMOSVersion", value); } }
        public CAVBStream[] Listeners { get { return Get<CAVBStream[]>("Listeners"); } set { Set("Listeners", value); } }
        public CAVBStream[] Talkers { get { return Get<CAVBStream[]>("Talkers"); } set { Set("Talkers", value); } }
    }

    /// <summary>
    /// RoomR object AVBStream of protocol version 4.
    /// </summary>
    public class CAVBStream : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CAVBStream; } }

        public CAVBStream()
        {
            Property<UInt64>("StreamID", 0);
            Property<UInt64>("StreamMap", 0);
            Property<UInt32>("StreamState", 0);
            Property<UInt32>("StreamStatus", 0);
            Property<UInt32>("ID", 0);
            Property<Byte>("NumberChannels", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt64 StreamID { get { return Get<UInt64>("StreamID"); } set { Set("StreamID", value); } }
        public UInt64 StreamMap { get { return Get<UInt64>("StreamMap"); } set { Set("StreamMap", value); } }
        public UInt32 StreamState { get { return Get<UInt32>("StreamState"); } set { Set("StreamState", value); } }
        public UInt32 StreamStatus { get { return Get<UInt32>("StreamStatus"); } set { Set("StreamStatus", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte NumberChannels { get { return Get<Byte>("NumberChannels"); } set { Set("NumberChannels", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object AdaptiveVolume of protocol version 4.
    /// </summary>
    public class CAdaptiveVolume : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CAdaptivevolume; } }

        public CAdaptiveVolume()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("AdaptiveVolumeRatio", 0);
            Property<Byte>("Enable", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("Threshold", 0m);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte AdaptiveVolumeRatio { get { return Get<Byte>("AdaptiveVolumeRatio"); } set { Set("AdaptiveVolumeRatio", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public decimal Gain { get { return Get<decimal>("Gain"); } set { Set("Gain", value); } }
        public decimal Threshold { get { return Get<decimal>("Threshold"); } set { Set("Threshold", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object AudioConfiguration of protocol version 4.
    /// </summary>
    public class CAudioConfiguration : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CAudioConfiguration; } }

        public CAudioConfiguration()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CInput>("Inputs");
            ChildArray<CMicrophone>("Microphones");
            ChildArray<COutput>("Outputs");
            ChildArray<CTelcoReceive>("TelcoReceives");
            ChildArray<CTelcoTransmit>("TelcoTransmits");
            ChildArray<CVoipTransmit>("VoipTransmits");
            ChildArray<CUsbTransmit>("UsbTransmits");
            ChildArray<CProcBlock>("ProcBlocks");
            ChildArray<CFader>("Faders");
            ChildArray<CUsbReceive>("UsbReceives");
            ChildArray<CVoipReceive>("VoipReceives");
            ChildArray<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CGatingGroupProps>("GatingGroupPropsObjs");
            ChildArray<CCrosspoint>("Crosspoints");
            ChildArray<CBasicMicrophone>("BasicMicrophones");
            ChildArray<CDanteInput>("DanteInput");
            ChildArray<COutputRef>("AECRefs");
            ChildArray<CEventAction>("EventActions");
            ChildArray<COutputGR>("OutputGRs");
            ChildArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            ChildArray<CDanteOutput>("DanteOutput");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<COutputRefCustomProps>("OutputRefCustomPropsArray");
            ChildArray<COutputRefProps>("OutputRefPropsArray");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CInput[] Inputs { get { return Get<CInput[]>("Inputs"); } set { Set("Inputs", value); } }
        public CMicrophone[] Microphones { get { return Get<CMicrophone[]>("Microphones"); } set { Set("Microphones", value); } }
        public COutput[] Outputs { get { return Get<COutput[]>("Outputs"); } set { Set("Outputs", value); } }
        public CTelcoReceive[] TelcoReceives { get { return Get<CTelcoReceive[]>("TelcoReceives"); } set { Set("TelcoReceives", value); } }
        public CTelcoTransmit[] TelcoTransmits { get { return Get<CTelcoTransmit[]>("TelcoTransmits"); } set { Set("TelcoTransmits", value); } }
        public CVoipTransmit[] VoipTransmits { get { return Get<CVoipTransmit[]>("VoipTransmits"); } set { Set("VoipTransmits", value); } }
        public CUsbTransmit[] UsbTransmits { get { return Get<CUsbTransmit[]>("UsbTransmits"); } set { Set("UsbTransmits", value); } }
        public CProcBlock[] ProcBlocks { get { return Get<CProcBlock[]>("ProcBlocks"); } set { Set("ProcBlocks", value); } }
        public CFader[] Faders { get { return Get<CFader[]>("Faders"); } set { Set("Faders", value); } }
        public CUsbReceive[] UsbReceives { get { return Get<CUsbReceive[]>("UsbReceives"); } set { Set("UsbReceives", value); } }
        public CVoipReceive[] VoipReceives { get { return Get<CVoipReceive[]>("VoipReceives"); } set { Set("VoipReceives", value); } }
        public CSpeakerOutput[] SpeakerOutput { get { return Get<CSpeakerOutput[]>("SpeakerOutput"); } set { Set("SpeakerOutput", value); } }
        public CBeamFormingMicrophone[] BeamFormingMicrophones { get { return Get<CBeamFormingMicrophone[]>("BeamFormingMicrophones"); } set { Set("BeamFormingMicrophones", value); } }
        public CGatingGroupProps[] GatingGroupPropsObjs { get { return Get<CGatingGroupProps[]>("GatingGroupPropsObjs"); } set { Set("GatingGroupPropsObjs", value); } }
        public CCrosspoint[] Crosspoints { get { return Get<CCrosspoint[]>("Crosspoints"); } set { Set("Crosspoints", value); } }
        public CBasicMicrophone[] BasicMicrophones { get { return Get<CBasicMicrophone[]>("BasicMicrophones"); } set { Set("BasicMicrophones", value); } }
        public CDanteInput[] DanteInput { get { return Get<CDanteInput[]>("DanteInput"); } set { Set("DanteInput", value); } }
        public COutputRef[] AECRefs { get { return Get<COutputRef[]>("AECRefs"); } set { Set("AECRefs", value); } }
        public CEventAction[] EventActions { get { return Get<CEventAction[]>("EventActions"); } set { Set("EventActions", value); } }
        public COutputGR[] OutputGRs { get { return Get<COutputGR[]>("OutputGRs"); } set { Set("OutputGRs", value); } }
        public CConvergeMatrixEvent[] ConvergeMatrixEvents { get { return Get<CConvergeMatrixEvent[]>("ConvergeMatrixEvents"); } set { Set("ConvergeMatrixEvents", value); } }
        public CDanteOutput[] DanteOutput { get { return Get<CDanteOutput[]>("DanteOutput"); } set { Set("DanteOutput", value); } }
        public CStandardMicrophone[] StandardMicrophone { get { return Get<CStandardMicrophone[]>("StandardMicrophone"); } set { Set("StandardMicrophone", value); } }
        public COutputRefCustomProps[] OutputRefCustomPropsArray { get { return Get<COutputRefCustomProps[]>("OutputRefCustomPropsArray"); } set { Set("OutputRefCustomPropsArray", value); } }
        public COutputRefProps[] OutputRefPropsArray { get { return Get<COutputRefProps[]>("OutputRefPropsArray"); } set { Set("OutputRefPropsArray", value); } }
    }

    /// <summary>
    /// RoomR object AudioPresence of protocol version 4.
    /// </summary>
    public class CAudioPresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CAudioPresence; } }

        public CAudioPresence()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("PresenceValue", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte PresenceValue { get { return Get<Byte>("PresenceValue"); } set { Set("PresenceValue", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object AutomaticGainControl of protocol version 4.
    /// </summary>
    public class CAutomaticGainControl : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CAutomaticGainControl; } }

        public CAutomaticGainControl()
        {
            Property<UInt32>("ID", 0);
            Property<decimal>("Threshold", 0m);
            Property<decimal>("Target", 0m);
            Property<UInt16>("Attack", 0);
            Property<Byte>("Enable", 0);
            Property<decimal>("Gain", 0m);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public decimal Threshold { get { return Get<decimal>("Threshold"); } set { Set("Threshold", value); } }
        public decimal Target { get { return Get<decimal>("Target"); } set { Set("Target", value); } }
        public UInt16 Attack { get { return Get<UInt16>("Attack"); } set { Set("Attack", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public decimal Gain { get { return Get<decimal>("Gain"); } set { Set("Gain", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object BFZone of protocol version 4.
    /// </summary>
    public class CBFZone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CBFZone; } }

        public CBFZone()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Child<CLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public CLocationID RoomLocationID { get { return Get<CLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object BasicMicrophone of protocol version 4.
    /// </summary>
    public class CBasicMicrophone : CInput
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CBasicMicrophone; } }

        public CBasicMicrophone()
        {
            Property<Byte>("PhantomPowerEnable", 0);
            Property<Byte>("CoarseGain", 0);
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CFilter>("Filter", 4);
        }

        public Byte PhantomPowerEnable { get { return Get<Byte>("PhantomPowerEnable"); } set { Set("PhantomPowerEnable", value); } }
        public Byte CoarseGain { get { return Get<Byte>("CoarseGain"); } set { Set("CoarseGain", value); } }
        public CGate Gate { get { return Get<CGate>("Gate"); } set { Set("Gate", value); } }
        public CNoiseCancellation NoiseCancellation { get { return Get<CNoiseCancellation>("NoiseCancellation"); } set { Set("NoiseCancellation", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object BeamForm2DeviceProps of protocol version 4.
    /// </summary>
    public class CBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CBeamForm2DeviceProps; } }

        public CBeamForm2DeviceProps()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<Int16>("BeamConfiguration", 0);
            Property<String>("PLinkDeviceTypeName", "");
            Property<Int16>("PLinkOrder", 0);
            Property<String>("SerialNumber", "");
            Property<UInt16>("VirtualConnectorIndex", 0);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public Int16 BeamConfiguration { get { return Get<Int16>("BeamConfiguration"); } set { Set("BeamConfiguration", value); } }
        public String PLinkDeviceTypeName { get { return Get<String>("PLinkDeviceTypeName"); } set { Set("PLinkDeviceTypeName", value); } }
        public Int16 PLinkOrder { get { return Get<Int16>("PLinkOrder"); } set { Set("PLinkOrder", value); } }
        public String SerialNumber { get { return Get<String>("SerialNumber"); } set { Set("SerialNumber", value); } }
        public UInt16 VirtualConnectorIndex { get { return Get<UInt16>("VirtualConnectorIndex"); } set { Set("VirtualConnectorIndex", value); } }
    }

    /// <summary>
    /// RoomR object BeamFormingMicrophone of protocol version 4.
    /// </summary>
    public class CBeamFormingMicrophone : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CBeamFormingMicrophone; } }

        public CBeamFormingMicrophone()
        {
            Property<Byte>("MixerSelection", 0);
            Property<Byte>("NonLinearProcessing", 0);
            Property<Byte>("HDEchoCancelMode", 0);
            Property<Byte>("BFMode", 0);
            Property<Byte>("HDEchoCancelEnable", 0);
            Property<UInt32>("DeviceID", 0);
            Property<String>("MuteOffCommand", "");
            Property<String>("MuteOnCommand", "");
            Property<Byte>("AutomaticLevelControlEnable", 0);
            Property<Byte>("LedBlinkMode", 0);
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CBFZone>("BFZone", 8);
            ChildArray<CFilter>("Filter", 4);
        }

        public Byte MixerSelection { get { return Get<Byte>("MixerSelection"); } set { Set("MixerSelection", value); } }
        public Byte NonLinearProcessing { get { return Get<Byte>("NonLinearProcessing"); } set { Set("NonLinearProcessing", value); } }
        public Byte HDEchoCancelMode { get { return Get<Byte>("HDEchoCancelMode"); } set { Set("HDEchoCancelMode", value); } }
        public Byte BFMode { get { return Get<Byte>("BFMode"); } set { Set("BFMode", value); } }
        public Byte HDEchoCancelEnable { get { return Get<Byte>("HDEchoCancelEnable"); } set { Set("HDEchoCancelEnable", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public String MuteOffCommand { get { return Get<String>("MuteOffCommand"); } set { Set("MuteOffCommand", value); } }
        public String MuteOnCommand { get { return Get<String>("MuteOnCommand"); } set { Set("MuteOnCommand", value); } }
        public Byte AutomaticLevelControlEnable { get { return Get<Byte>("AutomaticLevelControlEnable"); } set { Set("AutomaticLevelControlEnable", value); } }
        public Byte LedBlinkMode { get { return Get<Byte>("LedBlinkMode"); } set { Set("LedBlinkMode", value); } }
        public CGate Gate { get { return Get<CGate>("Gate"); } set { Set("Gate", value); } }
        public CNoiseCancellation NoiseCancellation { get { return Get<CNoiseCancellation>("NoiseCancellation"); } set { Set("NoiseCancellation", value); } }
        public CBFZone[] BFZone { get { return Get<CBFZone[]>("BFZone"); } set { Set("BFZone", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object CONNECTCobraNet of protocol version 4.
    /// </summary>
    public class CCONNECTCobraNet : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CCONNECTCobraNet; } }

        public CCONNECTCobraNet()
        {
            Property<String>("IPAddress", "");
            Property<String>("SerialNumber", "");
            Property<Byte>("BaudRate", 0);
            Property<String>("MacAddress", "");
            Property<Byte>("Persistence", 0);
            Property<Byte>("ConductorPriority", 0);
            Property<Byte>("BundleBitDepth", 0);
            Property<Byte>("BundleLatency", 0);
            Property<Byte>("BundleMaxUnicast", 0);
            Property<String>("Contact", "");
            Property<String>("Location", "");
            Property<UInt16[]>("RxBundleNumber", new UInt16[0]);
            Property<Byte[]>("RxBundleType", new Byte[0]);
            Property<UInt16[]>("TxBundleNumber", new UInt16[0]);
            Property<Byte[]>("TxBundleType", new Byte[0]);
            Property<UInt64>("RxMacAddress", 0);
            Property<UInt64>("TxMacAddress", 0);
            Property<Byte>("SerialEnable", 0);
            Property<String>("DeviceVersion", "");
            Property<String>("FpgaVersion", "");
            Property<String>("BlackfinVersion", "");
            Property<String>("CobraNetVersion", "");
        }

        public String IPAddress { get { return Get<String>("IPAddress"); } set { Set("IPAddress", value); } }
        public String SerialNumber { get { return Get<String>("SerialNumber"); } set { Set("SerialNumber", value); } }
        public Byte BaudRate { get { return Get<Byte>("BaudRate"); } set { Set("BaudRate", value); } }
        public String MacAddress { get { return Get<String>("MacAddress"); } set { Set("MacAddress", value); } }
        public Byte Persistence { get { return Get<Byte>("Persistence"); } set { Set("Persistence", value); } }
        public Byte ConductorPriority { get { return Get<Byte>("ConductorPriority"); } set { Set("ConductorPriority", value); } }
        public Byte BundleBitDepth { get { return Get<Byte>("BundleBitDepth"); } set { Set("BundleBitDepth", value); } }
        public Byte BundleLatency { get { return Get<Byte>("BundleLatency"); } set { Set("BundleLatency", value); } }
        public Byte BundleMaxUnicast { get { return Get<Byte>("BundleMaxUnicast"); } set { Set("BundleMaxUnicast", value); } }
        public String Contact { get { return Get<String>("Contact"); } set { Set("Contact", value); } }
        public String Location { get { return Get<String>("Location"); } set { Set("Location", value); } }
        public UInt16[] RxBundleNumber { get { return Get<UInt16[]>("RxBundleNumber"); } set { Set("RxBundleNumber", value); } }
        public Byte[] RxBundleType { get { return Get<Byte[]>("RxBundleType"); } set { Set("RxBundleType", value); } }
        public UInt16[] TxBundleNumber { get { return Get<UInt16[]>("TxBundleNumber"); } set { Set("TxBundleNumber", value); } }
        public Byte[] TxBundleType { get { return Get<Byte[]>("TxBundleType"); } set { Set("TxBundleType", value); } }
        public UInt64 RxMacAddress { get { return Get<UInt64>("RxMacAddress"); } set { Set("RxMacAddress", value); } }
        public UInt64 TxMacAddress { get { return Get<UInt64>("TxMacAddress"); } set { Set("TxMacAddress", value); } }
        public Byte SerialEnable { get { return Get<Byte>("SerialEnable"); } set { Set("SerialEnable", value); } }
        public String DeviceVersion { get { return Get<String>("DeviceVersion"); } set { Set("DeviceVersion", value); } }
        public String FpgaVersion { get { return Get<String>("FpgaVersion"); } set { Set("FpgaVersion", value); } }
        public String BlackfinVersion { get { return Get<String>("BlackfinVersion"); } set { Set("BlackfinVersion", value); } }
        public String CobraNetVersion { get { return Get<String>("CobraNetVersion"); } set { Set("CobraNetVersion", value); } }
    }

    /// <summary>
    /// RoomR object CONNECTDante of protocol version 4.
    /// </summary>
    public class CCONNECTDante : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CCONNECTDante; } }

        public CCONNECTDante()
        {
            Property<UInt32>("ID", 0);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
    }

    /// <summary>
    /// RoomR object Channel of protocol version 4.
    /// </summary>
    public class CChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CChannel; } }

        public CChannel()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Property<decimal>("Gain", 0m);
            Property<Byte>("Mute", 0);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<String>("ChannelSecondaryName", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public decimal Gain { get { return Get<decimal>("Gain"); } set { Set("Gain", value); } }
        public Byte Mute { get { return Get<Byte>("Mute"); } set { Set("Mute", value); } }
        public decimal GainMax { get { return Get<decimal>("GainMax"); } set { Set("GainMax", value); } }
        public decimal GainMin { get { return Get<decimal>("GainMin"); } set { Set("GainMin", value); } }
        public String ChannelSecondaryName { get { return Get<String>("ChannelSecondaryName"); } set { Set("ChannelSecondaryName", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object ChannelConnector of protocol version 4.
    /// </summary>
    public class CChannelConnector : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CChannelConnector; } }

        public CChannelConnector()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("Index", 0);
            Property<UInt32>("PhysRoomID", 0);
            Property<UInt32>("PhysComponentID", 0);
            Property<UInt16>("PhysicalComponentType", 0);
            Property<UInt32>("DeviceID", 0);
            Property<UInt16>("DeviceConnectorType", 0);
            Property<UInt32>("DeviceCardID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Index { get { return Get<Byte>("Index"); } set { Set("Index", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public UInt32 PhysComponentID { get { return Get<UInt32>("PhysComponentID"); } set { Set("PhysComponentID", value); } }
        public UInt16 PhysicalComponentType { get { return Get<UInt16>("PhysicalComponentType"); } set { Set("PhysicalComponentType", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public UInt16 DeviceConnectorType { get { return Get<UInt16>("DeviceConnectorType"); } set { Set("DeviceConnectorType", value); } }
        public UInt32 DeviceCardID { get { return Get<UInt32>("DeviceCardID"); } set { Set("DeviceCardID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object ClassDOutput of protocol version 4.
    /// </summary>
    public class CClassDOutput : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CClassDOutput; } }
    }

    /// <summary>
    /// RoomR object Command of protocol version 4.
    /// </summary>
    public class CCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CCommand; } }

        public CCommand()
        {
            Property<UInt16>("CmdID", 0);
            Property<UInt32>("CmdLength", 0);
            Property<Byte[]>("Cmd", new Byte[0]);
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt16 CmdID { get { return Get<UInt16>("CmdID"); } set { Set("CmdID", value); } }
        public UInt32 CmdLength { get { return Get<UInt32>("CmdLength"); } set { Set("CmdLength", value); } }
        public Byte[] Cmd { get { return Get<Byte[]>("Cmd"); } set { Set("Cmd", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object CommandString of protocol version 4.
    /// </summary>
    public class CCommandString : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CCommandString; } }

        public CCommandString()
        {
            Property<UInt32>("ID", 0);
            Property<String>("CmdString", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String CmdString { get { return Get<String>("CmdString"); } set { Set("CmdString", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object ComponentGroup of protocol version 4.
    /// </summary>
    public class CComponentGroup : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CComponentGroup; } }

        public CComponentGroup()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Property<UInt32>("PropertyID", 0);
            Property<bool>("IsSelected", false);
            Property<UInt32>("RoutableComponentGrpType", 0);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CIDList>("MemberIDs");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 PropertyID { get { return Get<UInt32>("PropertyID"); } set { Set("PropertyID", value); } }
        public bool IsSelected { get { return Get<bool>("IsSelected"); } set { Set("IsSelected", value); } }
        public UInt32 RoutableComponentGrpType { get { return Get<UInt32>("RoutableComponentGrpType"); } set { Set("RoutableComponentGrpType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CIDList[] MemberIDs { get { return Get<CIDList[]>("MemberIDs"); } set { Set("MemberIDs", value); } }
    }

    /// <summary>
    /// RoomR object Compressor of protocol version 4.
    /// </summary>
    public class CCompressor : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CCompressor; } }

        public CCompressor()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("CompressorRatio", 0);
            Property<UInt16>("Release", 0);
            Property<decimal>("DelayTime", 0m);
            Property<Byte>("CompressorGroup", 0);
            Property<Byte>("Enable", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("Threshold", 0m);
            Property<Byte>("GateRatio", 0);
            Property<UInt16>("Attack", 0);
            Property<Byte>("DelayEnable", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte CompressorRatio { get { return Get<Byte>("CompressorRatio"); } set { Set("CompressorRatio", value); } }
        public UInt16 Release { get { return Get<UInt16>("Release"); } set { Set("Release", value); } }
        public decimal DelayTime { get { return Get<decimal>("DelayTime"); } set { Set("DelayTime", value); } }
        public Byte CompressorGroup { get { return Get<Byte>("CompressorGroup"); } set { Set("CompressorGroup", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public decimal Gain { get { return Get<decimal>("Gain"); } set { Set("Gain", value); } }
        public decimal Threshold { get { return Get<decimal>("Threshold"); } set { Set("Threshold", value); } }
        public Byte GateRatio { get { return Get<Byte>("GateRatio"); } set { Set("GateRatio", value); } }
        public UInt16 Attack { get { return Get<UInt16>("Attack"); } set { Set("Attack", value); } }
        public Byte DelayEnable { get { return Get<Byte>("DelayEnable"); } set { Set("DelayEnable", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Config of protocol version 4.
    /// </summary>
    public class CConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CConfig; } }

        public CConfig()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CInput>("Inputs");
            ChildArray<CMicrophone>("Microphones");
            ChildArray<COutput>("Outputs");
            ChildArray<CTelcoReceive>("TelcoReceives");
            ChildArray<CTelcoTransmit>("TelcoTransmits");
            ChildArray<CVoipTransmit>("VoipTransmits");
            ChildArray<CUsbTransmit>("UsbTransmits");
            ChildArray<CProcBlock>("ProcBlocks");
            ChildArray<CFader>("Faders");
            ChildArray<CUsbReceive>("UsbReceives");
            ChildArray<CVoipReceive>("VoipReceives");
            ChildArray<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CGatingGroupProps>("GatingGroupPropsObjs");
            ChildArray<CCrosspoint>("Crosspoints");
            ChildArray<CBasicMicrophone>("BasicMicrophones");
            ChildArray<CDanteInput>("DanteInput");
            ChildArray<COutputRef>("AECRefs");
            ChildArray<CEventAction>("EventActions");
            ChildArray<COutputGR>("OutputGRs");
            ChildArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            ChildArray<CDanteOutput>("DanteOutput");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<COutputRefCustomProps>("OutputRefCustomPropsArray");
            ChildArray<COutputRefProps>("OutputRefPropsArray");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CInput[] Inputs { get { return Get<CInput[]>("Inputs"); } set { Set("Inputs", value); } }
        public CMicrophone[] Microphones { get { return Get<CMicrophone[]>("Microphones"); } set { Set("Microphones", value); } }
        public COutput[] Outputs { get { return Get<COutput[]>("Outputs"); } set { Set("Outputs", value); } }
        public CTelcoReceive[] TelcoReceives { get { return Get<CTelcoReceive[]>("TelcoReceives"); } set { Set("TelcoReceives", value); } }
        public CTelcoTransmit[] TelcoTransmits { get { return Get<CTelcoTransmit[]>("TelcoTransmits"); } set { Set("TelcoTransmits", value); } }
        public CVoipTransmit[] VoipTransmits { get { return Get<CVoipTransmit[]>("VoipTransmits"); } set { Set("VoipTransmits", value); } }
        public CUsbTransmit[] UsbTransmits { get { return Get<CUsbTransmit[]>("UsbTransmits"); } set { Set("UsbTransmits", value); } }
        public CProcBlock[] ProcBlocks { get { return Get<CProcBlock[]>("ProcBlocks"); } set { Set("ProcBlocks", value); } }
        public CFader[] Faders { get { return Get<CFader[]>("Faders"); } set { Set("Faders", value); } }
        public CUsbReceive[] UsbReceives { get { return Get<CUsbReceive[]>("UsbReceives"); } set { Set("UsbReceives", value); } }
        public CVoipReceive[] VoipReceives { get { return Get<CVoipReceive[]>("VoipReceives"); } set { Set("VoipReceives", value); } }
        public CSpeakerOutput[] SpeakerOutput { get { return Get<CSpeakerOutput[]>("SpeakerOutput"); } set { Set("SpeakerOutput", value); } }
        public CBeamFormingMicrophone[] BeamFormingMicrophones { get { return Get<CBeamFormingMicrophone[]>("BeamFormingMicrophones"); } set { Set("BeamFormingMicrophones", value); } }
        public CGatingGroupProps[] GatingGroupPropsObjs { get { return Get<CGatingGroupProps[]>("GatingGroupPropsObjs"); } set { Set("GatingGroupPropsObjs", value); } }
        public CCrosspoint[] Crosspoints { get { return Get<CCrosspoint[]>("Crosspoints"); } set { Set("Crosspoints", value); } }
        public CBasicMicrophone[] BasicMicrophones { get { return Get<CBasicMicrophone[]>("BasicMicrophones"); } set { Set("BasicMicrophones", value); } }
        public CDanteInput[] DanteInput { get { return Get<CDanteInput[]>("DanteInput"); } set { Set("DanteInput", value); } }
        public COutputRef[] AECRefs { get { return Get<COutputRef[]>("AECRefs"); } set { Set("AECRefs", value); } }
        public CEventAction[] EventActions { get { return Get<CEventAction[]>("EventActions"); } set { Set("EventActions", value); } }
        public COutputGR[] OutputGRs { get { return Get<COutputGR[]>("OutputGRs"); } set { Set("OutputGRs", value); } }
        public CConvergeMatrixEvent[] ConvergeMatrixEvents { get { return Get<CConvergeMatrixEvent[]>("ConvergeMatrixEvents"); } set { Set("ConvergeMatrixEvents", value); } }
        public CDanteOutput[] DanteOutput { get { return Get<CDanteOutput[]>("DanteOutput"); } set { Set("DanteOutput", value); } }
        public CStandardMicrophone[] StandardMicrophone { get { return Get<CStandardMicrophone[]>("StandardMicrophone"); } set { Set("StandardMicrophone", value); } }
        public COutputRefCustomProps[] OutputRefCustomPropsArray { get { return Get<COutputRefCustomProps[]>("OutputRefCustomPropsArray"); } set { Set("OutputRefCustomPropsArray", value); } }
        public COutputRefProps[] OutputRefPropsArray { get { return Get<COutputRefProps[]>("OutputRefPropsArray"); } set { Set("OutputRefPropsArray", value); } }
    }

    /// <summary>
    /// RoomR object Connection of protocol version 4.
    /// </summary>
    public class CConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CConnection; } }

        public CConnection()
        {
            Property<bool>("SuccessStatus", false);
            Property<String>("UsrName", "");
            Property<String>("Password", "");
            Property<UInt16>("CommandPort", 0);
            Property<UInt16>("MeterPort", 0);
            Property<UInt16>("FirmwarePort", 0);
            Property<UInt32>("DeviceID", 0);
            Property<UInt16>("DeviceType", 0);
        }

        public bool SuccessStatus { get { return Get<bool>("SuccessStatus"); } set { Set("SuccessStatus", value); } }
        public String UsrName { get { return Get<String>("UsrName"); } set { Set("UsrName", value); } }
        public String Password { get { return Get<String>("Password"); } set { Set("Password", value); } }
        public UInt16 CommandPort { get { return Get<UInt16>("CommandPort"); } set { Set("CommandPort", value); } }
        public UInt16 MeterPort { get { return Get<UInt16>("MeterPort"); } set { Set("MeterPort", value); } }
        public UInt16 FirmwarePort { get { return Get<UInt16>("FirmwarePort"); } set { Set("FirmwarePort", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
    }

    /// <summary>
    /// RoomR object ConnectorsInUse of protocol version 4.
    /// </summary>
    public class CConnectorsInUse : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CConnectorsInUse; } }

        public CConnectorsInUse()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("DeviceID", 0);
            Property<UInt16>("DeviceConnectorType", 0);
            Property<UInt64>("ConnectorBitFlags", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public UInt16 DeviceConnectorType { get { return Get<UInt16>("DeviceConnectorType"); } set { Set("DeviceConnectorType", value); } }
        public UInt64 ConnectorBitFlags { get { return Get<UInt64>("ConnectorBitFlags"); } set { Set("ConnectorBitFlags", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Controller of protocol version 4.
    /// </summary>
    public class CController : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CController; } }

        public CController()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("DeviceID", 0);
            Property<Byte>("DevicePortIndex", 0);
            Property<decimal>("X", 0m);
            Property<decimal>("Y", 0m);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public Byte DevicePortIndex { get { return Get<Byte>("DevicePortIndex"); } set { Set("DevicePortIndex", value); } }
        public decimal X { get { return Get<decimal>("X"); } set { Set("X", value); } }
        public decimal Y { get { return Get<decimal>("Y"); } set { Set("Y", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object ControllerAllocationObj of protocol version 4.
    /// </summary>
    public class CControllerAllocationObj : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CControllerAllocationObj; } }

        public CControllerAllocationObj()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("PortIndex", 0);
            Property<UInt32>("PhysRoomID", 0);
            Property<UInt32>("IDofDevice", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte PortIndex { get { return Get<Byte>("PortIndex"); } set { Set("PortIndex", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object ConvMatrixEvtCommand of protocol version 4.
    /// </summary>
    public class CConvMatrixEvtCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CConvMatrixEvtCommand; } }

        public CConvMatrixEvtCommand()
        {
            Property<UInt16>("Index", 0);
            Property<String>("TargetDevice", "");
            Property<bool>("IsLocalTarget", false);
            Property<String>("TextCommand", "");
            Child<CCommand>("Command");
        }

        public UInt16 Index { get { return Get<UInt16>("Index"); } set { Set("Index", value); } }
        public String TargetDevice { get { return Get<String>("TargetDevice"); } set { Set("TargetDevice", value); } }
        public bool IsLocalTarget { get { return Get<bool>("IsLocalTarget"); } set { Set("IsLocalTarget", value); } }
        public String TextCommand { get { return Get<String>("TextCommand"); } set { Set("TextCommand", value); } }
        public CCommand Command { get { return Get<CCommand>("Command"); } set { Set("Command", value); } }
    }

    /// <summary>
    /// RoomR object ConvergeMatrixEvent of protocol version 4.
    /// </summary>
    public class CConvergeMatrixEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CConvergeMatrixEvent; } }

        public CConvergeMatrixEvent()
        {
            Property<String>("Description", "");
            Property<UInt16>("EventID", 0);
            ChildArray<CConvMatrixEvtCommand>("ConvMatrixEvtCommands");
        }

        public String Description { get { return Get<String>("Description"); } set { Set("Description", value); } }
        public UInt16 EventID { get { return Get<UInt16>("EventID"); } set { Set("EventID", value); } }
        public CConvMatrixEvtCommand[] ConvMatrixEvtCommands { get { return Get<CConvMatrixEvtCommand[]>("ConvMatrixEvtCommands"); } set { Set("ConvMatrixEvtCommands", value); } }
    }

    /// <summary>
    /// RoomR object Crosspoint of protocol version 4.
    /// </summary>
    public class CCrosspoint : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CCrosspoint; } }

        public CCrosspoint()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("InputChannelID", 0);
            Property<UInt32>("OutputChannelID", 0);
            Property<UInt32>("InputRoutableType", 0);
            Property<UInt32>("OutputRoutableType", 0);
            Property<decimal>("Attenuation", 0m);
            Property<UInt16>("CrosspointType", 0);
            Property<Byte>("Mute", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 InputChannelID { get { return Get<UInt32>("InputChannelID"); } set { Set("InputChannelID", value); } }
        public UInt32 OutputChannelID { get { return Get<UInt32>("OutputChannelID"); } set { Set("OutputChannelID", value); } }
        public UInt32 InputRoutableType { get { return Get<UInt32>("InputRoutableType"); } set { Set("InputRoutableType", value); } }
        public UInt32 OutputRoutableType { get { return Get<UInt32>("OutputRoutableType"); } set { Set("OutputRoutableType", value); } }
        public decimal Attenuation { get { return Get<decimal>("Attenuation"); } set { Set("Attenuation", value); } }
        public UInt16 CrosspointType { get { return Get<UInt16>("CrosspointType"); } set { Set("CrosspointType", value); } }
        public Byte Mute { get { return Get<Byte>("Mute"); } set { Set("Mute", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object DanteCardInfo of protocol version 4.
    /// </summary>
    public class CDanteCardInfo : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDanteCardInfo; } }

        public CDanteCardInfo()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<String>("IPAddress", "");
            Property<String>("MacAddress", "");
            Property<UInt16>("LinkStatus", 0);
            Property<UInt16>("ChannelCount", 0);
            Property<String>("SecondaryIPAddress", "");
            Property<String>("SecondaryMacAddress", "");
            Property<UInt16>("SecondaryLinkStatus", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String IPAddress { get { return Get<String>("IPAddress"); } set { Set("IPAddress", value); } }
        public String MacAddress { get { return Get<String>("MacAddress"); } set { Set("MacAddress", value); } }
        public UInt16 LinkStatus { get { return Get<UInt16>("LinkStatus"); } set { Set("LinkStatus", value); } }
        public UInt16 ChannelCount { get { return Get<UInt16>("ChannelCount"); } set { Set("ChannelCount", value); } }
        public String SecondaryIPAddress { get { return Get<String>("SecondaryIPAddress"); } set { Set("SecondaryIPAddress", value); } }
        public String SecondaryMacAddress { get { return Get<String>("SecondaryMacAddress"); } set { Set("SecondaryMacAddress", value); } }
        public UInt16 SecondaryLinkStatus { get { return Get<UInt16>("SecondaryLinkStatus"); } set { Set("SecondaryLinkStatus", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object DanteInput of protocol version 4.
    /// </summary>
    public class CDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDanteInput; } }

        public CDanteInput()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<String>("SecondaryName", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String SecondaryName { get { return Get<String>("SecondaryName"); } set { Set("SecondaryName", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object DanteOutput of protocol version 4.
    /// </summary>
    public class CDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDanteOutput; } }

        public CDanteOutput()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<String>("SecondaryName", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String SecondaryName { get { return Get<String>("SecondaryName"); } set { Set("SecondaryName", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Delay of protocol version 4.
    /// </summary>
    public class CDelay : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDelay; } }

        public CDelay()
        {
            Property<UInt32>("ID", (UInt32)0);
            Property<Decimal>("DelayTiming", 0m);
            Property<Byte>("Enable", (Byte)0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Decimal DelayTiming { get { return Get<Decimal>("DelayTiming"); } set { Set("DelayTiming", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object DevCard of protocol version 4.
    /// </summary>
    public class CDevCard : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDevCard; } }

        public CDevCard()
        {
            Property<UInt32>("ID", (UInt32)0);
            Property<UInt16>("DanteChannelCount", (UInt16)0);
            Property<UInt16>("DevCardType", (UInt16)0);
            Property<UInt16>("DeviceSlot", (UInt16)0);
            Property<UInt32>("IDofDevice", (UInt32)0);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt16 DanteChannelCount { get { return Get<UInt16>("DanteChannelCount"); } set { Set("DanteChannelCount", value); } }
        public UInt16 DevCardType { get { return Get<UInt16>("DevCardType"); } set { Set("DevCardType", value); } }
        public UInt16 DeviceSlot { get { return Get<UInt16>("DeviceSlot"); } set { Set("DeviceSlot", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
    }

    /// <summary>
    /// RoomR object DeviceCardPair of protocol version 4.
    /// </summary>
    public class CDeviceCardPair : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDeviceCardPair; } }

        public CDeviceCardPair()
        {
            Property<UInt16>("CardTypeID", (UInt16)0);
            Property<UInt32>("DeviceID", (UInt32)0);
        }

        public UInt16 CardTypeID { get { return Get<UInt16>("CardTypeID"); } set { Set("CardTypeID", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
    }

    /// <summary>
    /// RoomR object DevicePoolResource of protocol version 4.
    /// </summary>
    public class CDevicePoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDevicePoolResource; } }

        public CDevicePoolResource()
        {
            Property<UInt32>("ID", (UInt32)0);
            Property<UInt16>("DevicePoolResourceType", (UInt16)0);
            Property<UInt32>("IDofDevice", (UInt32)0);
            Property<Byte>("Index", (Byte)0);
            Property<UInt32>("PhysRoomID", (UInt32)0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt16 DevicePoolResourceType { get { return Get<UInt16>("DevicePoolResourceType"); } set { Set("DevicePoolResourceType", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public Byte Index { get { return Get<Byte>("Index"); } set { Set("Index", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object DeviceResource of protocol version 4.
    /// </summary>
    public class CDeviceResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDeviceResource; } }

        public CDeviceResource()
        {
            Property<UInt32>("ID", (UInt32)0);
            Property<UInt32>("DevicePoolResourceID", (UInt32)0);
            Property<UInt32>("DeviceProductID", (UInt32)0);
            Property<UInt16>("DeviceResourceType", (UInt16)0);
            Property<UInt16>("IDofDevice", (UInt16)0);
            Property<UInt32>("Index", (UInt32)0);
            Property<Boolean>("IsEnabled", false);
            Property<String>("Name", "");
            Property<UInt32>("PropertyID", (UInt32)0);
            Property<UInt32>("SubroomID", (UInt32)0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 DevicePoolResourceID { get { return Get<UInt32>("DevicePoolResourceID"); } set { Set("DevicePoolResourceID", value); } }
        public UInt32 DeviceProductID { get { return Get<UInt32>("DeviceProductID"); } set { Set("DeviceProductID", value); } }
        public UInt16 DeviceResourceType { get { return Get<UInt16>("DeviceResourceType"); } set { Set("DeviceResourceType", value); } }
        public UInt16 IDofDevice { get { return Get<UInt16>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public UInt32 Index { get { return Get<UInt32>("Index"); } set { Set("Index", value); } }
        public Boolean IsEnabled { get { return Get<Boolean>("IsEnabled"); } set { Set("IsEnabled", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 PropertyID { get { return Get<UInt32>("PropertyID"); } set { Set("PropertyID", value); } }
        public UInt32 SubroomID { get { return Get<UInt32>("SubroomID"); } set { Set("SubroomID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Divider of protocol version 4.
    /// </summary>
    public class CDivider : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDivider; } }

        public CDivider()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<decimal>("Left", 0m);
            Property<decimal>("Right", 0m);
            Property<decimal>("Top", 0m);
            Property<decimal>("Bottom", 0m);
            Property<UInt32>("GPIOPinID", 0);
            Property<bool>("DividerOpenOnHigh", false);
            Property<UInt32[]>("SubroomsToLeft", new UInt32[0]);
            Property<UInt32[]>("SubroomsToRight", new UInt32[0]);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public decimal Left { get { return Get<decimal>("Left"); } set { Set("Left", value); } }
        public decimal Right { get { return Get<decimal>("Right"); } set { Set("Right", value); } }
        public decimal Top { get { return Get<decimal>("Top"); } set { Set("Top", value); } }
        public decimal Bottom { get { return Get<decimal>("Bottom"); } set { Set("Bottom", value); } }
        public UInt32 GPIOPinID { get { return Get<UInt32>("GPIOPinID"); } set { Set("GPIOPinID", value); } }
        public bool DividerOpenOnHigh { get { return Get<bool>("DividerOpenOnHigh"); } set { Set("DividerOpenOnHigh", value); } }
        public UInt32[] SubroomsToLeft { get { return Get<UInt32[]>("SubroomsToLeft"); } set { Set("SubroomsToLeft", value); } }
        public UInt32[] SubroomsToRight { get { return Get<UInt32[]>("SubroomsToRight"); } set { Set("SubroomsToRight", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Ducker of protocol version 4.
    /// </summary>
    public class CDucker : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CDucker; } }
    }

    /// <summary>
    /// RoomR object EQBand of protocol version 4.
    /// </summary>
    public class CEQBand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CEQBand; } }

        public CEQBand()
        {
            Property<UInt32>("ID", 0);
            Property<decimal>("EqFilter", 0m);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public decimal EqFilter { get { return Get<decimal>("EqFilter"); } set { Set("EqFilter", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object EthernetValues of protocol version 4.
    /// </summary>
    public class CEthernetValues : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CEthValues; } }

        public CEthernetValues()
        {
            Property<UInt32>("ID", 0);
            Property<bool>("DHCPEnable", false);
            Property<String>("IPAddress", "");
            Property<String>("SubnetMask", "");
            Property<String>("Gateway", "");
            Property<String>("DNSAddress1", "");
            Property<String>("DNSAddress2", "");
            Property<String>("DomainName", "");
            Property<bool>("DNSEnable", false);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public bool DHCPEnable { get { return Get<bool>("DHCPEnable"); } set { Set("DHCPEnable", value); } }
        public String IPAddress { get { return Get<String>("IPAddress"); } set { Set("IPAddress", value); } }
        public String SubnetMask { get { return Get<String>("SubnetMask"); } set { Set("SubnetMask", value); } }
        public String Gateway { get { return Get<String>("Gateway"); } set { Set("Gateway", value); } }
        public String DNSAddress1 { get { return Get<String>("DNSAddress1"); } set { Set("DNSAddress1", value); } }
        public String DNSAddress2 { get { return Get<String>("DNSAddress2"); } set { Set("DNSAddress2", value); } }
        public String DomainName { get { return Get<String>("DomainName"); } set { Set("DomainName", value); } }
        public bool DNSEnable { get { return Get<bool>("DNSEnable"); } set { Set("DNSEnable", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object EventAction of protocol version 4.
    /// </summary>
    public class CEventAction : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CEventAction; } }

        public CEventAction()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("EventID", 0);
            Property<UInt16>("EventType", 0);
            Property<String>("Cmd", "");
            Child<CCommand>("EventCommand");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 EventID { get { return Get<UInt32>("EventID"); } set { Set("EventID", value); } }
        public UInt16 EventType { get { return Get<UInt16>("EventType"); } set { Set("EventType", value); } }
        public String Cmd { get { return Get<String>("Cmd"); } set { Set("Cmd", value); } }
        public CCommand EventCommand { get { return Get<CCommand>("EventCommand"); } set { Set("EventCommand", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object ExpDanteInput of protocol version 4.
    /// </summary>
    public class CExpDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CExpDanteInput; } }

        public CExpDanteInput()
        {
            Property<String>("SecondaryName", "");
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public String SecondaryName { get { return Get<String>("SecondaryName"); } set { Set("SecondaryName", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object ExpDanteOutput of protocol version 4.
    /// </summary>
    public class CExpDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CExpDanteOutput; } }

        public CExpDanteOutput()
        {
            Property<String>("SecondaryName", "");
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public String SecondaryName { get { return Get<String>("SecondaryName"); } set { Set("SecondaryName", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object FVAnnotation of protocol version 4.
    /// </summary>
    public class CFVAnnotation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CFVAnnotation; } }

        public CFVAnnotation()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("AnnotationType", 0);
            Property<String>("Content", "");
            Property<UInt32>("RelatedObjectID", 0);
            Property<String>("Title", "");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte AnnotationType { get { return Get<Byte>("AnnotationType"); } set { Set("AnnotationType", value); } }
        public String Content { get { return Get<String>("Content"); } set { Set("Content", value); } }
        public UInt32 RelatedObjectID { get { return Get<UInt32>("RelatedObjectID"); } set { Set("RelatedObjectID", value); } }
        public String Title { get { return Get<String>("Title"); } set { Set("Title", value); } }
    }

    /// <summary>
    /// RoomR object FVData of protocol version 4.
    /// </summary>
    public class CFVData : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CFVData; } }

        public CFVData()
        {
            Property<UInt32>("ConfigurationID", 0);
            Property<UInt32>("NextAnnotationID", 0);
            Property<decimal>("FlowCanvasExtentWidth", 0m);
            Property<decimal>("FlowCanvasExtentHeight", 0m);
            Property<bool>("IsUsedDefaultTemplate", false);
            ChildArray<CFVAnnotation>("CanvasAnnotations");
            ChildArray<CFVAnnotation>("ChannelAnnotations");
            ChildArray<CFVAnnotation>("GatingGroupAnnotations");
            ChildArray<CFVAnnotation>("GroupAnnotations");
            ChildArray<CFVPosition>("AnnotationDetailPositions");
            ChildArray<CFVPosition>("CanvasAnnotationPositions");
            ChildArray<CFVPosition>("FlowPositionInOuts");
            ChildArray<CFVPosition>("FlowPositionInputGroups");
            ChildArray<CFVPosition>("FlowPositionInputs");
            ChildArray<CFVPosition>("FlowPositionOutputs");
            ChildArray<CFVPosition>("FlowPositionOutputGroups");
            ChildArray<CFVPosition>("FlowPositionGatingGroups");
            ChildArray<CFVPosition>("FlowPositionInOutGroups");
            ChildArray<CFVLock>("GatingGroupLocks");
            ChildArray<CFVLock>("RoutableLocks");
        }

        public UInt32 ConfigurationID { get { return Get<UInt32>("ConfigurationID"); } set { Set("ConfigurationID", value); } }
        public UInt32 NextAnnotationID { get { return Get<UInt32>("NextAnnotationID"); } set { Set("NextAnnotationID", value); } }
        public decimal FlowCanvasExtentWidth { get { return Get<decimal>("FlowCanvasExtentWidth"); } set { Set("FlowCanvasExtentWidth", value); } }
        public decimal FlowCanvasExtentHeight { get { return Get<decimal>("FlowCanvasExtentHeight"); } set { Set("FlowCanvasExtentHeight", value); } }
        public bool IsUsedDefaultTemplate { get { return Get<bool>("IsUsedDefaultTemplate"); } set { Set("IsUsedDefaultTemplate", value); } }
        public CFVAnnotation[] CanvasAnnotations { get { return Get<CFVAnnotation[]>("CanvasAnnotations"); } set { Set("CanvasAnnotations", value); } }
        public CFVAnnotation[] ChannelAnnotations { get { return Get<CFVAnnotation[]>("ChannelAnnotations"); } set { Set("ChannelAnnotations", value); } }
        public CFVAnnotation[] GatingGroupAnnotations { get { return Get<CFVAnnotation[]>("GatingGroupAnnotations"); } set { Set("GatingGroupAnnotations", value); } }
        public CFVAnnotation[] GroupAnnotations { get { return Get<CFVAnnotation[]>("GroupAnnotations"); } set { Set("GroupAnnotations", value); } }
        public CFVPosition[] AnnotationDetailPositions { get { return Get<CFVPosition[]>("AnnotationDetailPositions"); } set { Set("AnnotationDetailPositions", value); } }
        public CFVPosition[] CanvasAnnotationPositions { get { return Get<CFVPosition[]>("CanvasAnnotationPositions"); } set { Set("CanvasAnnotationPositions", value); } }
        public CFVPosition[] FlowPositionInOuts { get { return Get<CFVPosition[]>("FlowPositionInOuts"); } set { Set("FlowPositionInOuts", value); } }
        public CFVPosition[] FlowPositionInputGroups { get { return Get<CFVPosition[]>("FlowPositionInputGroups"); } set { Set("FlowPositionInputGroups", value); } }
        public CFVPosition[] FlowPositionInputs { get { return Get<CFVPosition[]>("FlowPositionInputs"); } set { Set("FlowPositionInputs", value); } }
        public CFVPosition[] FlowPositionOutputs { get { return Get<CFVPosition[]>("FlowPositionOutputs"); } set { Set("FlowPositionOutputs", value); } }
        public CFVPosition[] FlowPositionOutputGroups { get { return Get<CFVPosition[]>("FlowPositionOutputGroups"); } set { Set("FlowPositionOutputGroups", value); } }
        public CFVPosition[] FlowPositionGatingGroups { get { return Get<CFVPosition[]>("FlowPositionGatingGroups"); } set { Set("FlowPositionGatingGroups", value); } }
        public CFVPosition[] FlowPositionInOutGroups { get { return Get<CFVPosition[]>("FlowPositionInOutGroups"); } set { Set("FlowPositionInOutGroups", value); } }
        public CFVLock[] GatingGroupLocks { get { return Get<CFVLock[]>("GatingGroupLocks"); } set { Set("GatingGroupLocks", value); } }
        public CFVLock[] RoutableLocks { get { return Get<CFVLock[]>("RoutableLocks"); } set { Set("RoutableLocks", value); } }
    }

    /// <summary>
    /// RoomR object FVLock of protocol version 4.
    /// </summary>
    public class CFVLock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CFVLock; } }

        public CFVLock()
        {
            Property<UInt32>("ObjectID", 0);
            Property<bool>("IsLocked", false);
        }

        public UInt32 ObjectID { get { return Get<UInt32>("ObjectID"); } set { Set("ObjectID", value); } }
        public bool IsLocked { get { return Get<bool>("IsLocked"); } set { Set("IsLocked", value); } }
    }

    /// <summary>
    /// RoomR object FVPosition of protocol version 4.
    /// </summary>
    public class CFVPosition : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CFVPosition; } }

        public CFVPosition()
        {
            Property<UInt32>("PositionObjectID", 0);
            Property<decimal>("X", 0m);
            Property<decimal>("Y", 0m);
        }

        public UInt32 PositionObjectID { get { return Get<UInt32>("PositionObjectID"); } set { Set("PositionObjectID", value); } }
        public decimal X { get { return Get<decimal>("X"); } set { Set("X", value); } }
        public decimal Y { get { return Get<decimal>("Y"); } set { Set("Y", value); } }
    }

    /// <summary>
    /// RoomR object Fader of protocol version 4.
    /// </summary>
    public class CFader : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CFader; } }
    }

    /// <summary>
    /// RoomR object FeedbackElimination of protocol version 4.
    /// </summary>
    public class CFeedbackElimination : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CFeedbackElim; } }

        public CFeedbackElimination()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("FeedbackMode", 0);
            Property<Byte>("NumberFixedFeedbackNodes", 0);
            Property<Byte>("FeedbackBandwidth", 0);
            Property<Byte>("FeedbackDepth", 0);
            Property<Byte>("FeedbackEnable", 0);
            Property<Byte>("FeedbackRingEnable", 0);
            Property<decimal>("FeedbackGain", 0m);
            Property<decimal>("FeedbackElimGainLevel", 0m);
            Property<Int16>("FeedbackElimNodes", 0);
            Property<Int16>("FixedNodeCount", 0);
            Property<Int16>("DynamicNodeCount", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte FeedbackMode { get { return Get<Byte>("FeedbackMode"); } set { Set("FeedbackMode", value); } }
        public Byte NumberFixedFeedbackNodes { get { return Get<Byte>("NumberFixedFeedbackNodes"); } set { Set("NumberFixedFeedbackNodes", value); } }
        public Byte FeedbackBandwidth { get { return Get<Byte>("FeedbackBandwidth"); } set { Set("FeedbackBandwidth", value); } }
        public Byte FeedbackDepth { get { return Get<Byte>("FeedbackDepth"); } set { Set("FeedbackDepth", value); } }
        public Byte FeedbackEnable { get { return Get<Byte>("FeedbackEnable"); } set { Set("FeedbackEnable", value); } }
        public Byte FeedbackRingEnable { get { return Get<Byte>("FeedbackRingEnable"); } set { Set("FeedbackRingEnable", value); } }
        public decimal FeedbackGain { get { return Get<decimal>("FeedbackGain"); } set { Set("FeedbackGain", value); } }
        public decimal FeedbackElimGainLevel { get { return Get<decimal>("FeedbackElimGainLevel"); } set { Set("FeedbackElimGainLevel", value); } }
        public Int16 FeedbackElimNodes { get { return Get<Int16>("FeedbackElimNodes"); } set { Set("FeedbackElimNodes", value); } }
        public Int16 FixedNodeCount { get { return Get<Int16>("FixedNodeCount"); } set { Set("FixedNodeCount", value); } }
        public Int16 DynamicNodeCount { get { return Get<Int16>("DynamicNodeCount"); } set { Set("DynamicNodeCount", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Filter of protocol version 4.
    /// </summary>
    public class CFilter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CFilter; } }

        public CFilter()
        {
            Property<UInt32>("ID", 0);
            Property<decimal>("Frequency", 0m);
            Property<decimal>("FilterGain", 0m);
            Property<decimal>("Bandwidth", 0m);
            Property<Byte>("FilterType", 0);
            Property<Byte>("Enable", 0);
            Property<Byte>("FilterSlope", 0);
            Property<Byte>("FilterSubType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public decimal FilterGain { get { return Get<decimal>("FilterGain"); } set { Set("FilterGain", value); } }
        public decimal Bandwidth { get { return Get<decimal>("Bandwidth"); } set { Set("Bandwidth", value); } }
        public Byte FilterType { get { return Get<Byte>("FilterType"); } set { Set("FilterType", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public Byte FilterSlope { get { return Get<Byte>("FilterSlope"); } set { Set("FilterSlope", value); } }
        public Byte FilterSubType { get { return Get<Byte>("FilterSubType"); } set { Set("FilterSubType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object GLink of protocol version 4.
    /// </summary>
    public class CGLink : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGLink; } }

        public CGLink()
        {
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object GPIOPin of protocol version 4.
    /// </summary>
    public class CGPIOPin : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGPIOPin; } }

        public CGPIOPin()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<String>("GPIOPort", "");
            Property<Byte>("PinNumber", 0);
            Property<UInt32>("PhysRoomID", 0);
            Property<UInt16>("GPIOPinType", 0);
            Property<Int32>("DID", 0);
            Property<UInt32>("IDofDevice", 0);
            Property<Byte>("PinState", 0);
            Property<UInt32>("SubroomID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String GPIOPort { get { return Get<String>("GPIOPort"); } set { Set("GPIOPort", value); } }
        public Byte PinNumber { get { return Get<Byte>("PinNumber"); } set { Set("PinNumber", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public UInt16 GPIOPinType { get { return Get<UInt16>("GPIOPinType"); } set { Set("GPIOPinType", value); } }
        public Int32 DID { get { return Get<Int32>("DID"); } set { Set("DID", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public Byte PinState { get { return Get<Byte>("PinState"); } set { Set("PinState", value); } }
        public UInt32 SubroomID { get { return Get<UInt32>("SubroomID"); } set { Set("SubroomID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object GPIOProps of protocol version 4.
    /// </summary>
    public class CGPIOProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGPIOProps; } }

        public CGPIOProps()
        {
            Property<UInt32>("ID", 0);
            Property<String>("HighCommand", "");
            Property<String>("LowCommand", "");
            Child<CCommand>("HighBinaryCommand");
            Child<CCommand>("LowBinaryCommand");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String HighCommand { get { return Get<String>("HighCommand"); } set { Set("HighCommand", value); } }
        public String LowCommand { get { return Get<String>("LowCommand"); } set { Set("LowCommand", value); } }
        public CCommand HighBinaryCommand { get { return Get<CCommand>("HighBinaryCommand"); } set { Set("HighBinaryCommand", value); } }
        public CCommand LowBinaryCommand { get { return Get<CCommand>("LowBinaryCommand"); } set { Set("LowBinaryCommand", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object GRDevice of protocol version 4.
    /// </summary>
    public class CGRDevice : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGRDevice; } }

        public CGRDevice()
        {
            Property<UInt32>("ObjectID", 0);
            Property<UInt16>("DeviceType", 0);
            Property<UInt32>("DeviceID", 0);
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<String>("SerialNumber", "");
            Property<Byte>("CountryCode", 0);
            Property<UInt32>("ErrorLogMask", 0);
            Property<String>("MacAddress", "");
            Property<Byte>("Index", 0);
            Property<Byte>("Redundant", 0);
            Property<Byte>("SafetyMute", 0);
            Property<Byte>("ExpansionCardType", 0);
            Property<Byte>("TelnetEnable", 0);
            Property<Int32>("TelnetPort", 0);
            Property<String[]>("IPMask", new String[0]);
            Property<String>("AmpDSPVersion", "");
            Property<String>("DeviceVersion", "");
            Property<String>("FpgaVersion", "");
            Property<String>("HostDSPVersion", "");
            Property<String>("SatDSPVersion", "");
            Property<String>("TelcoDSPVersion", "");
            Property<UInt16>("DanteCustEvtListenPort", 0);
            Property<UInt16>("DanteCustEvtDestinationPort", 0);
            Property<String>("DanteCustEvtMulticastIPAddress", "");
            Property<String>("VirtualDID", "");
            Property<UInt16>("DanteChannelCount", 0);
            Child<CEthernetValues>("EthernetValuesObject");
            Child<CSerialPort>("SerialPort");
            Child<CRedundantDevInfo>("RedundantDevInfo");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
        }

        public UInt32 ObjectID { get { return Get<UInt32>("ObjectID"); } set { Set("ObjectID", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String SerialNumber { get { return Get<String>("SerialNumber"); } set { Set("SerialNumber", value); } }
        public Byte CountryCode { get { return Get<Byte>("CountryCode"); } set { Set("CountryCode", value); } }
        public UInt32 ErrorLogMask { get { return Get<UInt32>("ErrorLogMask"); } set { Set("ErrorLogMask", value); } }
        public String MacAddress { get { return Get<String>("MacAddress"); } set { Set("MacAddress", value); } }
        public Byte Index { get { return Get<Byte>("Index"); } set { Set("Index", value); } }
        public Byte Redundant { get { return Get<Byte>("Redundant"); } set { Set("Redundant", value); } }
        public Byte SafetyMute { get { return Get<Byte>("SafetyMute"); } set { Set("SafetyMute", value); } }
        public Byte ExpansionCardType { get { return Get<Byte>("ExpansionCardType"); } set { Set("ExpansionCardType", value); } }
        public Byte TelnetEnable { get { return Get<Byte>("TelnetEnable"); } set { Set("TelnetEnable", value); } }
        public Int32 TelnetPort { get { return Get<Int32>("TelnetPort"); } set { Set("TelnetPort", value); } }
        public String[] IPMask { get { return Get<String[]>("IPMask"); } set { Set("IPMask", value); } }
        public String AmpDSPVersion { get { return Get<String>("AmpDSPVersion"); } set { Set("AmpDSPVersion", value); } }
        public String DeviceVersion { get { return Get<String>("DeviceVersion"); } set { Set("DeviceVersion", value); } }
        public String FpgaVersion { get { return Get<String>("FpgaVersion"); } set { Set("FpgaVersion", value); } }
        public String HostDSPVersion { get { return Get<String>("HostDSPVersion"); } set { Set("HostDSPVersion", value); } }
        public String SatDSPVersion { get { return Get<String>("SatDSPVersion"); } set { Set("SatDSPVersion", value); } }
        public String TelcoDSPVersion { get { return Get<String>("TelcoDSPVersion"); } set { Set("TelcoDSPVersion", value); } }
        public UInt16 DanteCustEvtListenPort { get { return Get<UInt16>("DanteCustEvtListenPort"); } set { Set("DanteCustEvtListenPort", value); } }
        public UInt16 DanteCustEvtDestinationPort { get { return Get<UInt16>("DanteCustEvtDestinationPort"); } set { Set("DanteCustEvtDestinationPort", value); } }
        public String DanteCustEvtMulticastIPAddress { get { return Get<String>("DanteCustEvtMulticastIPAddress"); } set { Set("DanteCustEvtMulticastIPAddress", value); } }
        public String VirtualDID { get { return Get<String>("VirtualDID"); } set { Set("VirtualDID", value); } }
        public UInt16 DanteChannelCount { get { return Get<UInt16>("DanteChannelCount"); } set { Set("DanteChannelCount", value); } }
        public CEthernetValues EthernetValuesObject { get { return Get<CEthernetValues>("EthernetValuesObject"); } set { Set("EthernetValuesObject", value); } }
        public CSerialPort SerialPort { get { return Get<CSerialPort>("SerialPort"); } set { Set("SerialPort", value); } }
        public CRedundantDevInfo RedundantDevInfo { get { return Get<CRedundantDevInfo>("RedundantDevInfo"); } set { Set("RedundantDevInfo", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CDanteCardInfo[] DanteCardInfo { get { return Get<CDanteCardInfo[]>("DanteCardInfo"); } set { Set("DanteCardInfo", value); } }
    }

    /// <summary>
    /// RoomR object Gate of protocol version 4.
    /// </summary>
    public class CGate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGate; } }

        public CGate()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("GateRatio", 0);
            Property<Byte>("GateMode", 0);
            Property<decimal>("GateHold", 0m);
            Property<Byte>("OverrideEnable", 0);
            Property<Byte>("AdaptiveAmbientEnable", 0);
            Property<decimal>("AmbientLevel", 0m);
            Property<Byte>("ChairmanOverrideEnable", 0);
            Property<Byte>("DecayRate", 0);
            Property<decimal>("OffAttenuation", 0m);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte GateRatio { get { return Get<Byte>("GateRatio"); } set { Set("GateRatio", value); } }
        public Byte GateMode { get { return Get<Byte>("GateMode"); } set { Set("GateMode", value); } }
        public decimal GateHold { get { return Get<decimal>("GateHold"); } set { Set("GateHold", value); } }
        public Byte OverrideEnable { get { return Get<Byte>("OverrideEnable"); } set { Set("OverrideEnable", value); } }
        public Byte AdaptiveAmbientEnable { get { return Get<Byte>("AdaptiveAmbientEnable"); } set { Set("AdaptiveAmbientEnable", value); } }
        public decimal AmbientLevel { get { return Get<decimal>("AmbientLevel"); } set { Set("AmbientLevel", value); } }
        public Byte ChairmanOverrideEnable { get { return Get<Byte>("ChairmanOverrideEnable"); } set { Set("ChairmanOverrideEnable", value); } }
        public Byte DecayRate { get { return Get<Byte>("DecayRate"); } set { Set("DecayRate", value); } }
        public decimal OffAttenuation { get { return Get<decimal>("OffAttenuation"); } set { Set("OffAttenuation", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object GatePresence of protocol version 4.
    /// </summary>
    public class CGatePresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGatePresence; } }

        public CGatePresence()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("PresenceValue", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte PresenceValue { get { return Get<Byte>("PresenceValue"); } set { Set("PresenceValue", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object GatingGroup of protocol version 4.
    /// </summary>
    public class CGatingGroup : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGatingGroup; } }

        public CGatingGroup()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<UInt32>("DevResPoolID", 0);
            Property<UInt32>("SubroomID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 DevResPoolID { get { return Get<UInt32>("DevResPoolID"); } set { Set("DevResPoolID", value); } }
        public UInt32 SubroomID { get { return Get<UInt32>("SubroomID"); } set { Set("SubroomID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object GatingGroupProps of protocol version 4.
    /// </summary>
    public class CGatingGroupProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGatingGroupProps; } }

        public CGatingGroupProps()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("LastMic", 0);
            Property<Byte>("MaxMics", 0);
            Property<Byte>("GatingGroupMode", 0);
            Property<Byte>("FirstMicPriorityEnable", 0);
            Property<UInt32>("GatingGroupID", 0);
            Property<bool>("NOM", false);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CIDList>("MicIDs");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 LastMic { get { return Get<UInt32>("LastMic"); } set { Set("LastMic", value); } }
        public Byte MaxMics { get { return Get<Byte>("MaxMics"); } set { Set("MaxMics", value); } }
        public Byte GatingGroupMode { get { return Get<Byte>("GatingGroupMode"); } set { Set("GatingGroupMode", value); } }
        public Byte FirstMicPriorityEnable { get { return Get<Byte>("FirstMicPriorityEnable"); } set { Set("FirstMicPriorityEnable", value); } }
        public UInt32 GatingGroupID { get { return Get<UInt32>("GatingGroupID"); } set { Set("GatingGroupID", value); } }
        public bool NOM { get { return Get<bool>("NOM"); } set { Set("NOM", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CIDList[] MicIDs { get { return Get<CIDList[]>("MicIDs"); } set { Set("MicIDs", value); } }
    }

    /// <summary>
    /// RoomR object GlobalSystem of protocol version 4.
    /// </summary>
    public class CGlobalSystem : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGlobalSystem; } }

        public CGlobalSystem()
        {
            Property<UInt32>("ID", 0);
            Property<String>("CountryString", "");
            Property<String>("StateString", "");
            Property<String>("CityString", "");
            Property<String>("CompanyString", "");
            Property<String>("BuildingString", "");
            Property<String>("RegionString", "");
            Child<CSNMPSettings>("SNMP");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CCommand>("CommandList");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String CountryString { get { return Get<String>("CountryString"); } set { Set("CountryString", value); } }
        public String StateString { get { return Get<String>("StateString"); } set { Set("StateString", value); } }
        public String CityString { get { return Get<String>("CityString"); } set { Set("CityString", value); } }
        public String CompanyString { get { return Get<String>("CompanyString"); } set { Set("CompanyString", value); } }
        public String BuildingString { get { return Get<String>("BuildingString"); } set { Set("BuildingString", value); } }
        public String RegionString { get { return Get<String>("RegionString"); } set { Set("RegionString", value); } }
        public CSNMPSettings SNMP { get { return Get<CSNMPSettings>("SNMP"); } set { Set("SNMP", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CCommand[] CommandList { get { return Get<CCommand[]>("CommandList"); } set { Set("CommandList", value); } }
    }

    /// <summary>
    /// RoomR object GraphicEqualizer of protocol version 4.
    /// </summary>
    public class CGraphicEqualizer : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CGraphicEqualizer; } }

        public CGraphicEqualizer()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("EqAction", 0);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CEQBand>("EQBand");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte EqAction { get { return Get<Byte>("EqAction"); } set { Set("EqAction", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CEQBand[] EQBand { get { return Get<CEQBand[]>("EQBand"); } set { Set("EQBand", value); } }
    }

    /// <summary>
    /// RoomR object IDList of protocol version 4.
    /// </summary>
    public class CIDList : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CIDList; } }

        public CIDList()
        {
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object IDPair of protocol version 4.
    /// </summary>
    public class CIDPair : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CIDPair; } }

        public CIDPair()
        {
            Property<UInt32>("ID_One", 0);
            Property<UInt32>("ID_Two", 0);
        }

        public UInt32 ID_One { get { return Get<UInt32>("ID_One"); } set { Set("ID_One", value); } }
        public UInt32 ID_Two { get { return Get<UInt32>("ID_Two"); } set { Set("ID_Two", value); } }
    }

    /// <summary>
    /// RoomR object Input of protocol version 4.
    /// </summary>
    public class CInput : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CInput; } }

        public CInput()
        {
            Property<Byte>("AGCEnable", 0);
            Child<CAutomaticGainControl>("AGC");
        }

        public Byte AGCEnable { get { return Get<Byte>("AGCEnable"); } set { Set("AGCEnable", value); } }
        public CAutomaticGainControl AGC { get { return Get<CAutomaticGainControl>("AGC"); } set { Set("AGC", value); } }
    }

    /// <summary>
    /// RoomR object KernelRoomChannel of protocol version 4.
    /// </summary>
    public class CKernelRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CKernelRoomChannel; } }

        public CKernelRoomChannel()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<UInt32>("KernelRoomChannelID", 0);
            Property<UInt32>("PhysRoomID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 KernelRoomChannelID { get { return Get<UInt32>("KernelRoomChannelID"); } set { Set("KernelRoomChannelID", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Limiter of protocol version 4.
    /// </summary>
    public class CLimiter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CLimiter; } }

        public CLimiter()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Property<decimal>("Threshold", 0m);
            Property<Byte>("EnableSoftClip", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public decimal Threshold { get { return Get<decimal>("Threshold"); } set { Set("Threshold", value); } }
        public Byte EnableSoftClip { get { return Get<Byte>("EnableSoftClip"); } set { Set("EnableSoftClip", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object LogicalComponent of protocol version 4.
    /// </summary>
    public class CLogicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CLogicalComponent; } }

        public CLogicalComponent()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<bool>("IsEnabled", false);
            Property<UInt32>("PhysicalComponentID", 0);
            Property<Int16>("DanteConnectorNumber", 0);
            Property<UInt16>("LogicalComponentType", 0);
            Property<UInt16>("DeviceType", 0);
            Property<UInt16>("DeviceConnectorIndex", 0);
            Property<UInt16>("DanteIndex", 0);
            Property<String>("SecondaryName", "");
            Property<UInt32>("CardID", 0);
            Property<UInt16>("CardIndex", 0);
            Property<UInt32>("IDofDevice", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public bool IsEnabled { get { return Get<bool>("IsEnabled"); } set { Set("IsEnabled", value); } }
        public UInt32 PhysicalComponentID { get { return Get<UInt32>("PhysicalComponentID"); } set { Set("PhysicalComponentID", value); } }
        public Int16 DanteConnectorNumber { get { return Get<Int16>("DanteConnectorNumber"); } set { Set("DanteConnectorNumber", value); } }
        public UInt16 LogicalComponentType { get { return Get<UInt16>("LogicalComponentType"); } set { Set("LogicalComponentType", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public UInt16 DeviceConnectorIndex { get { return Get<UInt16>("DeviceConnectorIndex"); } set { Set("DeviceConnectorIndex", value); } }
        public UInt16 DanteIndex { get { return Get<UInt16>("DanteIndex"); } set { Set("DanteIndex", value); } }
        public String SecondaryName { get { return Get<String>("SecondaryName"); } set { Set("SecondaryName", value); } }
        public UInt32 CardID { get { return Get<UInt32>("CardID"); } set { Set("CardID", value); } }
        public UInt16 CardIndex { get { return Get<UInt16>("CardIndex"); } set { Set("CardIndex", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Macro of protocol version 4.
    /// </summary>
    public class CMacro : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CMacro; } }

        public CMacro()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Property<String>("Description", "");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CCommand>("BinaryCommands");
            ChildArray<CCommandString>("CommandStrings");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Description { get { return Get<String>("Description"); } set { Set("Description", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CCommand[] BinaryCommands { get { return Get<CCommand[]>("BinaryCommands"); } set { Set("BinaryCommands", value); } }
        public CCommandString[] CommandStrings { get { return Get<CCommandString[]>("CommandStrings"); } set { Set("CommandStrings", value); } }
    }

    /// <summary>
    /// RoomR object Meter of protocol version 4.
    /// </summary>
    public class CMeter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CMeter; } }

        public CMeter()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("MeterGranularity", 0);
            Property<Byte>("MeterType", 0);
            Property<decimal>("Level", 0m);
            Property<Byte>("ChannelPresence", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte MeterGranularity { get { return Get<Byte>("MeterGranularity"); } set { Set("MeterGranularity", value); } }
        public Byte MeterType { get { return Get<Byte>("MeterType"); } set { Set("MeterType", value); } }
        public decimal Level { get { return Get<decimal>("Level"); } set { Set("Level", value); } }
        public Byte ChannelPresence { get { return Get<Byte>("ChannelPresence"); } set { Set("ChannelPresence", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Microphone of protocol version 4.
    /// </summary>
    public class CMicrophone : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CMicrophone; } }

        public CMicrophone()
        {
            Property<Byte>("PhantomPowerEnable", 0);
            Property<Byte>("CoarseGain", 0);
            Property<Byte>("MixerSelection", 0);
            Property<Byte>("ReferenceSelectionChannel", 0);
            Property<Byte>("ReferenceSelectionObject", 0);
            Property<Byte>("NonLinearProcessing", 0);
            Property<Byte>("EchoCancelEnable", 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0);
            Property<Byte>("PushToTalkEnable", 0);
            Property<decimal>("PushToTalkThreshold", 0m);
            Property<Byte>("AgcAlcMode", 0);
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            Child<CAutomaticGainControl>("AGC");
            ChildArray<CFilter>("Filter", 4);
        }

        public Byte PhantomPowerEnable { get { return Get<Byte>("PhantomPowerEnable"); } set { Set("PhantomPowerEnable", value); } }
        public Byte CoarseGain { get { return Get<Byte>("CoarseGain"); } set { Set("CoarseGain", value); } }
        public Byte MixerSelection { get { return Get<Byte>("MixerSelection"); } set { Set("MixerSelection", value); } }
        public Byte ReferenceSelectionChannel { get { return Get<Byte>("ReferenceSelectionChannel"); } set { Set("ReferenceSelectionChannel", value); } }
        public Byte ReferenceSelectionObject { get { return Get<Byte>("ReferenceSelectionObject"); } set { Set("ReferenceSelectionObject", value); } }
        public Byte NonLinearProcessing { get { return Get<Byte>("NonLinearProcessing"); } set { Set("NonLinearProcessing", value); } }
        public Byte EchoCancelEnable { get { return Get<Byte>("EchoCancelEnable"); } set { Set("EchoCancelEnable", value); } }
        public Byte PowerAmpAdaptiveModeEnable { get { return Get<Byte>("PowerAmpAdaptiveModeEnable"); } set { Set("PowerAmpAdaptiveModeEnable", value); } }
        public Byte PushToTalkEnable { get { return Get<Byte>("PushToTalkEnable"); } set { Set("PushToTalkEnable", value); } }
        public decimal PushToTalkThreshold { get { return Get<decimal>("PushToTalkThreshold"); } set { Set("PushToTalkThreshold", value); } }
        public Byte AgcAlcMode { get { return Get<Byte>("AgcAlcMode"); } set { Set("AgcAlcMode", value); } }
        public CGate Gate { get { return Get<CGate>("Gate"); } set { Set("Gate", value); } }
        public CNoiseCancellation NoiseCancellation { get { return Get<CNoiseCancellation>("NoiseCancellation"); } set { Set("NoiseCancellation", value); } }
        public CAutomaticGainControl AGC { get { return Get<CAutomaticGainControl>("AGC"); } set { Set("AGC", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object NoiseCancellation of protocol version 4.
    /// </summary>
    public class CNoiseCancellation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CNoiseCancellation; } }

        public CNoiseCancellation()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("NoiseCancellationLevel", 0);
            Property<Byte>("Enable", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte NoiseCancellationLevel { get { return Get<Byte>("NoiseCancellationLevel"); } set { Set("NoiseCancellationLevel", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object NoiseGate of protocol version 4.
    /// </summary>
    public class CNoiseGate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CNoiseGate; } }

        public CNoiseGate()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("NoiseGateMode", 0);
            Property<Byte>("NoiseGateTimer", 0);
            Property<Byte>("NoiseGateFilter", 0);
            Property<Byte>("Enable", 0);
            Property<decimal>("Threshold", 0m);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte NoiseGateMode { get { return Get<Byte>("NoiseGateMode"); } set { Set("NoiseGateMode", value); } }
        public Byte NoiseGateTimer { get { return Get<Byte>("NoiseGateTimer"); } set { Set("NoiseGateTimer", value); } }
        public Byte NoiseGateFilter { get { return Get<Byte>("NoiseGateFilter"); } set { Set("NoiseGateFilter", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public decimal Threshold { get { return Get<decimal>("Threshold"); } set { Set("Threshold", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Output of protocol version 4.
    /// </summary>
    public class COutput : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_COutput; } }

        public COutput()
        {
            Property<Byte>("MicLineSwitch", 0);
            Property<Byte>("Polarity", 0);
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
        }

        public Byte MicLineSwitch { get { return Get<Byte>("MicLineSwitch"); } set { Set("MicLineSwitch", value); } }
        public Byte Polarity { get { return Get<Byte>("Polarity"); } set { Set("Polarity", value); } }
        public CCompressor Compressor { get { return Get<CCompressor>("Compressor"); } set { Set("Compressor", value); } }
        public CDelay Delay { get { return Get<CDelay>("Delay"); } set { Set("Delay", value); } }
        public CGraphicEqualizer GraphicEqualizer { get { return Get<CGraphicEqualizer>("GraphicEqualizer"); } set { Set("GraphicEqualizer", value); } }
        public CLimiter Limiter { get { return Get<CLimiter>("Limiter"); } set { Set("Limiter", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object OutputGR of protocol version 4.
    /// </summary>
    public class COutputGR : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_COutputGR; } }

        public COutputGR()
        {
            Property<Byte>("Polarity", 0);
            Property<Byte>("MicLineSwitch", 0);
            Property<Byte>("NumberOpenMicsEnable", 0);
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
        }

        public Byte Polarity { get { return Get<Byte>("Polarity"); } set { Set("Polarity", value); } }
        public Byte MicLineSwitch { get { return Get<Byte>("MicLineSwitch"); } set { Set("MicLineSwitch", value); } }
        public Byte NumberOpenMicsEnable { get { return Get<Byte>("NumberOpenMicsEnable"); } set { Set("NumberOpenMicsEnable", value); } }
        public CCompressor Compressor { get { return Get<CCompressor>("Compressor"); } set { Set("Compressor", value); } }
        public CDelay Delay { get { return Get<CDelay>("Delay"); } set { Set("Delay", value); } }
        public CGraphicEqualizer GraphicEqualizer { get { return Get<CGraphicEqualizer>("GraphicEqualizer"); } set { Set("GraphicEqualizer", value); } }
        public CLimiter Limiter { get { return Get<CLimiter>("Limiter"); } set { Set("Limiter", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object OutputRef of protocol version 4.
    /// </summary>
    public class COutputRef : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_COutputRef; } }

        public COutputRef()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<UInt32>("CustomRefIndex", 0);
            Property<UInt32>("IDofDevice", 0);
            Property<UInt32>("OutputLogicalCompID", 0);
            Property<UInt32>("OutputPhysCompID", 0);
            Property<UInt32>("OutputRefCustomTrackerID", 0);
            Property<Byte>("OutputRefType", 0);
            Property<UInt16>("ProductID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 CustomRefIndex { get { return Get<UInt32>("CustomRefIndex"); } set { Set("CustomRefIndex", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public UInt32 OutputLogicalCompID { get { return Get<UInt32>("OutputLogicalCompID"); } set { Set("OutputLogicalCompID", value); } }
        public UInt32 OutputPhysCompID { get { return Get<UInt32>("OutputPhysCompID"); } set { Set("OutputPhysCompID", value); } }
        public UInt32 OutputRefCustomTrackerID { get { return Get<UInt32>("OutputRefCustomTrackerID"); } set { Set("OutputRefCustomTrackerID", value); } }
        public Byte OutputRefType { get { return Get<Byte>("OutputRefType"); } set { Set("OutputRefType", value); } }
        public UInt16 ProductID { get { return Get<UInt16>("ProductID"); } set { Set("ProductID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object OutputRefCpt of protocol version 4.
    /// </summary>
    public class COutputRefCpt : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_COutputRefCpt; } }

        public COutputRefCpt()
        {
            Property<UInt32>("InputChannelID", 0);
            Property<UInt32>("InputRoutableType", 0);
            Property<Byte>("OutputRefCrosspointType", 0);
            Property<byte>("Route", 0);
            Child<CLocationID>("OutputRefPropsLocID");
        }

        public UInt32 InputChannelID { get { return Get<UInt32>("InputChannelID"); } set { Set("InputChannelID", value); } }
        public UInt32 InputRoutableType { get { return Get<UInt32>("InputRoutableType"); } set { Set("InputRoutableType", value); } }
        public Byte OutputRefCrosspointType { get { return Get<Byte>("OutputRefCrosspointType"); } set { Set("OutputRefCrosspointType", value); } }
        public byte Route { get { return Get<byte>("Route"); } set { Set("Route", value); } }
        public CLocationID OutputRefPropsLocID { get { return Get<CLocationID>("OutputRefPropsLocID"); } set { Set("OutputRefPropsLocID", value); } }
    }

    /// <summary>
    /// RoomR object OutputRefCustomProps of protocol version 4.
    /// </summary>
    public class COutputRefCustomProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_COutputRefCustomProps; } }

        public COutputRefCustomProps()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("OutputRefID", 0);
            Property<String>("Name", "");
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("ExclusionOutputRefCpts");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 OutputRefID { get { return Get<UInt32>("OutputRefID"); } set { Set("OutputRefID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public CLocationID OutputChannelLocationID { get { return Get<CLocationID>("OutputChannelLocationID"); } set { Set("OutputChannelLocationID", value); } }
        public COutputRefCpt[] ExclusionOutputRefCpts { get { return Get<COutputRefCpt[]>("ExclusionOutputRefCpts"); } set { Set("ExclusionOutputRefCpts", value); } }
        public COutputRefCpt[] MicRefOutputRefCpts { get { return Get<COutputRefCpt[]>("MicRefOutputRefCpts"); } set { Set("MicRefOutputRefCpts", value); } }
    }

    /// <summary>
    /// RoomR object OutputRefCustomTracker of protocol version 4.
    /// </summary>
    public class COutputRefCustomTracker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_COutputRefCustomTracker; } }

        public COutputRefCustomTracker()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("CustomRefIndex", 0);
            Property<UInt32>("IDofDevice", 0);
            Property<UInt32>("PhysRoomID", 0);
            Property<UInt32>("PhysicalComponentID", 0);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 CustomRefIndex { get { return Get<UInt32>("CustomRefIndex"); } set { Set("CustomRefIndex", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public UInt32 PhysicalComponentID { get { return Get<UInt32>("PhysicalComponentID"); } set { Set("PhysicalComponentID", value); } }
    }

    /// <summary>
    /// RoomR object OutputRefProps of protocol version 4.
    /// </summary>
    public class COutputRefProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_COutputRefProps; } }

        public COutputRefProps()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<UInt32>("OutputRefID", 0);
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 OutputRefID { get { return Get<UInt32>("OutputRefID"); } set { Set("OutputRefID", value); } }
        public CLocationID OutputChannelLocationID { get { return Get<CLocationID>("OutputChannelLocationID"); } set { Set("OutputChannelLocationID", value); } }
        public COutputRefCpt[] MicRefOutputRefCpts { get { return Get<COutputRefCpt[]>("MicRefOutputRefCpts"); } set { Set("MicRefOutputRefCpts", value); } }
    }

    /// <summary>
    /// RoomR object PLinkDeviceAllocation of protocol version 4.
    /// </summary>
    public class CPLinkDeviceAllocation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPLinkDeviceAllocation; } }

        public CPLinkDeviceAllocation()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("DeviceID", 0);
            Property<Byte>("Index", 0);
            Property<UInt32>("PhysRoomID", 0);
            Property<UInt32>("PLinkDeviceID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 DeviceID { get { return Get<UInt32>("DeviceID"); } set { Set("DeviceID", value); } }
        public Byte Index { get { return Get<Byte>("Index"); } set { Set("Index", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public UInt32 PLinkDeviceID { get { return Get<UInt32>("PLinkDeviceID"); } set { Set("PLinkDeviceID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object PartitionState of protocol version 4.
    /// </summary>
    public class CPartitionState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPartitionState; } }

        public CPartitionState()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<UInt32>("CurrentState", 0);
            Property<UInt32>("LastAudioConfigID", 0);
            Property<String>("LastAudioConfigName", "");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 CurrentState { get { return Get<UInt32>("CurrentState"); } set { Set("CurrentState", value); } }
        public UInt32 LastAudioConfigID { get { return Get<UInt32>("LastAudioConfigID"); } set { Set("LastAudioConfigID", value); } }
        public String LastAudioConfigName { get { return Get<String>("LastAudioConfigName"); } set { Set("LastAudioConfigName", value); } }
    }

    /// <summary>
    /// RoomR object PhoneBook of protocol version 4.
    /// </summary>
    public class CPhoneBook : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPhoneBook; } }

        public CPhoneBook()
        {
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CPhoneBookEntry>("PhoneBookEntry");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CPhoneBookEntry[] PhoneBookEntry { get { return Get<CPhoneBookEntry[]>("PhoneBookEntry"); } set { Set("PhoneBookEntry", value); } }
    }

    /// <summary>
    /// RoomR object PhoneBookEntry of protocol version 4.
    /// </summary>
    public class CPhoneBookEntry : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPhoneBookEntry; } }

        public CPhoneBookEntry()
        {
            Property<String>("Name", "");
            Property<String>("PhoneNumber", "");
            Property<bool>("HasValidData", false);
            Property<UInt32>("ID", 0);
            Property<Byte>("SpeedDial", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String PhoneNumber { get { return Get<String>("PhoneNumber"); } set { Set("PhoneNumber", value); } }
        public bool HasValidData { get { return Get<bool>("HasValidData"); } set { Set("HasValidData", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte SpeedDial { get { return Get<Byte>("SpeedDial"); } set { Set("SpeedDial", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object PhysicalComponent of protocol version 4.
    /// </summary>
    public class CPhysicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPhysicalComponent; } }

        public CPhysicalComponent()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<decimal>("X", 0m);
            Property<decimal>("Y", 0m);
            Property<UInt32>("PropertyID", 0);
            Property<bool>("IsEnabled", false);
            Property<UInt32>("PLinkDeviceID", 0);
            Property<Int16>("DanteConnectorNumber", 0);
            Property<UInt16>("DanteIndex", 0);
            Property<UInt16>("PhysicalComponentType", 0);
            Property<UInt16>("DeviceType", 0);
            Property<UInt16>("DeviceConnectorIndex", 0);
            Property<bool>("DanteCard", false);
            Property<String>("SecondaryName", "");
            Property<UInt32>("CardID", 0);
            Property<UInt16>("CardIndex", 0);
            Property<UInt32>("IDofDevice", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public decimal X { get { return Get<decimal>("X"); } set { Set("X", value); } }
        public decimal Y { get { return Get<decimal>("Y"); } set { Set("Y", value); } }
        public UInt32 PropertyID { get { return Get<UInt32>("PropertyID"); } set { Set("PropertyID", value); } }
        public bool IsEnabled { get { return Get<bool>("IsEnabled"); } set { Set("IsEnabled", value); } }
        public UInt32 PLinkDeviceID { get { return Get<UInt32>("PLinkDeviceID"); } set { Set("PLinkDeviceID", value); } }
        public Int16 DanteConnectorNumber { get { return Get<Int16>("DanteConnectorNumber"); } set { Set("DanteConnectorNumber", value); } }
        public UInt16 DanteIndex { get { return Get<UInt16>("DanteIndex"); } set { Set("DanteIndex", value); } }
        public UInt16 PhysicalComponentType { get { return Get<UInt16>("PhysicalComponentType"); } set { Set("PhysicalComponentType", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public UInt16 DeviceConnectorIndex { get { return Get<UInt16>("DeviceConnectorIndex"); } set { Set("DeviceConnectorIndex", value); } }
        public bool DanteCard { get { return Get<bool>("DanteCard"); } set { Set("DanteCard", value); } }
        public String SecondaryName { get { return Get<String>("SecondaryName"); } set { Set("SecondaryName", value); } }
        public UInt32 CardID { get { return Get<UInt32>("CardID"); } set { Set("CardID", value); } }
        public UInt16 CardIndex { get { return Get<UInt16>("CardIndex"); } set { Set("CardIndex", value); } }
        public UInt32 IDofDevice { get { return Get<UInt32>("IDofDevice"); } set { Set("IDofDevice", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object PhysicalRoom of protocol version 4.
    /// </summary>
    public class CPhysicalRoom : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPhysicalRoom; } }

        public CPhysicalRoom()
        {
            Property<String>("Name", "");
            Property<UInt16>("Width", 0);
            Property<UInt16>("Height", 0);
            Property<UInt32>("ID", 0);
            Property<bool>("IsSystemRoom", false);
            Property<Byte>("OrderIndex", 0);
            Property<UInt32>("NextSubroomID", 0);
            Property<UInt32>("NextPhysicalComponentID", 0);
            Property<UInt32>("NextDividerID", 0);
            Property<UInt32>("NextRoutableID", 0);
            Property<UInt32>("NextGatingGroupID", 0);
            Property<UInt32>("NextScheduledEventID", 0);
            Property<UInt32>("NextOutputRefID", 0);
            Child<CRoomLocationID>("RoomLocationID");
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
            ChildArray<COutputRef>("OutputRefs");
            ChildArray<CEventAction>("EventAction");
            ChildArray<CMacro>("Macros");
            ChildArray<CController>("Controllers");
            ChildArray<CIDPair>("MicDanteLinks");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt16 Width { get { return Get<UInt16>("Width"); } set { Set("Width", value); } }
        public UInt16 Height { get { return Get<UInt16>("Height"); } set { Set("Height", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public bool IsSystemRoom { get { return Get<bool>("IsSystemRoom"); } set { Set("IsSystemRoom", value); } }
        public Byte OrderIndex { get { return Get<Byte>("OrderIndex"); } set { Set("OrderIndex", value); } }
        public UInt32 NextSubroomID { get { return Get<UInt32>("NextSubroomID"); } set { Set("NextSubroomID", value); } }
        public UInt32 NextPhysicalComponentID { get { return Get<UInt32>("NextPhysicalComponentID"); } set { Set("NextPhysicalComponentID", value); } }
        public UInt32 NextDividerID { get { return Get<UInt32>("NextDividerID"); } set { Set("NextDividerID", value); } }
        public UInt32 NextRoutableID { get { return Get<UInt32>("NextRoutableID"); } set { Set("NextRoutableID", value); } }
        public UInt32 NextGatingGroupID { get { return Get<UInt32>("NextGatingGroupID"); } set { Set("NextGatingGroupID", value); } }
        public UInt32 NextScheduledEventID { get { return Get<UInt32>("NextScheduledEventID"); } set { Set("NextScheduledEventID", value); } }
        public UInt32 NextOutputRefID { get { return Get<UInt32>("NextOutputRefID"); } set { Set("NextOutputRefID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CTimedEvent[] TimedEvents { get { return Get<CTimedEvent[]>("TimedEvents"); } set { Set("TimedEvents", value); } }
        public CVirtualReference[] VirtualReferences { get { return Get<CVirtualReference[]>("VirtualReferences"); } set { Set("VirtualReferences", value); } }
        public CCommand[] Commands { get { return Get<CCommand[]>("Commands"); } set { Set("Commands", value); } }
        public CSubroom[] Subrooms { get { return Get<CSubroom[]>("Subrooms"); } set { Set("Subrooms", value); } }
        public CPhysicalComponent[] PhysicalComponents { get { return Get<CPhysicalComponent[]>("PhysicalComponents"); } set { Set("PhysicalComponents", value); } }
        public CDivider[] Dividers { get { return Get<CDivider[]>("Dividers"); } set { Set("Dividers", value); } }
        public CComponentGroup[] ComponentGroups { get { return Get<CComponentGroup[]>("ComponentGroups"); } set { Set("ComponentGroups", value); } }
        public CLogicalComponent[] LogicalComponents { get { return Get<CLogicalComponent[]>("LogicalComponents"); } set { Set("LogicalComponents", value); } }
        public CRoomChannel[] RoomChannels { get { return Get<CRoomChannel[]>("RoomChannels"); } set { Set("RoomChannels", value); } }
        public CDeviceResource[] DeviceResources { get { return Get<CDeviceResource[]>("DeviceResources"); } set { Set("DeviceResources", value); } }
        public CGPIOPin[] GPIOStatusPins { get { return Get<CGPIOPin[]>("GPIOStatusPins"); } set { Set("GPIOStatusPins", value); } }
        public CGPIOPin[] GPIOControlPins { get { return Get<CGPIOPin[]>("GPIOControlPins"); } set { Set("GPIOControlPins", value); } }
        public CGatingGroup[] GatingGroups { get { return Get<CGatingGroup[]>("GatingGroups"); } set { Set("GatingGroups", value); } }
        public COutputRef[] OutputRefs { get { return Get<COutputRef[]>("OutputRefs"); } set { Set("OutputRefs", value); } }
        public CEventAction[] EventAction { get { return Get<CEventAction[]>("EventAction"); } set { Set("EventAction", value); } }
        public CMacro[] Macros { get { return Get<CMacro[]>("Macros"); } set { Set("Macros", value); } }
        public CController[] Controllers { get { return Get<CController[]>("Controllers"); } set { Set("Controllers", value); } }
        public CIDPair[] MicDanteLinks { get { return Get<CIDPair[]>("MicDanteLinks"); } set { Set("MicDanteLinks", value); } }
    }

    /// <summary>
    /// RoomR object PowerAmpCommon of protocol version 4.
    /// </summary>
    public class CPowerAmpCommon : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPowerAmpCommon; } }

        public CPowerAmpCommon()
        {
            Property<Byte>("AdaptiveVolumeReferenceChannel", 0);
            Property<Byte>("AdaptiveVolumeReferenceObject", 0);
            Property<UInt32>("ID", 0);
            Property<Byte>("EnergySaverEnable", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public Byte AdaptiveVolumeReferenceChannel { get { return Get<Byte>("AdaptiveVolumeReferenceChannel"); } set { Set("AdaptiveVolumeReferenceChannel", value); } }
        public Byte AdaptiveVolumeReferenceObject { get { return Get<Byte>("AdaptiveVolumeReferenceObject"); } set { Set("AdaptiveVolumeReferenceObject", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte EnergySaverEnable { get { return Get<Byte>("EnergySaverEnable"); } set { Set("EnergySaverEnable", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object Preset of protocol version 4.
    /// </summary>
    public class CPreset : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CPreset; } }

        public CPreset()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CIDList>("DeviceResourceIDs");
            ChildArray<CIDList>("GatingGroupIDs");
            ChildArray<CIDList>("GPIOIDs");
            ChildArray<CIDList>("LogicalComponentIDs");
            ChildArray<CIDList>("TimerIDs");
            ChildArray<CInput>("Inputs");
            ChildArray<CMicrophone>("Microphones");
            ChildArray<COutput>("Outputs");
            ChildArray<CTelcoReceive>("TelcoReceives");
            ChildArray<CTelcoTransmit>("TelcoTransmits");
            ChildArray<CVoipTransmit>("VoipTransmits");
            ChildArray<CUsbTransmit>("UsbTransmits");
            ChildArray<CProcBlock>("ProcBlocks");
            ChildArray<CFader>("Faders");
            ChildArray<CUsbReceive>("UsbReceives");
            ChildArray<CVoipReceive>("VoipReceives");
            ChildArray<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CGatingGroupProps>("GatingGroupPropsObjs");
            ChildArray<CCrosspoint>("Crosspoints");
            ChildArray<CBasicMicrophone>("BasicMicrophones");
            ChildArray<CDanteInput>("DanteInput");
            ChildArray<COutputRef>("AECRefs");
            ChildArray<CEventAction>("EventActions");
            ChildArray<COutputGR>("OutputGRs");
            ChildArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            ChildArray<CDanteOutput>("DanteOutput");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<COutputRefCustomProps>("OutputRefCustomPropsArray");
            ChildArray<COutputRefProps>("OutputRefPropsArray");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CIDList[] DeviceResourceIDs { get { return Get<CIDList[]>("DeviceResourceIDs"); } set { Set("DeviceResourceIDs", value); } }
        public CIDList[] GatingGroupIDs { get { return Get<CIDList[]>("GatingGroupIDs"); } set { Set("GatingGroupIDs", value); } }
        public CIDList[] GPIOIDs { get { return Get<CIDList[]>("GPIOIDs"); } set { Set("GPIOIDs", value); } }
        public CIDList[] LogicalComponentIDs { get { return Get<CIDList[]>("LogicalComponentIDs"); } set { Set("LogicalComponentIDs", value); } }
        public CIDList[] TimerIDs { get { return Get<CIDList[]>("TimerIDs"); } set { Set("TimerIDs", value); } }
        public CInput[] Inputs { get { return Get<CInput[]>("Inputs"); } set { Set("Inputs", value); } }
        public CMicrophone[] Microphones { get { return Get<CMicrophone[]>("Microphones"); } set { Set("Microphones", value); } }
        public COutput[] Outputs { get { return Get<COutput[]>("Outputs"); } set { Set("Outputs", value); } }
        public CTelcoReceive[] TelcoReceives { get { return Get<CTelcoReceive[]>("TelcoReceives"); } set { Set("TelcoReceives", value); } }
        public CTelcoTransmit[] TelcoTransmits { get { return Get<CTelcoTransmit[]>("TelcoTransmits"); } set { Set("TelcoTransmits", value); } }
        public CVoipTransmit[] VoipTransmits { get { return Get<CVoipTransmit[]>("VoipTransmits"); } set { Set("VoipTransmits", value); } }
        public CUsbTransmit[] UsbTransmits { get { return Get<CUsbTransmit[]>("UsbTransmits"); } set { Set("UsbTransmits", value); } }
        public CProcBlock[] ProcBlocks { get { return Get<CProcBlock[]>("ProcBlocks"); } set { Set("ProcBlocks", value); } }
        public CFader[] Faders { get { return Get<CFader[]>("Faders"); } set { Set("Faders", value); } }
        public CUsbReceive[] UsbReceives { get { return Get<CUsbReceive[]>("UsbReceives"); } set { Set("UsbReceives", value); } }
        public CVoipReceive[] VoipReceives { get { return Get<CVoipReceive[]>("VoipReceives"); } set { Set("VoipReceives", value); } }
        public CSpeakerOutput[] SpeakerOutput { get { return Get<CSpeakerOutput[]>("SpeakerOutput"); } set { Set("SpeakerOutput", value); } }
        public CBeamFormingMicrophone[] BeamFormingMicrophones { get { return Get<CBeamFormingMicrophone[]>("BeamFormingMicrophones"); } set { Set("BeamFormingMicrophones", value); } }
        public CGatingGroupProps[] GatingGroupPropsObjs { get { return Get<CGatingGroupProps[]>("GatingGroupPropsObjs"); } set { Set("GatingGroupPropsObjs", value); } }
        public CCrosspoint[] Crosspoints { get { return Get<CCrosspoint[]>("Crosspoints"); } set { Set("Crosspoints", value); } }
        public CBasicMicrophone[] BasicMicrophones { get { return Get<CBasicMicrophone[]>("BasicMicrophones"); } set { Set("BasicMicrophones", value); } }
        public CDanteInput[] DanteInput { get { return Get<CDanteInput[]>("DanteInput"); } set { Set("DanteInput", value); } }
        public COutputRef[] AECRefs { get { return Get<COutputRef[]>("AECRefs"); } set { Set("AECRefs", value); } }
        public CEventAction[] EventActions { get { return Get<CEventAction[]>("EventActions"); } set { Set("EventActions", value); } }
        public COutputGR[] OutputGRs { get { return Get<COutputGR[]>("OutputGRs"); } set { Set("OutputGRs", value); } }
        public CConvergeMatrixEvent[] ConvergeMatrixEvents { get { return Get<CConvergeMatrixEvent[]>("ConvergeMatrixEvents"); } set { Set("ConvergeMatrixEvents", value); } }
        public CDanteOutput[] DanteOutput { get { return Get<CDanteOutput[]>("DanteOutput"); } set { Set("DanteOutput", value); } }
        public CStandardMicrophone[] StandardMicrophone { get { return Get<CStandardMicrophone[]>("StandardMicrophone"); } set { Set("StandardMicrophone", value); } }
        public COutputRefCustomProps[] OutputRefCustomPropsArray { get { return Get<COutputRefCustomProps[]>("OutputRefCustomPropsArray"); } set { Set("OutputRefCustomPropsArray", value); } }
        public COutputRefProps[] OutputRefPropsArray { get { return Get<COutputRefProps[]>("OutputRefPropsArray"); } set { Set("OutputRefPropsArray", value); } }
    }

    /// <summary>
    /// RoomR object ProcBlock of protocol version 4.
    /// </summary>
    public class CProcBlock : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CProcBlock; } }

        public CProcBlock()
        {
            Child<CCompressor>("CompressorObject");
            Child<CDelay>("DelayObject");
            Child<CFeedbackElimination>("FeedbackElimination");
            ChildArray<CFilter>("Filter", 4);
        }

        public CCompressor CompressorObject { get { return Get<CCompressor>("CompressorObject"); } set { Set("CompressorObject", value); } }
        public CDelay DelayObject { get { return Get<CDelay>("DelayObject"); } set { Set("DelayObject", value); } }
        public CFeedbackElimination FeedbackElimination { get { return Get<CFeedbackElimination>("FeedbackElimination"); } set { Set("FeedbackElimination", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object ProjectNote of protocol version 4.
    /// </summary>
    public class CProjectNote : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CProjectNote; } }

        public CProjectNote()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Author", "");
            Property<String>("NoteText", "");
            Property<String>("NoteDateTime", "");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Author { get { return Get<String>("Author"); } set { Set("Author", value); } }
        public String NoteText { get { return Get<String>("NoteText"); } set { Set("NoteText", value); } }
        public String NoteDateTime { get { return Get<String>("NoteDateTime"); } set { Set("NoteDateTime", value); } }
    }

    /// <summary>
    /// RoomR object RedundantDevInfo of protocol version 4.
    /// </summary>
    public class CRedundantDevInfo : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CRedundantDevInfo; } }

        public CRedundantDevInfo()
        {
            Child<CEthernetValues>("EthernetValues");
        }

        public CEthernetValues EthernetValues { get { return Get<CEthernetValues>("EthernetValues"); } set { Set("EthernetValues", value); } }
    }

    /// <summary>
    /// RoomR object RoomChannel of protocol version 4.
    /// </summary>
    public class CRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CRoomChannel; } }

        public CRoomChannel()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("PropertyID", 0);
            Property<bool>("IsChannelOwner", false);
            Property<UInt32>("KernelChannelID", 0);
            Property<UInt16>("RoomChannelType", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 PropertyID { get { return Get<UInt32>("PropertyID"); } set { Set("PropertyID", value); } }
        public bool IsChannelOwner { get { return Get<bool>("IsChannelOwner"); } set { Set("IsChannelOwner", value); } }
        public UInt32 KernelChannelID { get { return Get<UInt32>("KernelChannelID"); } set { Set("KernelChannelID", value); } }
        public UInt16 RoomChannelType { get { return Get<UInt16>("RoomChannelType"); } set { Set("RoomChannelType", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object RoomLocationID of protocol version 4.
    /// </summary>
    public class CRoomLocationID : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CRoomLocationID; } }

        public CRoomLocationID()
        {
            Property<UInt32>("TotalSize", 0);
            Property<UInt16>("Count", 1);
            Property<Byte>("VersionNumber", 1);
            Child<CIDNode>("IDNode");
        }

        public UInt32 TotalSize { get { return Get<UInt32>("TotalSize"); } set { Set("TotalSize", value); } }
        public UInt16 Count { get { return Get<UInt16>("Count"); } set { Set("Count", value); } }
        public Byte VersionNumber { get { return Get<Byte>("VersionNumber"); } set { Set("VersionNumber", value); } }
        public CIDNode IDNode { get { return Get<CIDNode>("IDNode"); } set { Set("IDNode", value); } }
    }

    /// <summary>
    /// RoomR object RoomState of protocol version 4.
    /// </summary>
    public class CRoomState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CRoomState; } }

        public CRoomState()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Property<UInt32>("CurrentState", 0);
            Property<UInt32[]>("ResourceTypes", new UInt32[0]);
            ChildArray<CPartitionState>("PartitionState");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 CurrentState { get { return Get<UInt32>("CurrentState"); } set { Set("CurrentState", value); } }
        public UInt32[] ResourceTypes { get { return Get<UInt32[]>("ResourceTypes"); } set { Set("ResourceTypes", value); } }
        public CPartitionState[] PartitionState { get { return Get<CPartitionState[]>("PartitionState"); } set { Set("PartitionState", value); } }
    }

    /// <summary>
    /// RoomR object RoomStateTable of protocol version 4.
    /// </summary>
    public class CRoomStateTable : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CRoomStateTable; } }

        public CRoomStateTable()
        {
            Property<String>("Name", "");
            Property<UInt32>("Status", 0);
            Property<UInt16>("Count", 0);
            ChildArray<CRoomState>("RoomState");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 Status { get { return Get<UInt32>("Status"); } set { Set("Status", value); } }
        public UInt16 Count { get { return Get<UInt16>("Count"); } set { Set("Count", value); } }
        public CRoomState[] RoomState { get { return Get<CRoomState[]>("RoomState"); } set { Set("RoomState", value); } }
    }

    /// <summary>
    /// RoomR object SMTP of protocol version 4.
    /// </summary>
    public class CSMTP : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSMTP; } }

        public CSMTP()
        {
            Property<String>("EmailGroup", "");
            Property<String>("EmailRoute", "");
            Property<bool>("UseSMTP", false);
        }

        public String EmailGroup { get { return Get<String>("EmailGroup"); } set { Set("EmailGroup", value); } }
        public String EmailRoute { get { return Get<String>("EmailRoute"); } set { Set("EmailRoute", value); } }
        public bool UseSMTP { get { return Get<bool>("UseSMTP"); } set { Set("UseSMTP", value); } }
    }

    /// <summary>
    /// RoomR object SNMPSettings of protocol version 4.
    /// </summary>
    public class CSNMPSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSNMPSettings; } }

        public CSNMPSettings()
        {
            Property<UInt32>("ID", 0);
            Property<Byte[]>("SNMPUserId", new Byte[0]);
            Property<Byte[]>("SNMPUserAuthorizationKey", new Byte[0]);
            Property<Byte[]>("SNMPPrivacyKey", new Byte[0]);
            Property<String>("Context", "");
            Property<String>("PrivateCommunity", "");
            Property<String>("PublicCommunity", "");
            Property<String>("UserName", "");
            Property<Byte>("AuthenticationEnable", 0);
            Property<Byte>("PrivacyEnable", 0);
            Property<Int32>("ManagerPort", 0);
            Property<String>("ManagerIP", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte[] SNMPUserId { get { return Get<Byte[]>("SNMPUserId"); } set { Set("SNMPUserId", value); } }
        public Byte[] SNMPUserAuthorizationKey { get { return Get<Byte[]>("SNMPUserAuthorizationKey"); } set { Set("SNMPUserAuthorizationKey", value); } }
        public Byte[] SNMPPrivacyKey { get { return Get<Byte[]>("SNMPPrivacyKey"); } set { Set("SNMPPrivacyKey", value); } }
        public String Context { get { return Get<String>("Context"); } set { Set("Context", value); } }
        public String PrivateCommunity { get { return Get<String>("PrivateCommunity"); } set { Set("PrivateCommunity", value); } }
        public String PublicCommunity { get { return Get<String>("PublicCommunity"); } set { Set("PublicCommunity", value); } }
        public String UserName { get { return Get<String>("UserName"); } set { Set("UserName", value); } }
        public Byte AuthenticationEnable { get { return Get<Byte>("AuthenticationEnable"); } set { Set("AuthenticationEnable", value); } }
        public Byte PrivacyEnable { get { return Get<Byte>("PrivacyEnable"); } set { Set("PrivacyEnable", value); } }
        public Int32 ManagerPort { get { return Get<Int32>("ManagerPort"); } set { Set("ManagerPort", value); } }
        public String ManagerIP { get { return Get<String>("ManagerIP"); } set { Set("ManagerIP", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object SerialPort of protocol version 4.
    /// </summary>
    public class CSerialPort : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSerialPort; } }

        public CSerialPort()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("BaudRate", 0);
            Property<Byte>("Echo", 0);
            Property<Byte>("FlowControl", 0);
            Property<Byte>("DataBits", 0);
            Property<Byte>("StopBits", 0);
            Property<Byte>("Parity", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte BaudRate { get { return Get<Byte>("BaudRate"); } set { Set("BaudRate", value); } }
        public Byte Echo { get { return Get<Byte>("Echo"); } set { Set("Echo", value); } }
        public Byte FlowControl { get { return Get<Byte>("FlowControl"); } set { Set("FlowControl", value); } }
        public Byte DataBits { get { return Get<Byte>("DataBits"); } set { Set("DataBits", value); } }
        public Byte StopBits { get { return Get<Byte>("StopBits"); } set { Set("StopBits", value); } }
        public Byte Parity { get { return Get<Byte>("Parity"); } set { Set("Parity", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object SignalGenerator of protocol version 4.
    /// </summary>
    public class CSignalGenerator : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSigGen; } }

        public CSignalGenerator()
        {
            Property<UInt32>("ID", 0);
            Property<decimal>("Frequency", 0m);
            Property<Byte>("SignalGeneratorType", 0);
            Property<decimal>("Amplitude", 0m);
            Property<UInt16>("SweepRate", 0);
            Property<Byte>("SweepRepeat", 0);
            Property<Byte>("Enable", 0);
            Property<UInt16>("SweepEndFrequency", 0);
            Property<UInt16>("SweepIncrementFrequency", 0);
            Property<UInt16>("SweepStartFrequency", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public decimal Frequency { get { return Get<decimal>("Frequency"); } set { Set("Frequency", value); } }
        public Byte SignalGeneratorType { get { return Get<Byte>("SignalGeneratorType"); } set { Set("SignalGeneratorType", value); } }
        public decimal Amplitude { get { return Get<decimal>("Amplitude"); } set { Set("Amplitude", value); } }
        public UInt16 SweepRate { get { return Get<UInt16>("SweepRate"); } set { Set("SweepRate", value); } }
        public Byte SweepRepeat { get { return Get<Byte>("SweepRepeat"); } set { Set("SweepRepeat", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public UInt16 SweepEndFrequency { get { return Get<UInt16>("SweepEndFrequency"); } set { Set("SweepEndFrequency", value); } }
        public UInt16 SweepIncrementFrequency { get { return Get<UInt16>("SweepIncrementFrequency"); } set { Set("SweepIncrementFrequency", value); } }
        public UInt16 SweepStartFrequency { get { return Get<UInt16>("SweepStartFrequency"); } set { Set("SweepStartFrequency", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object SoundMask of protocol version 4.
    /// </summary>
    public class CSoundMask : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSoundMask; } }

        public CSoundMask()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("SoundMaskMode", 0);
            Property<UInt16>("SoundMaskTimer", 0);
            Property<Byte>("Enable", 0);
            Property<decimal>("Level", 0m);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte SoundMaskMode { get { return Get<Byte>("SoundMaskMode"); } set { Set("SoundMaskMode", value); } }
        public UInt16 SoundMaskTimer { get { return Get<UInt16>("SoundMaskTimer"); } set { Set("SoundMaskTimer", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public decimal Level { get { return Get<decimal>("Level"); } set { Set("Level", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object SpeakerOutput of protocol version 4.
    /// </summary>
    public class CSpeakerOutput : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSpeakerOutput; } }

        public CSpeakerOutput()
        {
            Property<Byte>("Polarity", 0);
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CLimiter>("Limiter");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            ChildArray<CFilter>("Filter", 4);
        }

        public Byte Polarity { get { return Get<Byte>("Polarity"); } set { Set("Polarity", value); } }
        public CCompressor Compressor { get { return Get<CCompressor>("Compressor"); } set { Set("Compressor", value); } }
        public CDelay Delay { get { return Get<CDelay>("Delay"); } set { Set("Delay", value); } }
        public CLimiter Limiter { get { return Get<CLimiter>("Limiter"); } set { Set("Limiter", value); } }
        public CGraphicEqualizer GraphicEqualizer { get { return Get<CGraphicEqualizer>("GraphicEqualizer"); } set { Set("GraphicEqualizer", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object StackSettings of protocol version 4.
    /// </summary>
    public class CStackSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CStackSettings; } }

        public CStackSettings()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Password", "");
            Property<bool>("UseNetworkTime", false);
            Property<bool>("UseDaylightSavings", false);
            Property<String>("NTP_Server1", "");
            Property<String>("NTP_Server2", "");
            Property<String>("TimeZone", "");
            Property<String>("StackName", "");
            Property<String>("UserName", "");
            Property<Byte>("SafetyMute", 0);
            Child<CSMTP>("SMTP");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Password { get { return Get<String>("Password"); } set { Set("Password", value); } }
        public bool UseNetworkTime { get { return Get<bool>("UseNetworkTime"); } set { Set("UseNetworkTime", value); } }
        public bool UseDaylightSavings { get { return Get<bool>("UseDaylightSavings"); } set { Set("UseDaylightSavings", value); } }
        public String NTP_Server1 { get { return Get<String>("NTP_Server1"); } set { Set("NTP_Server1", value); } }
        public String NTP_Server2 { get { return Get<String>("NTP_Server2"); } set { Set("NTP_Server2", value); } }
        public String TimeZone { get { return Get<String>("TimeZone"); } set { Set("TimeZone", value); } }
        public String StackName { get { return Get<String>("StackName"); } set { Set("StackName", value); } }
        public String UserName { get { return Get<String>("UserName"); } set { Set("UserName", value); } }
        public Byte SafetyMute { get { return Get<Byte>("SafetyMute"); } set { Set("SafetyMute", value); } }
        public CSMTP SMTP { get { return Get<CSMTP>("SMTP"); } set { Set("SMTP", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object StandardMicrophone of protocol version 4.
    /// </summary>
    public class CStandardMicrophone : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CStandardMicrophone; } }

        public CStandardMicrophone()
        {
            Property<Byte>("AgcAlcMode", 0);
            Property<Byte>("CoarseGain", 0);
            Property<Byte>("MixerSelection", 0);
            Property<Byte>("PhantomPowerEnable", 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0);
            Property<Byte>("ReferenceSelectionChannel", 0);
            Property<Byte>("ReferenceSelectionObject", 0);
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            ChildArray<CFilter>("Filter", 4);
        }

        public Byte AgcAlcMode { get { return Get<Byte>("AgcAlcMode"); } set { Set("AgcAlcMode", value); } }
        public Byte CoarseGain { get { return Get<Byte>("CoarseGain"); } set { Set("CoarseGain", value); } }
        public Byte MixerSelection { get { return Get<Byte>("MixerSelection"); } set { Set("MixerSelection", value); } }
        public Byte PhantomPowerEnable { get { return Get<Byte>("PhantomPowerEnable"); } set { Set("PhantomPowerEnable", value); } }
        public Byte PowerAmpAdaptiveModeEnable { get { return Get<Byte>("PowerAmpAdaptiveModeEnable"); } set { Set("PowerAmpAdaptiveModeEnable", value); } }
        public Byte ReferenceSelectionChannel { get { return Get<Byte>("ReferenceSelectionChannel"); } set { Set("ReferenceSelectionChannel", value); } }
        public Byte ReferenceSelectionObject { get { return Get<Byte>("ReferenceSelectionObject"); } set { Set("ReferenceSelectionObject", value); } }
        public CAutomaticGainControl AGC { get { return Get<CAutomaticGainControl>("AGC"); } set { Set("AGC", value); } }
        public CGate Gate { get { return Get<CGate>("Gate"); } set { Set("Gate", value); } }
        public CFilter[] Filter { get { return Get<CFilter[]>("Filter"); } set { Set("Filter", value); } }
    }

    /// <summary>
    /// RoomR object Subroom of protocol version 4.
    /// </summary>
    public class CSubroom : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSubroom; } }

        public CSubroom()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<decimal>("Left", 0m);
            Property<decimal>("Top", 0m);
            Property<decimal>("Right", 0m);
            Property<decimal>("Bottom", 0m);
            Property<bool>("IsBaseSubroom", false);
            Property<UInt32>("NextAudioConfigID", 0);
            Property<UInt32>("NextPresetID", 0);
            Property<UInt32>("DefaultAudioConfigID", 0);
            Property<bool>("IsAtomicSubroom", false);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CAudioConfiguration>("AudioConfigurations");
            ChildArray<CPreset>("Presets");
            ChildArray<CFVData>("FlowViewDataObjs");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public decimal Left { get { return Get<decimal>("Left"); } set { Set("Left", value); } }
        public decimal Top { get { return Get<decimal>("Top"); } set { Set("Top", value); } }
        public decimal Right { get { return Get<decimal>("Right"); } set { Set("Right", value); } }
        public decimal Bottom { get { return Get<decimal>("Bottom"); } set { Set("Bottom", value); } }
        public bool IsBaseSubroom { get { return Get<bool>("IsBaseSubroom"); } set { Set("IsBaseSubroom", value); } }
        public UInt32 NextAudioConfigID { get { return Get<UInt32>("NextAudioConfigID"); } set { Set("NextAudioConfigID", value); } }
        public UInt32 NextPresetID { get { return Get<UInt32>("NextPresetID"); } set { Set("NextPresetID", value); } }
        public UInt32 DefaultAudioConfigID { get { return Get<UInt32>("DefaultAudioConfigID"); } set { Set("DefaultAudioConfigID", value); } }
        public bool IsAtomicSubroom { get { return Get<bool>("IsAtomicSubroom"); } set { Set("IsAtomicSubroom", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CAudioConfiguration[] AudioConfigurations { get { return Get<CAudioConfiguration[]>("AudioConfigurations"); } set { Set("AudioConfigurations", value); } }
        public CPreset[] Presets { get { return Get<CPreset[]>("Presets"); } set { Set("Presets", value); } }
        public CFVData[] FlowViewDataObjs { get { return Get<CFVData[]>("FlowViewDataObjs"); } set { Set("FlowViewDataObjs", value); } }
    }

    /// <summary>
    /// RoomR object SundanceKernel of protocol version 4.
    /// </summary>
    public class CSundanceKernel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSundanceKernel; } }

        public CSundanceKernel()
        {
            Property<String>("Name", "");
            Property<UInt32>("ID", 0);
            Child<CGRDevice>("Device");
            Child<CTimedEvents>("TimedEvents");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CGPIOPin>("GPIOPin");
            ChildArray<CMacro>("Macro");
            ChildArray<COutputGR>("OutputGR");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CGRDevice Device { get { return Get<CGRDevice>("Device"); } set { Set("Device", value); } }
        public CTimedEvents TimedEvents { get { return Get<CTimedEvents>("TimedEvents"); } set { Set("TimedEvents", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CBasicMicrophone[] BasicMicrophone { get { return Get<CBasicMicrophone[]>("BasicMicrophone"); } set { Set("BasicMicrophone", value); } }
        public CGPIOPin[] GPIOPin { get { return Get<CGPIOPin[]>("GPIOPin"); } set { Set("GPIOPin", value); } }
        public CMacro[] Macro { get { return Get<CMacro[]>("Macro"); } set { Set("Macro", value); } }
        public COutputGR[] OutputGR { get { return Get<COutputGR[]>("OutputGR"); } set { Set("OutputGR", value); } }
    }

    /// <summary>
    /// RoomR object SystemPoolResource of protocol version 4.
    /// </summary>
    public class CSystemPoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CSystemPoolResource; } }

        public CSystemPoolResource()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("Index", 0);
            Property<UInt32>("PhysRoomID", 0);
            Property<Byte>("SystemPoolResourceType", 0);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Index { get { return Get<Byte>("Index"); } set { Set("Index", value); } }
        public UInt32 PhysRoomID { get { return Get<UInt32>("PhysRoomID"); } set { Set("PhysRoomID", value); } }
        public Byte SystemPoolResourceType { get { return Get<Byte>("SystemPoolResourceType"); } set { Set("SystemPoolResourceType", value); } }
    }

    /// <summary>
    /// RoomR object TelcoConfig of protocol version 4.
    /// </summary>
    public class CTelcoConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CTelcoConfig; } }

        public CTelcoConfig()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("CountryCode", 0);
            Property<Byte>("AutoAnswerEnable", 0);
            Property<Byte>("AutoAnswerRing", 0);
            Property<Byte>("AutoDisconnect", 0);
            Property<Byte>("RingerSelection", 0);
            Property<Byte>("TelcoAdaptMode", 0);
            Property<UInt16>("HookFlashDuration", 0);
            Property<decimal>("DTMFLevel", 0m);
            Property<Byte>("RingerEnable", 0);
            Property<decimal>("RingerLevel", 0m);
            Property<Byte>("AudibleHookIndicationEnable", 0);
            Property<decimal>("AudibleHookIndicationLevel", 0m);
            Property<Byte>("RingCadence", 0);
            Property<Byte>("RingOnTime", 0);
            Property<Byte>("RingOffTime", 0);
            Property<String>("LocalNumber", "");
            Property<decimal>("DialToneLevel", 0m);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte CountryCode { get { return Get<Byte>("CountryCode"); } set { Set("CountryCode", value); } }
        public Byte AutoAnswerEnable { get { return Get<Byte>("AutoAnswerEnable"); } set { Set("AutoAnswerEnable", value); } }
        public Byte AutoAnswerRing { get { return Get<Byte>("AutoAnswerRing"); } set { Set("AutoAnswerRing", value); } }
        public Byte AutoDisconnect { get { return Get<Byte>("AutoDisconnect"); } set { Set("AutoDisconnect", value); } }
        public Byte RingerSelection { get { return Get<Byte>("RingerSelection"); } set { Set("RingerSelection", value); } }
        public Byte TelcoAdaptMode { get { return Get<Byte>("TelcoAdaptMode"); } set { Set("TelcoAdaptMode", value); } }
        public UInt16 HookFlashDuration { get { return Get<UInt16>("HookFlashDuration"); } set { Set("HookFlashDuration", value); } }
        public decimal DTMFLevel { get { return Get<decimal>("DTMFLevel"); } set { Set("DTMFLevel", value); } }
        public Byte RingerEnable { get { return Get<Byte>("RingerEnable"); } set { Set("RingerEnable", value); } }
        public decimal RingerLevel { get { return Get<decimal>("RingerLevel"); } set { Set("RingerLevel", value); } }
        public Byte AudibleHookIndicationEnable { get { return Get<Byte>("AudibleHookIndicationEnable"); } set { Set("AudibleHookIndicationEnable", value); } }
        public decimal AudibleHookIndicationLevel { get { return Get<decimal>("AudibleHookIndicationLevel"); } set { Set("AudibleHookIndicationLevel", value); } }
        public Byte RingCadence { get { return Get<Byte>("RingCadence"); } set { Set("RingCadence", value); } }
        public Byte RingOnTime { get { return Get<Byte>("RingOnTime"); } set { Set("RingOnTime", value); } }
        public Byte RingOffTime { get { return Get<Byte>("RingOffTime"); } set { Set("RingOffTime", value); } }
        public String LocalNumber { get { return Get<String>("LocalNumber"); } set { Set("LocalNumber", value); } }
        public decimal DialToneLevel { get { return Get<decimal>("DialToneLevel"); } set { Set("DialToneLevel", value); } }
    }

    /// <summary>
    /// RoomR object TelcoReceive of protocol version 4.
    /// </summary>
    public class CTelcoReceive : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CTelcoReceive; } }

        public CTelcoReceive()
        {
            Property<Byte>("TelcoAdaptMode", 0);
            Property<Byte>("AutoAnswerRings", 0);
            Property<Byte>("RingerSelection", 0);
            Property<Byte>("AutoDisconnect", 0);
            Property<UInt16>("HookFlashDuration", 0);
            Property<Byte>("RingCadence", 0);
            Property<Byte>("RingOnTime", 0);
            Property<Byte>("RingOffTime", 0);
            Property<Byte>("AudibleConnectEnable", 0);
            Property<Byte>("AutoAnswerEnable", 0);
            Property<Byte>("ClearEffectEnable", 0);
            Property<Byte>("EchoCancellationEnable", 0);
            Property<Byte>("ReceiveBoostEnable", 0);
            Property<Byte>("ReceiveReductionEnable", 0);
            Property<Byte>("RingerEnable", 0);
            Property<decimal>("AudibleConnectLevel", 0m);
            Property<decimal>("DialToneLevel", 0m);
            Property<decimal>("DTMFLevel", 0m);
            Property<decimal>("ReceiveBoostLevel", 0m);
            Property<decimal>("RingerLevel", 0m);
            Property<String>("LastNumberDialed", "");
            Property<String>("LocalNumber", "");
            Property<Byte>("AutomaticLevelControlEnable", 0);
            Child<CNoiseCancellation>("NoiseCancellation");
            Child<CAutomaticGainControl>("AutomaticGainControl");
        }

        public Byte TelcoAdaptMode { get { return Get<Byte>("TelcoAdaptMode"); } set { Set("TelcoAdaptMode", value); } }
        public Byte AutoAnswerRings { get { return Get<Byte>("AutoAnswerRings"); } set { Set("AutoAnswerRings", value); } }
        public Byte RingerSelection { get { return Get<Byte>("RingerSelection"); } set { Set("RingerSelection", value); } }
        public Byte AutoDisconnect { get { return Get<Byte>("AutoDisconnect"); } set { Set("AutoDisconnect", value); } }
        public UInt16 HookFlashDuration { get { return Get<UInt16>("HookFlashDuration"); } set { Set("HookFlashDuration", value); } }
        public Byte RingCadence { get { return Get<Byte>("RingCadence"); } set { Set("RingCadence", value); } }
        public Byte RingOnTime { get { return Get<Byte>("RingOnTime"); } set { Set("RingOnTime", value); } }
        public Byte RingOffTime { get { return Get<Byte>("RingOffTime"); } set { Set("RingOffTime", value); } }
        public Byte AudibleConnectEnable { get { return Get<Byte>("AudibleConnectEnable"); } set { Set("AudibleConnectEnable", value); } }
        public Byte AutoAnswerEnable { get { return Get<Byte>("AutoAnswerEnable"); } set { Set("AutoAnswerEnable", value); } }
        public Byte ClearEffectEnable { get { return Get<Byte>("ClearEffectEnable"); } set { Set("ClearEffectEnable", value); } }
        public Byte EchoCancellationEnable { get { return Get<Byte>("EchoCancellationEnable"); } set { Set("EchoCancellationEnable", value); } }
        public Byte ReceiveBoostEnable { get { return Get<Byte>("ReceiveBoostEnable"); } set { Set("ReceiveBoostEnable", value); } }
        public Byte ReceiveReductionEnable { get { return Get<Byte>("ReceiveReductionEnable"); } set { Set("ReceiveReductionEnable", value); } }
        public Byte RingerEnable { get { return Get<Byte>("RingerEnable"); } set { Set("RingerEnable", value); } }
        public decimal AudibleConnectLevel { get { return Get<decimal>("AudibleConnectLevel"); } set { Set("AudibleConnectLevel", value); } }
        public decimal DialToneLevel { get { return Get<decimal>("DialToneLevel"); } set { Set("DialToneLevel", value); } }
        public decimal DTMFLevel { get { return Get<decimal>("DTMFLevel"); } set { Set("DTMFLevel", value); } }
        public decimal ReceiveBoostLevel { get { return Get<decimal>("ReceiveBoostLevel"); } set { Set("ReceiveBoostLevel", value); } }
        public decimal RingerLevel { get { return Get<decimal>("RingerLevel"); } set { Set("RingerLevel", value); } }
        public String LastNumberDialed { get { return Get<String>("LastNumberDialed"); } set { Set("LastNumberDialed", value); } }
        public String LocalNumber { get { return Get<String>("LocalNumber"); } set { Set("LocalNumber", value); } }
        public Byte AutomaticLevelControlEnable { get { return Get<Byte>("AutomaticLevelControlEnable"); } set { Set("AutomaticLevelControlEnable", value); } }
        public CNoiseCancellation NoiseCancellation { get { return Get<CNoiseCancellation>("NoiseCancellation"); } set { Set("NoiseCancellation", value); } }
        public CAutomaticGainControl AutomaticGainControl { get { return Get<CAutomaticGainControl>("AutomaticGainControl"); } set { Set("AutomaticGainControl", value); } }
    }

    /// <summary>
    /// RoomR object TelcoTransmit of protocol version 4.
    /// </summary>
    public class CTelcoTransmit : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CTelcoTransmit; } }
    }

    /// <summary>
    /// RoomR object TimedEvent of protocol version 4.
    /// </summary>
    public class CTimedEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CTimedEvent; } }

        public CTimedEvent()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<bool>("HasValidData", false);
            Property<UInt16>("EndTime", 0);
            Property<UInt16>("StartTime", 0);
            Property<Byte>("NumberOccurrences", 0);
            Property<Byte>("RepeatCount", 0);
            Property<String>("StartDate", "");
            Property<String>("EndDate", "");
            Property<String>("Description", "");
            Property<UInt16>("EventType", 0);
            Property<Byte>("WeekdayRecurrence", 0);
            Property<UInt16>("MonthlyRecurrenceType", 0);
            Property<bool>("HasExpirationTime", false);
            Property<Byte>("WeeklyRecurrence", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public bool HasValidData { get { return Get<bool>("HasValidData"); } set { Set("HasValidData", value); } }
        public UInt16 EndTime { get { return Get<UInt16>("EndTime"); } set { Set("EndTime", value); } }
        public UInt16 StartTime { get { return Get<UInt16>("StartTime"); } set { Set("StartTime", value); } }
        public Byte NumberOccurrences { get { return Get<Byte>("NumberOccurrences"); } set { Set("NumberOccurrences", value); } }
        public Byte RepeatCount { get { return Get<Byte>("RepeatCount"); } set { Set("RepeatCount", value); } }
        public String StartDate { get { return Get<String>("StartDate"); } set { Set("StartDate", value); } }
        public String EndDate { get { return Get<String>("EndDate"); } set { Set("EndDate", value); } }
        public String Description { get { return Get<String>("Description"); } set { Set("Description", value); } }
        public UInt16 EventType { get { return Get<UInt16>("EventType"); } set { Set("EventType", value); } }
        public Byte WeekdayRecurrence { get { return Get<Byte>("WeekdayRecurrence"); } set { Set("WeekdayRecurrence", value); } }
        public UInt16 MonthlyRecurrenceType { get { return Get<UInt16>("MonthlyRecurrenceType"); } set { Set("MonthlyRecurrenceType", value); } }
        public bool HasExpirationTime { get { return Get<bool>("HasExpirationTime"); } set { Set("HasExpirationTime", value); } }
        public Byte WeeklyRecurrence { get { return Get<Byte>("WeeklyRecurrence"); } set { Set("WeeklyRecurrence", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object TimedEvents of protocol version 4.
    /// </summary>
    public class CTimedEvents : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CTimedEvents; } }

        public CTimedEvents()
        {
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CTimedEvent>("TimedEvent");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CTimedEvent[] TimedEvent { get { return Get<CTimedEvent[]>("TimedEvent"); } set { Set("TimedEvent", value); } }
    }

    /// <summary>
    /// RoomR object TimpDeviceProps of protocol version 4.
    /// </summary>
    public class CTimpDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CTimpDeviceProps; } }

        public CTimpDeviceProps()
        {
            Property<String>("Name", "");
            Property<String>("SerialNumber", "");
            Property<Byte>("CountryCode", 0);
            Property<UInt32>("ErrorLogMask", 0);
            Property<String>("MacAddress", "");
            Property<UInt32>("ObjectID", 0);
            Property<Byte>("Index", 0);
            Property<UInt32>("ID", 0);
            Property<Byte>("ExpansionCardType", 0);
            Property<Int32>("TelnetPort", 0);
            Property<Byte>("TelcoEnable", 0);
            Property<UInt16>("TelcoPort", 0);
            Property<String[]>("IPMask", Enumerable.Repeat(String.Empty, 8).ToArray());
            Property<UInt16>("DeviceType", 0);
            Property<String>("AmpDSPVersion", "");
            Property<String>("FpgaVersion", "");
            Property<String>("HostDSPVersion", "");
            Property<String>("SatDSPVersion", "");
            Property<String>("TelcoDSPVersion", "");
            Property<String>("VirtualDID", "");
            Property<UInt16>("DanteChannelCount", 0);
            Property<UInt16>("ProductID", 0);
            Property<UInt16>("DanteCustEvtListenPort", 0);
            Property<UInt16>("DanteCustEvtDestinationPort", 0);
            Property<String>("DanteCustEvtMulticastIPAddress", "");
            Property<Int32>("DID", 0);
            Child<CSerialPort>("SerialPort");
            Child<CDanteCardInfo>("DanteCardInfo");
            Child<CVoipBase>("VoipBase");
            Child<CTelcoConfig>("TelcoConfig");
            Child<CEthernetValues>("EthernetValuesObject");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CGPIOPin>("GPIOPin");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String SerialNumber { get { return Get<String>("SerialNumber"); } set { Set("SerialNumber", value); } }
        public Byte CountryCode { get { return Get<Byte>("CountryCode"); } set { Set("CountryCode", value); } }
        public UInt32 ErrorLogMask { get { return Get<UInt32>("ErrorLogMask"); } set { Set("ErrorLogMask", value); } }
        public String MacAddress { get { return Get<String>("MacAddress"); } set { Set("MacAddress", value); } }
        public UInt32 ObjectID { get { return Get<UInt32>("ObjectID"); } set { Set("ObjectID", value); } }
        public Byte Index { get { return Get<Byte>("Index"); } set { Set("Index", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte ExpansionCardType { get { return Get<Byte>("ExpansionCardType"); } set { Set("ExpansionCardType", value); } }
        public Int32 TelnetPort { get { return Get<Int32>("TelnetPort"); } set { Set("TelnetPort", value); } }
        public Byte TelcoEnable { get { return Get<Byte>("TelcoEnable"); } set { Set("TelcoEnable", value); } }
        public UInt16 TelcoPort { get { return Get<UInt16>("TelcoPort"); } set { Set("TelcoPort", value); } }
        public String[] IPMask { get { return Get<String[]>("IPMask"); } set { Set("IPMask", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public String AmpDSPVersion { get { return Get<String>("AmpDSPVersion"); } set { Set("AmpDSPVersion", value); } }
        public String FpgaVersion { get { return Get<String>("FpgaVersion"); } set { Set("FpgaVersion", value); } }
        public String HostDSPVersion { get { return Get<String>("HostDSPVersion"); } set { Set("HostDSPVersion", value); } }
        public String SatDSPVersion { get { return Get<String>("SatDSPVersion"); } set { Set("SatDSPVersion", value); } }
        public String TelcoDSPVersion { get { return Get<String>("TelcoDSPVersion"); } set { Set("TelcoDSPVersion", value); } }
        public String VirtualDID { get { return Get<String>("VirtualDID"); } set { Set("VirtualDID", value); } }
        public UInt16 DanteChannelCount { get { return Get<UInt16>("DanteChannelCount"); } set { Set("DanteChannelCount", value); } }
        public UInt16 ProductID { get { return Get<UInt16>("ProductID"); } set { Set("ProductID", value); } }
        public UInt16 DanteCustEvtListenPort { get { return Get<UInt16>("DanteCustEvtListenPort"); } set { Set("DanteCustEvtListenPort", value); } }
        public UInt16 DanteCustEvtDestinationPort { get { return Get<UInt16>("DanteCustEvtDestinationPort"); } set { Set("DanteCustEvtDestinationPort", value); } }
        public String DanteCustEvtMulticastIPAddress { get { return Get<String>("DanteCustEvtMulticastIPAddress"); } set { Set("DanteCustEvtMulticastIPAddress", value); } }
        public Int32 DID { get { return Get<Int32>("DID"); } set { Set("DID", value); } }
        public CSerialPort SerialPort { get { return Get<CSerialPort>("SerialPort"); } set { Set("SerialPort", value); } }
        public CDanteCardInfo DanteCardInfo { get { return Get<CDanteCardInfo>("DanteCardInfo"); } set { Set("DanteCardInfo", value); } }
        public CVoipBase VoipBase { get { return Get<CVoipBase>("VoipBase"); } set { Set("VoipBase", value); } }
        public CTelcoConfig TelcoConfig { get { return Get<CTelcoConfig>("TelcoConfig"); } set { Set("TelcoConfig", value); } }
        public CEthernetValues EthernetValuesObject { get { return Get<CEthernetValues>("EthernetValuesObject"); } set { Set("EthernetValuesObject", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
        public CGPIOPin[] GPIOPin { get { return Get<CGPIOPin[]>("GPIOPin"); } set { Set("GPIOPin", value); } }
    }

    /// <summary>
    /// RoomR object UsbReceive of protocol version 4.
    /// </summary>
    public class CUsbReceive : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CUsbReceive; } }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
    }

    /// <summary>
    /// RoomR object UsbTransmit of protocol version 4.
    /// </summary>
    public class CUsbTransmit : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CUsbTransmit; } }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
    }

    /// <summary>
    /// RoomR object UserDefinedProjectProperty of protocol version 4.
    /// </summary>
    public class CUserDefinedProjectProperty : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CUserDefinedProjectProperty; } }

        public CUserDefinedProjectProperty()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("Index", 0);
            Property<String>("PropertyName", "");
            Property<String>("PropertyValue", "");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Index { get { return Get<Byte>("Index"); } set { Set("Index", value); } }
        public String PropertyName { get { return Get<String>("PropertyName"); } set { Set("PropertyName", value); } }
        public String PropertyValue { get { return Get<String>("PropertyValue"); } set { Set("PropertyValue", value); } }
    }

    /// <summary>
    /// RoomR object VTable of protocol version 4.
    /// </summary>
    public class CVTable : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVTable; } }

        public CVTable()
        {
            Property<String>("Name", "");
            Property<UInt32>("Status", 0);
            Property<UInt16>("Count", 0);
            Property<UInt16>("AuthenticationPort", 0);
            ChildArray<CVTableDevice>("VTableDevice");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public UInt32 Status { get { return Get<UInt32>("Status"); } set { Set("Status", value); } }
        public UInt16 Count { get { return Get<UInt16>("Count"); } set { Set("Count", value); } }
        public UInt16 AuthenticationPort { get { return Get<UInt16>("AuthenticationPort"); } set { Set("AuthenticationPort", value); } }
        public CVTableDevice[] VTableDevice { get { return Get<CVTableDevice[]>("VTableDevice"); } set { Set("VTableDevice", value); } }
    }

    /// <summary>
    /// RoomR object VTableDevice of protocol version 4.
    /// </summary>
    public class CVTableDevice : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVTableDevice; } }

        public CVTableDevice()
        {
            Property<String>("Name", "");
            Property<String>("IPAddress", "");
            Property<String>("SerialNumber", "");
            Property<String>("MacAddress", "");
            Property<String>("Version", "");
            Property<String>("FamilyID", "");
            Property<Byte>("GLinkOrder", 0);
            Property<UInt16>("DeviceType", 0);
            Property<Byte>("NumberBeamFormers", 0);
            Property<Byte>("NumberCobraNets", 0);
            Property<Byte>("NumberAVBs", 0);
            Property<String>("VirtualDID", "");
            Child<CIDNode>("IDNode");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
            ChildArray<CVTablePlink>("VTablePlink");
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String IPAddress { get { return Get<String>("IPAddress"); } set { Set("IPAddress", value); } }
        public String SerialNumber { get { return Get<String>("SerialNumber"); } set { Set("SerialNumber", value); } }
        public String MacAddress { get { return Get<String>("MacAddress"); } set { Set("MacAddress", value); } }
        public String Version { get { return Get<String>("Version"); } set { Set("Version", value); } }
        public String FamilyID { get { return Get<String>("FamilyID"); } set { Set("FamilyID", value); } }
        public Byte GLinkOrder { get { return Get<Byte>("GLinkOrder"); } set { Set("GLinkOrder", value); } }
        public UInt16 DeviceType { get { return Get<UInt16>("DeviceType"); } set { Set("DeviceType", value); } }
        public Byte NumberBeamFormers { get { return Get<Byte>("NumberBeamFormers"); } set { Set("NumberBeamFormers", value); } }
        public Byte NumberCobraNets { get { return Get<Byte>("NumberCobraNets"); } set { Set("NumberCobraNets", value); } }
        public Byte NumberAVBs { get { return Get<Byte>("NumberAVBs"); } set { Set("NumberAVBs", value); } }
        public String VirtualDID { get { return Get<String>("VirtualDID"); } set { Set("VirtualDID", value); } }
        public CIDNode IDNode { get { return Get<CIDNode>("IDNode"); } set { Set("IDNode", value); } }
        public CDanteCardInfo[] DanteCardInfo { get { return Get<CDanteCardInfo[]>("DanteCardInfo"); } set { Set("DanteCardInfo", value); } }
        public CVTablePlink[] VTablePlink { get { return Get<CVTablePlink[]>("VTablePlink"); } set { Set("VTablePlink", value); } }
    }

    /// <summary>
    /// RoomR object VTablePlink of protocol version 4.
    /// </summary>
    public class CVTablePlink : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVTablePlink; } }

        public CVTablePlink()
        {
            Property<String>("Name", "");
            Property<String>("SerialNumber", "");
            Property<UInt32>("Type", 0);
            Property<UInt32>("ID", 0);
            Property<String>("Version", "");
            Property<String>("FamilyID", "");
            Property<UInt32>("PLinkOrder", 0);
        }

        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public String SerialNumber { get { return Get<String>("SerialNumber"); } set { Set("SerialNumber", value); } }
        public UInt32 Type { get { return Get<UInt32>("Type"); } set { Set("Type", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Version { get { return Get<String>("Version"); } set { Set("Version", value); } }
        public String FamilyID { get { return Get<String>("FamilyID"); } set { Set("FamilyID", value); } }
        public UInt32 PLinkOrder { get { return Get<UInt32>("PLinkOrder"); } set { Set("PLinkOrder", value); } }
    }

    /// <summary>
    /// RoomR object Version of protocol version 4.
    /// </summary>
    public class CVersion : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVersion; } }

        public CVersion()
        {
            Property<UInt32>("ID", 0);
            Property<Byte>("Major", 0);
            Property<Byte>("Minor", 0);
            Property<Byte>("Revision", 0);
            Property<Byte>("Build", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Major { get { return Get<Byte>("Major"); } set { Set("Major", value); } }
        public Byte Minor { get { return Get<Byte>("Minor"); } set { Set("Minor", value); } }
        public Byte Revision { get { return Get<Byte>("Revision"); } set { Set("Revision", value); } }
        public Byte Build { get { return Get<Byte>("Build"); } set { Set("Build", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object VirtualReference of protocol version 4.
    /// </summary>
    public class CVirtualReference : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVirtualReference; } }

        public CVirtualReference()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Name", "");
            Property<Byte>("VirtualReferenceOutput", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Name { get { return Get<String>("Name"); } set { Set("Name", value); } }
        public Byte VirtualReferenceOutput { get { return Get<Byte>("VirtualReferenceOutput"); } set { Set("VirtualReferenceOutput", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object VoipBase of protocol version 4.
    /// </summary>
    public class CVoipBase : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipBase; } }

        public CVoipBase()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("RtpVLanPriority", 0);
            Property<Byte>("DtmfRelay", 0);
            Property<UInt16>("DtmfRelayDynamicPayload", 0);
            Property<UInt32>("RtpStartPort", 0);
            Property<UInt32>("RtpRange", 0);
            Property<Byte>("SipDscpPacketTagging", 0);
            Property<Byte>("RtpDscpPacketTagging", 0);
            Property<UInt32>("RegistrationExpire_inSec", 0);
            Property<UInt32>("UnRegistrationExpire_inSec", 0);
            Property<UInt32>("DialToneDuration_inMSec", 0);
            Property<bool>("SessionTimerRefreshByUpdate", false);
            Property<UInt32>("SessionTimerMinimumAllowed", 0);
            Property<UInt32>("SessionTimerSessionExpires", 0);
            Property<UInt32>("DigitMapShortTimer", 0);
            Property<UInt32>("DigitMapLongTimer", 0);
            Property<UInt32>("DigitMapStartTimeout", 0);
            Property<Byte>("DebugLevel", 0);
            Property<bool>("Secondary_Enable", false);
            Property<Byte>("CodecULawPriority", 0);
            Property<Byte>("CodecALawPriority", 0);
            Property<Byte>("Codec722Priority", 0);
            Property<String>("DialPlan", "");
            Property<Byte[]>("CodecPriority", new Byte[0]);
            Property<Byte>("SipVlanPriority", 0);
            Property<UInt32>("VoipVlanId", 0);
            ChildArray<CVoipConnection>("VoipConnections");
            ChildArray<CVoipPhone>("VoipPhone", 2);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 RtpVLanPriority { get { return Get<UInt32>("RtpVLanPriority"); } set { Set("RtpVLanPriority", value); } }
        public Byte DtmfRelay { get { return Get<Byte>("DtmfRelay"); } set { Set("DtmfRelay", value); } }
        public UInt16 DtmfRelayDynamicPayload { get { return Get<UInt16>("DtmfRelayDynamicPayload"); } set { Set("DtmfRelayDynamicPayload", value); } }
        public UInt32 RtpStartPort { get { return Get<UInt32>("RtpStartPort"); } set { Set("RtpStartPort", value); } }
        public UInt32 RtpRange { get { return Get<UInt32>("RtpRange"); } set { Set("RtpRange", value); } }
        public Byte SipDscpPacketTagging { get { return Get<Byte>("SipDscpPacketTagging"); } set { Set("SipDscpPacketTagging", value); } }
        public Byte RtpDscpPacketTagging { get { return Get<Byte>("RtpDscpPacketTagging"); } set { Set("RtpDscpPacketTagging", value); } }
        public UInt32 RegistrationExpire_inSec { get { return Get<UInt32>("RegistrationExpire_inSec"); } set { Set("RegistrationExpire_inSec", value); } }
        public UInt32 UnRegistrationExpire_inSec { get { return Get<UInt32>("UnRegistrationExpire_inSec"); } set { Set("UnRegistrationExpire_inSec", value); } }
        public UInt32 DialToneDuration_inMSec { get { return Get<UInt32>("DialToneDuration_inMSec"); } set { Set("DialToneDuration_inMSec", value); } }
        public bool SessionTimerRefreshByUpdate { get { return Get<bool>("SessionTimerRefreshByUpdate"); } set { Set("SessionTimerRefreshByUpdate", value); } }
        public UInt32 SessionTimerMinimumAllowed { get { return Get<UInt32>("SessionTimerMinimumAllowed"); } set { Set("SessionTimerMinimumAllowed", value); } }
        public UInt32 SessionTimerSessionExpires { get { return Get<UInt32>("SessionTimerSessionExpires"); } set { Set("SessionTimerSessionExpires", value); } }
        public UInt32 DigitMapShortTimer { get { return Get<UInt32>("DigitMapShortTimer"); } set { Set("DigitMapShortTimer", value); } }
        public UInt32 DigitMapLongTimer { get { return Get<UInt32>("DigitMapLongTimer"); } set { Set("DigitMapLongTimer", value); } }
        public UInt32 DigitMapStartTimeout { get { return Get<UInt32>("DigitMapStartTimeout"); } set { Set("DigitMapStartTimeout", value); } }
        public Byte DebugLevel { get { return Get<Byte>("DebugLevel"); } set { Set("DebugLevel", value); } }
        public bool Secondary_Enable { get { return Get<bool>("Secondary_Enable"); } set { Set("Secondary_Enable", value); } }
        public Byte CodecULawPriority { get { return Get<Byte>("CodecULawPriority"); } set { Set("CodecULawPriority", value); } }
        public Byte CodecALawPriority { get { return Get<Byte>("CodecALawPriority"); } set { Set("CodecALawPriority", value); } }
        public Byte Codec722Priority { get { return Get<Byte>("Codec722Priority"); } set { Set("Codec722Priority", value); } }
        public String DialPlan { get { return Get<String>("DialPlan"); } set { Set("DialPlan", value); } }
        public Byte[] CodecPriority { get { return Get<Byte[]>("CodecPriority"); } set { Set("CodecPriority", value); } }
        public Byte SipVlanPriority { get { return Get<Byte>("SipVlanPriority"); } set { Set("SipVlanPriority", value); } }
        public UInt32 VoipVlanId { get { return Get<UInt32>("VoipVlanId"); } set { Set("VoipVlanId", value); } }
        public CVoipConnection[] VoipConnections { get { return Get<CVoipConnection[]>("VoipConnections"); } set { Set("VoipConnections", value); } }
        public CVoipPhone[] VoipPhone { get { return Get<CVoipPhone[]>("VoipPhone"); } set { Set("VoipPhone", value); } }
    }

    /// <summary>
    /// RoomR object VoipCommon of protocol version 4.
    /// </summary>
    public class CVoipCommon : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipCommon; } }

        public CVoipCommon()
        {
            Property<UInt16>("SipNoAnswerTimeout", 0);
            Property<UInt16>("SipRetransTimer", 0);
            Property<Byte>("RTPRTCPLog", 0);
            Property<Byte>("SipSRTPEnable", 0);
            Property<Byte>("SipSRTPCipher", 0);
            Property<Byte>("SipSRTCPEnable", 0);
            Property<Byte>("DTMFRelayEnable", 0);
            Property<Byte>("DTMFPayload", 0);
            Property<Byte[]>("CodecPriority", new Byte[0]);
            Property<decimal>("VADThreshold", 0m);
            Property<Byte>("VADNoiseMatching", 0);
            Property<UInt16>("SipSessionTimer", 0);
            Property<UInt16>("SipMinSETimer", 0);
            Property<UInt16>("SipRegistrationTimer", 0);
            Property<Byte>("VLanPriority", 0);
            Property<UInt16>("VLanID", 0);
            Property<Byte>("QosPrecedence", 0);
            Property<Byte>("QosCustomDSCP", 0);
            Property<UInt32>("ID", 0);
            Property<Byte>("SipRTCPEnable", 0);
            Property<Byte>("VADEnable", 0);
            Property<Byte>("VLanEnabled", 0);
            Property<Int32>("SipRTPBasePort", 0);
            Property<String>("LocalNumber", "");
            Property<String>("LastNumberDialed", "");
            Property<String>("CallControlLog", "");
            Property<String>("SIPLog", "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt16 SipNoAnswerTimeout { get { return Get<UInt16>("SipNoAnswerTimeout"); } set { Set("SipNoAnswerTimeout", value); } }
        public UInt16 SipRetransTimer { get { return Get<UInt16>("SipRetransTimer"); } set { Set("SipRetransTimer", value); } }
        public Byte RTPRTCPLog { get { return Get<Byte>("RTPRTCPLog"); } set { Set("RTPRTCPLog", value); } }
        public Byte SipSRTPEnable { get { return Get<Byte>("SipSRTPEnable"); } set { Set("SipSRTPEnable", value); } }
        public Byte SipSRTPCipher { get { return Get<Byte>("SipSRTPCipher"); } set { Set("SipSRTPCipher", value); } }
        public Byte SipSRTCPEnable { get { return Get<Byte>("SipSRTCPEnable"); } set { Set("SipSRTCPEnable", value); } }
        public Byte DTMFRelayEnable { get { return Get<Byte>("DTMFRelayEnable"); } set { Set("DTMFRelayEnable", value); } }
        public Byte DTMFPayload { get { return Get<Byte>("DTMFPayload"); } set { Set("DTMFPayload", value); } }
        public Byte[] CodecPriority { get { return Get<Byte[]>("CodecPriority"); } set { Set("CodecPriority", value); } }
        public decimal VADThreshold { get { return Get<decimal>("VADThreshold"); } set { Set("VADThreshold", value); } }
        public Byte VADNoiseMatching { get { return Get<Byte>("VADNoiseMatching"); } set { Set("VADNoiseMatching", value); } }
        public UInt16 SipSessionTimer { get { return Get<UInt16>("SipSessionTimer"); } set { Set("SipSessionTimer", value); } }
        public UInt16 SipMinSETimer { get { return Get<UInt16>("SipMinSETimer"); } set { Set("SipMinSETimer", value); } }
        public UInt16 SipRegistrationTimer { get { return Get<UInt16>("SipRegistrationTimer"); } set { Set("SipRegistrationTimer", value); } }
        public Byte VLanPriority { get { return Get<Byte>("VLanPriority"); } set { Set("VLanPriority", value); } }
        public UInt16 VLanID { get { return Get<UInt16>("VLanID"); } set { Set("VLanID", value); } }
        public Byte QosPrecedence { get { return Get<Byte>("QosPrecedence"); } set { Set("QosPrecedence", value); } }
        public Byte QosCustomDSCP { get { return Get<Byte>("QosCustomDSCP"); } set { Set("QosCustomDSCP", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte SipRTCPEnable { get { return Get<Byte>("SipRTCPEnable"); } set { Set("SipRTCPEnable", value); } }
        public Byte VADEnable { get { return Get<Byte>("VADEnable"); } set { Set("VADEnable", value); } }
        public Byte VLanEnabled { get { return Get<Byte>("VLanEnabled"); } set { Set("VLanEnabled", value); } }
        public Int32 SipRTPBasePort { get { return Get<Int32>("SipRTPBasePort"); } set { Set("SipRTPBasePort", value); } }
        public String LocalNumber { get { return Get<String>("LocalNumber"); } set { Set("LocalNumber", value); } }
        public String LastNumberDialed { get { return Get<String>("LastNumberDialed"); } set { Set("LastNumberDialed", value); } }
        public String CallControlLog { get { return Get<String>("CallControlLog"); } set { Set("CallControlLog", value); } }
        public String SIPLog { get { return Get<String>("SIPLog"); } set { Set("SIPLog", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object VoipConnection of protocol version 4.
    /// </summary>
    public class CVoipConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipConnection; } }

        public CVoipConnection()
        {
            Property<UInt32>("ID", 0);
            Property<UInt32>("StackTcpPort", 0);
            Property<UInt32>("StackUdpPort", 0);
            Property<String>("UserDomain", "");
            Property<String>("RegistarAddress", "");
            Property<UInt32>("RegistarPort", 0);
            Property<String>("OutboundProxyAddress", "");
            Property<UInt32>("OutboundProxyPort", 0);
            Property<Byte>("TransportType", 0);
            Property<bool>("ObpEnable", false);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 StackTcpPort { get { return Get<UInt32>("StackTcpPort"); } set { Set("StackTcpPort", value); } }
        public UInt32 StackUdpPort { get { return Get<UInt32>("StackUdpPort"); } set { Set("StackUdpPort", value); } }
        public String UserDomain { get { return Get<String>("UserDomain"); } set { Set("UserDomain", value); } }
        public String RegistarAddress { get { return Get<String>("RegistarAddress"); } set { Set("RegistarAddress", value); } }
        public UInt32 RegistarPort { get { return Get<UInt32>("RegistarPort"); } set { Set("RegistarPort", value); } }
        public String OutboundProxyAddress { get { return Get<String>("OutboundProxyAddress"); } set { Set("OutboundProxyAddress", value); } }
        public UInt32 OutboundProxyPort { get { return Get<UInt32>("OutboundProxyPort"); } set { Set("OutboundProxyPort", value); } }
        public Byte TransportType { get { return Get<Byte>("TransportType"); } set { Set("TransportType", value); } }
        public bool ObpEnable { get { return Get<bool>("ObpEnable"); } set { Set("ObpEnable", value); } }
    }

    /// <summary>
    /// RoomR object VoipDialPlan of protocol version 4.
    /// </summary>
    public class CVoipDialPlan : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipDialPlan; } }

        public CVoipDialPlan()
        {
            Property<Byte>("SendKey", 0);
            Property<Byte>("DialTimeout", 0);
            Property<Byte>("InterDigitShortTimer", 0);
            Property<Byte>("InterDigitLongTimer", 0);
            Property<String>("DialPlanString", "");
            Property<String>("DomainName", "");
            Property<UInt32>("ID", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public Byte SendKey { get { return Get<Byte>("SendKey"); } set { Set("SendKey", value); } }
        public Byte DialTimeout { get { return Get<Byte>("DialTimeout"); } set { Set("DialTimeout", value); } }
        public Byte InterDigitShortTimer { get { return Get<Byte>("InterDigitShortTimer"); } set { Set("InterDigitShortTimer", value); } }
        public Byte InterDigitLongTimer { get { return Get<Byte>("InterDigitLongTimer"); } set { Set("InterDigitLongTimer", value); } }
        public String DialPlanString { get { return Get<String>("DialPlanString"); } set { Set("DialPlanString", value); } }
        public String DomainName { get { return Get<String>("DomainName"); } set { Set("DomainName", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object VoipOutboundProxy of protocol version 4.
    /// </summary>
    public class CVoipOutboundProxy : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipOutProxy; } }

        public CVoipOutboundProxy()
        {
            Property<UInt16>("Port", 0);
            Property<String>("FQDN", "");
            Property<UInt32>("ID", 0);
            Property<Byte>("Enable", 0);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt16 Port { get { return Get<UInt16>("Port"); } set { Set("Port", value); } }
        public String FQDN { get { return Get<String>("FQDN"); } set { Set("FQDN", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte Enable { get { return Get<Byte>("Enable"); } set { Set("Enable", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object VoipPhone of protocol version 4.
    /// </summary>
    public class CVoipPhone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipPhone; } }

        public CVoipPhone()
        {
            Property<UInt32>("ID", 0);
            Property<bool>("UAEnable", false);
            Property<String>("DisplayName", "");
            Property<Byte>("DoNotDistrub", 0);
            ChildArray<CVoipTransport>("VoipTransport", 2);
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public bool UAEnable { get { return Get<bool>("UAEnable"); } set { Set("UAEnable", value); } }
        public String DisplayName { get { return Get<String>("DisplayName"); } set { Set("DisplayName", value); } }
        public Byte DoNotDistrub { get { return Get<Byte>("DoNotDistrub"); } set { Set("DoNotDistrub", value); } }
        public CVoipTransport[] VoipTransport { get { return Get<CVoipTransport[]>("VoipTransport"); } set { Set("VoipTransport", value); } }
    }

    /// <summary>
    /// RoomR object VoipProxy of protocol version 4.
    /// </summary>
    public class CVoipProxy : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipProx; } }

        public CVoipProxy()
        {
            Property<UInt16>("Port", 0);
            Property<Byte>("SipPortType", 0);
            Property<String>("SipAuthenticationUser", "");
            Property<String>("SipAuthenticationPassword", "");
            Property<Byte>("SipTransportMethod", 0);
            Property<UInt32>("ID", 0);
            Property<Byte>("SipAuthenticationEnable", 0);
            Property<String>("FQDN", "");
            Child<CVoipTLS>("VoipTLS");
            Child<CVoipOutboundProxy>("VoipOutboundProxy");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public UInt16 Port { get { return Get<UInt16>("Port"); } set { Set("Port", value); } }
        public Byte SipPortType { get { return Get<Byte>("SipPortType"); } set { Set("SipPortType", value); } }
        public String SipAuthenticationUser { get { return Get<String>("SipAuthenticationUser"); } set { Set("SipAuthenticationUser", value); } }
        public String SipAuthenticationPassword { get { return Get<String>("SipAuthenticationPassword"); } set { Set("SipAuthenticationPassword", value); } }
        public Byte SipTransportMethod { get { return Get<Byte>("SipTransportMethod"); } set { Set("SipTransportMethod", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public Byte SipAuthenticationEnable { get { return Get<Byte>("SipAuthenticationEnable"); } set { Set("SipAuthenticationEnable", value); } }
        public String FQDN { get { return Get<String>("FQDN"); } set { Set("FQDN", value); } }
        public CVoipTLS VoipTLS { get { return Get<CVoipTLS>("VoipTLS"); } set { Set("VoipTLS", value); } }
        public CVoipOutboundProxy VoipOutboundProxy { get { return Get<CVoipOutboundProxy>("VoipOutboundProxy"); } set { Set("VoipOutboundProxy", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object VoipReceive of protocol version 4.
    /// </summary>
    public class CVoipReceive : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipReceive; } }

        public CVoipReceive()
        {
            Property<Byte>("AutoAnswerRings", 0);
            Property<Byte>("RingerSelection", 0);
            Property<Byte>("AudibleConnectEnable", 0);
            Property<Byte>("AutoAnswerEnable", 0);
            Property<Byte>("ClearEffectEnable", 0);
            Property<Byte>("RingerEnable", 0);
            Property<decimal>("AudibleConnectLevel", 0m);
            Property<decimal>("DialToneLevel", 0m);
            Property<decimal>("DTMFLevel", 0m);
            Property<decimal>("RingerLevel", 0m);
            Property<String[]>("PriorityNumbers", new String[0]);
            Property<Byte>("CallWaitingEnable", 0);
            Property<Byte>("PriorityAnswerEnable", 0);
            Child<CNoiseCancellation>("NoiseCancellation");
            Child<CAutomaticGainControl>("AGC");
        }

        public Byte AutoAnswerRings { get { return Get<Byte>("AutoAnswerRings"); } set { Set("AutoAnswerRings", value); } }
        public Byte RingerSelection { get { return Get<Byte>("RingerSelection"); } set { Set("RingerSelection", value); } }
        public Byte AudibleConnectEnable { get { return Get<Byte>("AudibleConnectEnable"); } set { Set("AudibleConnectEnable", value); } }
        public Byte AutoAnswerEnable { get { return Get<Byte>("AutoAnswerEnable"); } set { Set("AutoAnswerEnable", value); } }
        public Byte ClearEffectEnable { get { return Get<Byte>("ClearEffectEnable"); } set { Set("ClearEffectEnable", value); } }
        public Byte RingerEnable { get { return Get<Byte>("RingerEnable"); } set { Set("RingerEnable", value); } }
        public decimal AudibleConnectLevel { get { return Get<decimal>("AudibleConnectLevel"); } set { Set("AudibleConnectLevel", value); } }
        public decimal DialToneLevel { get { return Get<decimal>("DialToneLevel"); } set { Set("DialToneLevel", value); } }
        public decimal DTMFLevel { get { return Get<decimal>("DTMFLevel"); } set { Set("DTMFLevel", value); } }
        public decimal RingerLevel { get { return Get<decimal>("RingerLevel"); } set { Set("RingerLevel", value); } }
        public String[] PriorityNumbers { get { return Get<String[]>("PriorityNumbers"); } set { Set("PriorityNumbers", value); } }
        public Byte CallWaitingEnable { get { return Get<Byte>("CallWaitingEnable"); } set { Set("CallWaitingEnable", value); } }
        public Byte PriorityAnswerEnable { get { return Get<Byte>("PriorityAnswerEnable"); } set { Set("PriorityAnswerEnable", value); } }
        public CNoiseCancellation NoiseCancellation { get { return Get<CNoiseCancellation>("NoiseCancellation"); } set { Set("NoiseCancellation", value); } }
        public CAutomaticGainControl AGC { get { return Get<CAutomaticGainControl>("AGC"); } set { Set("AGC", value); } }
    }

    /// <summary>
    /// RoomR object VoipTLS of protocol version 4.
    /// </summary>
    public class CVoipTLS : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipTLS; } }

        public CVoipTLS()
        {
            Property<String>("SipPrivateCert", "");
            Property<String>("SipLocalCert", "");
            Property<String[]>("SipCACerts", new String[0]);
            Property<Byte>("NumCACerts", 0);
            Property<UInt32>("ID", 0);
            Property<UInt32>("ZippedCertsLength", 0);
            Property<Byte[]>("ZippedCerts", new Byte[0]);
            Child<CRoomLocationID>("RoomLocationID");
        }

        public String SipPrivateCert { get { return Get<String>("SipPrivateCert"); } set { Set("SipPrivateCert", value); } }
        public String SipLocalCert { get { return Get<String>("SipLocalCert"); } set { Set("SipLocalCert", value); } }
        public String[] SipCACerts { get { return Get<String[]>("SipCACerts"); } set { Set("SipCACerts", value); } }
        public Byte NumCACerts { get { return Get<Byte>("NumCACerts"); } set { Set("NumCACerts", value); } }
        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public UInt32 ZippedCertsLength { get { return Get<UInt32>("ZippedCertsLength"); } set { Set("ZippedCertsLength", value); } }
        public Byte[] ZippedCerts { get { return Get<Byte[]>("ZippedCerts"); } set { Set("ZippedCerts", value); } }
        public CRoomLocationID RoomLocationID { get { return Get<CRoomLocationID>("RoomLocationID"); } set { Set("RoomLocationID", value); } }
    }

    /// <summary>
    /// RoomR object VoipTransmit of protocol version 4.
    /// </summary>
    public class CVoipTransmit : CChannel
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipTransmit; } }
    }

    /// <summary>
    /// RoomR object VoipTransport of protocol version 4.
    /// </summary>
    public class CVoipTransport : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Obj_CVoipTransport; } }

        public CVoipTransport()
        {
            Property<UInt32>("ID", 0);
            Property<String>("Password", "");
            Property<Byte>("TransportType", 0);
            Property<String>("UserName", "");
        }

        public UInt32 ID { get { return Get<UInt32>("ID"); } set { Set("ID", value); } }
        public String Password { get { return Get<String>("Password"); } set { Set("Password", value); } }
        public Byte TransportType { get { return Get<Byte>("TransportType"); } set { Set("TransportType", value); } }
        public String UserName { get { return Get<String>("UserName"); } set { Set("UserName", value); } }
    }
}
