using System;
using System.Linq;

namespace SellaLin
{
    // The RoomR objects of this version that the converter and the version's own files name but
    // whose own files the version lacks. Their fields follow RmrProtocol_V10's class of the same
    // name, less what this version lacks; CRoomRObj reads and writes them.

    /// <summary>
    /// RoomR object AdaptiveVolume of protocol version 5.
    /// </summary>
    public class CAdaptiveVolume : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.AdaptiveVolume; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.AdaptiveVolume; }
        }

        public CAdaptiveVolume()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("AdaptiveVolumeRatio", 73473, 0);
            Property<Byte>("Enable", 73474, 0);
            Property<Decimal>("Gain", 73475, 0);
            Property<Decimal>("Threshold", 73476, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CAdaptiveVolume(CAdaptiveVolume other) : this()
        {
            SetValues(other);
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
    /// RoomR object AudioConfiguration of protocol version 5.
    /// </summary>
    public class CAudioConfiguration : CConfig
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.AudioConfiguration; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.AudioConfiguration; }
        }

        public CAudioConfiguration()
        {
        }

        public CAudioConfiguration(CAudioConfiguration other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// RoomR object AudioPresence of protocol version 5.
    /// </summary>
    public class CAudioPresence : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.AudioPresence; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.AudioPresence; }
        }

        public CAudioPresence()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("PresenceValue", 193, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CAudioPresence(CAudioPresence other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte PresenceValue
        {
            get { return Get<Byte>("PresenceValue"); }
            set { Set("PresenceValue", value); }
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
    /// RoomR object AutomaticGainControl of protocol version 5.
    /// </summary>
    public class CAutomaticGainControl : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.AutomaticGainControl; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.AutomaticGainControl; }
        }

        public CAutomaticGainControl()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("Attack", 68867, 0);
            Property<Byte>("Enable", 68868, 0);
            Property<Decimal>("Gain", 68869, 0);
            Property<Decimal>("Target", 68866, 0);
            Property<Decimal>("Threshold", 68865, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CAutomaticGainControl(CAutomaticGainControl other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public Decimal Target
        {
            get { return Get<Decimal>("Target"); }
            set { Set("Target", value); }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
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
    /// RoomR object BasicMicrophone of protocol version 5.
    /// </summary>
    public class CBasicMicrophone : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.BasicMicrophone; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.BasicMicrophone; }
        }

        public CBasicMicrophone()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<Byte>("AGCEnable", 0, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Byte>("CoarseGain", 65701, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("PhantomPowerEnable", 65699, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CFilter>("Filter", 4);
        }

        public CBasicMicrophone(CBasicMicrophone other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public Byte AGCEnable
        {
            get { return Get<Byte>("AGCEnable"); }
            set { Set("AGCEnable", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte PhantomPowerEnable
        {
            get { return Get<Byte>("PhantomPowerEnable"); }
            set { Set("PhantomPowerEnable", value); }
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

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object BeamForm2DeviceProps of protocol version 5.
    /// </summary>
    public class CBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.BeamForm2DeviceProps; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.BeamForm2DeviceProps; }
        }

        public CBeamForm2DeviceProps()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<Int16>("BeamConfiguration", 0, 0);
            Property<String>("PLinkDeviceTypeName", 66146, "");
            Property<Int16>("PLinkOrder", 238, 0);
            Property<String>("SerialNumber", 108, "");
            Property<UInt16>("VirtualConnectorIndex", 66151, 0);
            Child<CLocationID>("LocationID");
        }

        public CBeamForm2DeviceProps(CBeamForm2DeviceProps other) : this()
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

        public Int16 BeamConfiguration
        {
            get { return Get<Int16>("BeamConfiguration"); }
            set { Set("BeamConfiguration", value); }
        }

        public String PLinkDeviceTypeName
        {
            get { return Get<String>("PLinkDeviceTypeName"); }
            set { Set("PLinkDeviceTypeName", value); }
        }

        public Int16 PLinkOrder
        {
            get { return Get<Int16>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }
    }

    /// <summary>
    /// RoomR object BeamFormingMicrophone of protocol version 5.
    /// </summary>
    public class CBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.BeamFormingMicrophone; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.BeamFormingMicrophone; }
        }

        public CBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<Byte>("AutomaticLevelControlEnable", 0, 0);
            Property<Byte>("BFMode", 98, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<UInt32>("DeviceID", 65638, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("HDEchoCancelEnable", 65630, 0);
            Property<Byte>("HDEchoCancelMode", 97, 0);
            Property<Byte>("LedBlinkMode", 0, 0);
            Property<Byte>("MixerSelection", 13, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<String>("MuteOffCommand", 65640, "");
            Property<String>("MuteOnCommand", 65641, "");
            Property<Byte>("NonLinearProcessing", 17, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CBFZone>("BFZone", 8);
            ChildArray<CFilter>("Filter", 4);
        }

        public CBeamFormingMicrophone(CBeamFormingMicrophone other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public Byte BFMode
        {
            get { return Get<Byte>("BFMode"); }
            set { Set("BFMode", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public Byte HDEchoCancelMode
        {
            get { return Get<Byte>("HDEchoCancelMode"); }
            set { Set("HDEchoCancelMode", value); }
        }

        public Byte LedBlinkMode
        {
            get { return Get<Byte>("LedBlinkMode"); }
            set { Set("LedBlinkMode", value); }
        }

        public Byte MixerSelection
        {
            get { return Get<Byte>("MixerSelection"); }
            set { Set("MixerSelection", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public String MuteOffCommand
        {
            get { return Get<String>("MuteOffCommand"); }
            set { Set("MuteOffCommand", value); }
        }

        public String MuteOnCommand
        {
            get { return Get<String>("MuteOnCommand"); }
            set { Set("MuteOnCommand", value); }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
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

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object CONNECTCobraNet of protocol version 5.
    /// </summary>
    public class CCONNECTCobraNet : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.CONNECTCobraNet; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.CONNECTCobraNet; }
        }

        public CCONNECTCobraNet()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("BaudRate", 91905, 0);
            Property<String>("BlackfinVersion", 80917, "");
            Property<Byte>("BundleBitDepth", 80903, 0);
            Property<Byte>("BundleLatency", 80904, 0);
            Property<Byte>("BundleMaxUnicast", 80905, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<String>("CobraNetVersion", 80918, "");
            Property<Byte>("ConductorPriority", 80902, 0);
            Property<String>("Contact", 80906, "");
            Property<String>("DeviceVersion", 76304, "");
            Property<String>("FpgaVersion", 76305, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<String>("IPAddress", 36, "");
            Property<String>("Location", 80907, "");
            Property<String>("MacAddress", 118, "");
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("Persistence", 80901, 0);
            Property<UInt16[]>("RxBundleNumber", 80908, new UInt16[0]);
            Property<Byte[]>("RxBundleType", 80909, new Byte[0]);
            Property<UInt64>("RxMacAddress", 80912, 0);
            Property<Byte>("SerialEnable", 80914, 0);
            Property<String>("SerialNumber", 108, "");
            Property<UInt16[]>("TxBundleNumber", 80910, new UInt16[0]);
            Property<Byte[]>("TxBundleType", 80911, new Byte[0]);
            Property<UInt64>("TxMacAddress", 80913, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CCONNECTCobraNet(CCONNECTCobraNet other) : this()
        {
            SetValues(other);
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

        public String BlackfinVersion
        {
            get { return Get<String>("BlackfinVersion"); }
            set { Set("BlackfinVersion", value); }
        }

        public Byte BundleBitDepth
        {
            get { return Get<Byte>("BundleBitDepth"); }
            set { Set("BundleBitDepth", value); }
        }

        public Byte BundleLatency
        {
            get { return Get<Byte>("BundleLatency"); }
            set { Set("BundleLatency", value); }
        }

        public Byte BundleMaxUnicast
        {
            get { return Get<Byte>("BundleMaxUnicast"); }
            set { Set("BundleMaxUnicast", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public String CobraNetVersion
        {
            get { return Get<String>("CobraNetVersion"); }
            set { Set("CobraNetVersion", value); }
        }

        public Byte ConductorPriority
        {
            get { return Get<Byte>("ConductorPriority"); }
            set { Set("ConductorPriority", value); }
        }

        public String Contact
        {
            get { return Get<String>("Contact"); }
            set { Set("Contact", value); }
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

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public String Location
        {
            get { return Get<String>("Location"); }
            set { Set("Location", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte Persistence
        {
            get { return Get<Byte>("Persistence"); }
            set { Set("Persistence", value); }
        }

        public UInt16[] RxBundleNumber
        {
            get { return Get<UInt16[]>("RxBundleNumber"); }
            set { Set("RxBundleNumber", value); }
        }

        public Byte[] RxBundleType
        {
            get { return Get<Byte[]>("RxBundleType"); }
            set { Set("RxBundleType", value); }
        }

        public UInt64 RxMacAddress
        {
            get { return Get<UInt64>("RxMacAddress"); }
            set { Set("RxMacAddress", value); }
        }

        public Byte SerialEnable
        {
            get { return Get<Byte>("SerialEnable"); }
            set { Set("SerialEnable", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public UInt16[] TxBundleNumber
        {
            get { return Get<UInt16[]>("TxBundleNumber"); }
            set { Set("TxBundleNumber", value); }
        }

        public Byte[] TxBundleType
        {
            get { return Get<Byte[]>("TxBundleType"); }
            set { Set("TxBundleType", value); }
        }

        public UInt64 TxMacAddress
        {
            get { return Get<UInt64>("TxMacAddress"); }
            set { Set("TxMacAddress", value); }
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
    /// RoomR object CONNECTDante of protocol version 5.
    /// </summary>
    public class CCONNECTDante : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.CONNECTDante; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.CONNECTDante; }
        }

        public CCONNECTDante()
        {
            Property<UInt32>("ID", 154, 0);
        }

        public CCONNECTDante(CCONNECTDante other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }
    }

    /// <summary>
    /// RoomR object Channel of protocol version 5.
    /// </summary>
    public class CChannel : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Channel; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Channel; }
        }

        public CChannel()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 2, 0);
            Property<Decimal>("GainMax", 65538, 0);
            Property<Decimal>("GainMin", 65539, 0);
            Property<Byte>("Mute", 65537, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CChannel(CChannel other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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
    /// RoomR object ChannelConnector of protocol version 5.
    /// </summary>
    public class CChannelConnector : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ChannelConnector; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ChannelConnector; }
        }

        public CChannelConnector()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("DeviceCardID", 0, 0);
            Property<UInt16>("DeviceConnectorType", 87814, 0);
            Property<UInt32>("DeviceID", 87813, 0);
            Property<Byte>("Index", 87809, 0);
            Property<UInt32>("PhysComponentID", 87811, 0);
            Property<UInt32>("PhysRoomID", 87810, 0);
            Property<UInt16>("PhysicalComponentType", 87812, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CChannelConnector(CChannelConnector other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 DeviceCardID
        {
            get { return Get<UInt32>("DeviceCardID"); }
            set { Set("DeviceCardID", value); }
        }

        public UInt16 DeviceConnectorType
        {
            get { return Get<UInt16>("DeviceConnectorType"); }
            set { Set("DeviceConnectorType", value); }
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

        public UInt32 PhysComponentID
        {
            get { return Get<UInt32>("PhysComponentID"); }
            set { Set("PhysComponentID", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public UInt16 PhysicalComponentType
        {
            get { return Get<UInt16>("PhysicalComponentType"); }
            set { Set("PhysicalComponentType", value); }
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
    /// RoomR object ClassDOutput of protocol version 5.
    /// </summary>
    public class CClassDOutput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ClassDOutput; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ClassDOutput; }
        }

        public CClassDOutput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CClassDOutput(CClassDOutput other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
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
    /// RoomR object Command of protocol version 5.
    /// </summary>
    public class CCommand : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Command; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Command; }
        }

        public CCommand()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("CmdID", 79874, 0);
            Property<UInt32>("CmdLength", 79875, 0);
            Property<Byte[]>("Cmd", 79873, new Byte[0]);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CCommand(CCommand other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public Byte[] Cmd
        {
            get { return Get<Byte[]>("Cmd"); }
            set { Set("Cmd", value); }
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
    /// RoomR object ComponentGroup of protocol version 5.
    /// </summary>
    public class CComponentGroup : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ComponentGroup; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ComponentGroup; }
        }

        public CComponentGroup()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("PropertyID", 158, 0);
            Property<Boolean>("IsSelected", 162, false);
            Property<UInt32>("RoutableComponentGrpType", 65752, 0);
            Child<CLocationID>("LocationID");
            ChildArray<CIDList>("MemberIDs");
            Property<String>("Name", 0, "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CComponentGroup(CComponentGroup other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public Boolean IsSelected
        {
            get { return Get<Boolean>("IsSelected"); }
            set { Set("IsSelected", value); }
        }

        public UInt32 RoutableComponentGrpType
        {
            get { return Get<UInt32>("RoutableComponentGrpType"); }
            set { Set("RoutableComponentGrpType", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CIDList[] MemberIDs
        {
            get { return GetArray<CIDList>("MemberIDs"); }
            set { SetArray("MemberIDs", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return GetChild<CRoomLocationID>("RoomLocationID"); }
            set { SetChild("RoomLocationID", value); }
        }
    }

    /// <summary>
    /// RoomR object Compressor of protocol version 5.
    /// </summary>
    public class CCompressor : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Compressor; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Compressor; }
        }

        public CCompressor()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("Attack", 70921, 0);
            Property<Byte>("CompressorGroup", 70916, 0);
            Property<Byte>("CompressorRatio", 70913, 0);
            Property<Byte>("DelayEnable", 70922, 0);
            Property<Decimal>("DelayTime", 70915, 0);
            Property<Byte>("Enable", 70917, 0);
            Property<Decimal>("Gain", 70918, 0);
            Property<Byte>("GateRatio", 70920, 0);
            Property<UInt16>("Release", 70914, 0);
            Property<Decimal>("Threshold", 70919, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CCompressor(CCompressor other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt16 Attack
        {
            get { return Get<UInt16>("Attack"); }
            set { Set("Attack", value); }
        }

        public Byte CompressorGroup
        {
            get { return Get<Byte>("CompressorGroup"); }
            set { Set("CompressorGroup", value); }
        }

        public Byte CompressorRatio
        {
            get { return Get<Byte>("CompressorRatio"); }
            set { Set("CompressorRatio", value); }
        }

        public Byte DelayEnable
        {
            get { return Get<Byte>("DelayEnable"); }
            set { Set("DelayEnable", value); }
        }

        public Decimal DelayTime
        {
            get { return Get<Decimal>("DelayTime"); }
            set { Set("DelayTime", value); }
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

        public Byte GateRatio
        {
            get { return Get<Byte>("GateRatio"); }
            set { Set("GateRatio", value); }
        }

        public UInt16 Release
        {
            get { return Get<UInt16>("Release"); }
            set { Set("Release", value); }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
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
    /// RoomR object Config of protocol version 5.
    /// </summary>
    public class CConfig : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Config; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Config; }
        }

        public CConfig()
        {
            Property<UInt32>("ID", 154, 0);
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
            Child<CLocationID>("LocationID");
            ChildArray<CDanteInput>("DanteInput");
            ChildArray<COutputRef>("AECRefs");
            ChildArray<CEventAction>("EventActions");
            ChildArray<COutputGR>("OutputGRs");
            ChildArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            ChildArray<CDanteOutput>("DanteOutput");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<COutputRefCustomProps>("OutputRefCustomPropsArray");
            ChildArray<COutputRefProps>("OutputRefPropsArray");
            Property<String>("Name", 65536, "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CConfig(CConfig other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public CInput[] Inputs
        {
            get { return GetArray<CInput>("Inputs"); }
            set { SetArray("Inputs", value); }
        }

        public CMicrophone[] Microphones
        {
            get { return GetArray<CMicrophone>("Microphones"); }
            set { SetArray("Microphones", value); }
        }

        public COutput[] Outputs
        {
            get { return GetArray<COutput>("Outputs"); }
            set { SetArray("Outputs", value); }
        }

        public CTelcoReceive[] TelcoReceives
        {
            get { return GetArray<CTelcoReceive>("TelcoReceives"); }
            set { SetArray("TelcoReceives", value); }
        }

        public CTelcoTransmit[] TelcoTransmits
        {
            get { return GetArray<CTelcoTransmit>("TelcoTransmits"); }
            set { SetArray("TelcoTransmits", value); }
        }

        public CVoipTransmit[] VoipTransmits
        {
            get { return GetArray<CVoipTransmit>("VoipTransmits"); }
            set { SetArray("VoipTransmits", value); }
        }

        public CUsbTransmit[] UsbTransmits
        {
            get { return GetArray<CUsbTransmit>("UsbTransmits"); }
            set { SetArray("UsbTransmits", value); }
        }

        public CProcBlock[] ProcBlocks
        {
            get { return GetArray<CProcBlock>("ProcBlocks"); }
            set { SetArray("ProcBlocks", value); }
        }

        public CFader[] Faders
        {
            get { return GetArray<CFader>("Faders"); }
            set { SetArray("Faders", value); }
        }

        public CUsbReceive[] UsbReceives
        {
            get { return GetArray<CUsbReceive>("UsbReceives"); }
            set { SetArray("UsbReceives", value); }
        }

        public CVoipReceive[] VoipReceives
        {
            get { return GetArray<CVoipReceive>("VoipReceives"); }
            set { SetArray("VoipReceives", value); }
        }

        public CSpeakerOutput[] SpeakerOutput
        {
            get { return GetArray<CSpeakerOutput>("SpeakerOutput"); }
            set { SetArray("SpeakerOutput", value); }
        }

        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get { return GetArray<CBeamFormingMicrophone>("BeamFormingMicrophones"); }
            set { SetArray("BeamFormingMicrophones", value); }
        }

        public CGatingGroupProps[] GatingGroupPropsObjs
        {
            get { return GetArray<CGatingGroupProps>("GatingGroupPropsObjs"); }
            set { SetArray("GatingGroupPropsObjs", value); }
        }

        public CCrosspoint[] Crosspoints
        {
            get { return GetArray<CCrosspoint>("Crosspoints"); }
            set { SetArray("Crosspoints", value); }
        }

        public CBasicMicrophone[] BasicMicrophones
        {
            get { return GetArray<CBasicMicrophone>("BasicMicrophones"); }
            set { SetArray("BasicMicrophones", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CDanteInput[] DanteInput
        {
            get { return GetArray<CDanteInput>("DanteInput"); }
            set { SetArray("DanteInput", value); }
        }

        public COutputRef[] AECRefs
        {
            get { return GetArray<COutputRef>("AECRefs"); }
            set { SetArray("AECRefs", value); }
        }

        public CEventAction[] EventActions
        {
            get { return GetArray<CEventAction>("EventActions"); }
            set { SetArray("EventActions", value); }
        }

        public COutputGR[] OutputGRs
        {
            get { return GetArray<COutputGR>("OutputGRs"); }
            set { SetArray("OutputGRs", value); }
        }

        public CConvergeMatrixEvent[] ConvergeMatrixEvents
        {
            get { return GetArray<CConvergeMatrixEvent>("ConvergeMatrixEvents"); }
            set { SetArray("ConvergeMatrixEvents", value); }
        }

        public CDanteOutput[] DanteOutput
        {
            get { return GetArray<CDanteOutput>("DanteOutput"); }
            set { SetArray("DanteOutput", value); }
        }

        public CStandardMicrophone[] StandardMicrophone
        {
            get { return GetArray<CStandardMicrophone>("StandardMicrophone"); }
            set { SetArray("StandardMicrophone", value); }
        }

        public COutputRefCustomProps[] OutputRefCustomPropsArray
        {
            get { return GetArray<COutputRefCustomProps>("OutputRefCustomPropsArray"); }
            set { SetArray("OutputRefCustomPropsArray", value); }
        }

        public COutputRefProps[] OutputRefPropsArray
        {
            get { return GetArray<COutputRefProps>("OutputRefPropsArray"); }
            set { SetArray("OutputRefPropsArray", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return GetChild<CRoomLocationID>("RoomLocationID"); }
            set { SetChild("RoomLocationID", value); }
        }
    }

    /// <summary>
    /// RoomR object Connection of protocol version 5.
    /// </summary>
    public class CConnection : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Connection; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Connection; }
        }

        public CConnection()
        {
            Property<UInt16>("CommandPort", 82948, 0);
            Property<UInt32>("DeviceID", 82951, 0);
            Property<UInt16>("DeviceType", 82952, 0);
            Property<UInt16>("FirmwarePort", 82950, 0);
            Property<UInt16>("MeterPort", 82949, 0);
            Property<String>("Password", 82947, "");
            Property<Boolean>("SuccessStatus", 82945, false);
            Property<String>("UsrName", 82946, "");
        }

        public CConnection(CConnection other) : this()
        {
            SetValues(other);
        }

        public UInt16 CommandPort
        {
            get { return Get<UInt16>("CommandPort"); }
            set { Set("CommandPort", value); }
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

        public UInt16 FirmwarePort
        {
            get { return Get<UInt16>("FirmwarePort"); }
            set { Set("FirmwarePort", value); }
        }

        public UInt16 MeterPort
        {
            get { return Get<UInt16>("MeterPort"); }
            set { Set("MeterPort", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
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
    }

    /// <summary>
    /// RoomR object Controller of protocol version 5.
    /// </summary>
    public class CController : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Controller; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Controller; }
        }

        public CController()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("DeviceID", 90369, 0);
            Property<Byte>("DevicePortIndex", 90370, 0);
            Property<Decimal>("X", 90371, 0);
            Property<Decimal>("Y", 90372, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CController(CController other) : this()
        {
            SetValues(other);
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
    /// RoomR object ControllerAllocationObj of protocol version 5.
    /// </summary>
    public class CControllerAllocationObj : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ControllerAllocationObj; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ControllerAllocationObj; }
        }

        public CControllerAllocationObj()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("IDofDevice", 0, 0);
            Property<UInt32>("PhysRoomID", 90627, 0);
            Property<Byte>("PortIndex", 90626, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CControllerAllocationObj(CControllerAllocationObj other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public Byte PortIndex
        {
            get { return Get<Byte>("PortIndex"); }
            set { Set("PortIndex", value); }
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
    /// RoomR object ConvMatrixEvtCommand of protocol version 5.
    /// </summary>
    public class CConvMatrixEvtCommand : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ConvMatrixEvtCommand; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ConvMatrixEvtCommand; }
        }

        public CConvMatrixEvtCommand()
        {
            Property<UInt16>("Index", 91649, 0);
            Property<Boolean>("IsLocalTarget", 91651, false);
            Child<CCommand>("Command");
            Property<String>("TargetDevice", 91650, "");
            Property<String>("TextCommand", 91652, "");
        }

        public CConvMatrixEvtCommand(CConvMatrixEvtCommand other) : this()
        {
            SetValues(other);
        }

        public UInt16 Index
        {
            get { return Get<UInt16>("Index"); }
            set { Set("Index", value); }
        }

        public Boolean IsLocalTarget
        {
            get { return Get<Boolean>("IsLocalTarget"); }
            set { Set("IsLocalTarget", value); }
        }

        public CCommand Command
        {
            get { return GetChild<CCommand>("Command"); }
            set { SetChild("Command", value); }
        }

        public String TargetDevice
        {
            get { return Get<String>("TargetDevice"); }
            set { Set("TargetDevice", value); }
        }

        public String TextCommand
        {
            get { return Get<String>("TextCommand"); }
            set { Set("TextCommand", value); }
        }
    }

    /// <summary>
    /// RoomR object ConvergeMatrixEvent of protocol version 5.
    /// </summary>
    public class CConvergeMatrixEvent : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ConvergeMatrixEvent; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ConvergeMatrixEvent; }
        }

        public CConvergeMatrixEvent()
        {
            Property<UInt16>("EventID", 91394, 0);
            ChildArray<CConvMatrixEvtCommand>("ConvMatrixEvtCommands");
            Property<String>("Description", 91393, "");
        }

        public CConvergeMatrixEvent(CConvergeMatrixEvent other) : this()
        {
            SetValues(other);
        }

        public UInt16 EventID
        {
            get { return Get<UInt16>("EventID"); }
            set { Set("EventID", value); }
        }

        public CConvMatrixEvtCommand[] ConvMatrixEvtCommands
        {
            get { return GetArray<CConvMatrixEvtCommand>("ConvMatrixEvtCommands"); }
            set { SetArray("ConvMatrixEvtCommands", value); }
        }

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }
    }

    /// <summary>
    /// RoomR object Crosspoint of protocol version 5.
    /// </summary>
    public class CCrosspoint : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Crosspoint; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Crosspoint; }
        }

        public CCrosspoint()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("InputChannelID", 79364, 0);
            Property<UInt32>("OutputChannelID", 79365, 0);
            Property<UInt32>("InputRoutableType", 79362, 0);
            Property<UInt32>("OutputRoutableType", 79363, 0);
            Property<Decimal>("Attenuation", 79361, 0);
            Property<UInt16>("CrosspointType", 79366, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CCrosspoint(CCrosspoint other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public UInt32 InputRoutableType
        {
            get { return Get<UInt32>("InputRoutableType"); }
            set { Set("InputRoutableType", value); }
        }

        public UInt32 OutputRoutableType
        {
            get { return Get<UInt32>("OutputRoutableType"); }
            set { Set("OutputRoutableType", value); }
        }

        public Decimal Attenuation
        {
            get { return Get<Decimal>("Attenuation"); }
            set { Set("Attenuation", value); }
        }

        public UInt16 CrosspointType
        {
            get { return Get<UInt16>("CrosspointType"); }
            set { Set("CrosspointType", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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
    /// RoomR object DanteCardInfo of protocol version 5.
    /// </summary>
    public class CDanteCardInfo : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.DanteCardInfo; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.DanteCardInfo; }
        }

        public CDanteCardInfo()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<UInt16>("ChannelCount", 92164, 0);
            Property<String>("IPAddress", 92161, "");
            Property<UInt16>("LinkStatus", 92163, 0);
            Property<String>("MacAddress", 92162, "");
            Property<String>("SecondaryIPAddress", 92165, "");
            Property<UInt16>("SecondaryLinkStatus", 92167, 0);
            Property<String>("SecondaryMacAddress", 92166, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDanteCardInfo(CDanteCardInfo other) : this()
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

        public UInt16 ChannelCount
        {
            get { return Get<UInt16>("ChannelCount"); }
            set { Set("ChannelCount", value); }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public UInt16 LinkStatus
        {
            get { return Get<UInt16>("LinkStatus"); }
            set { Set("LinkStatus", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public String SecondaryIPAddress
        {
            get { return Get<String>("SecondaryIPAddress"); }
            set { Set("SecondaryIPAddress", value); }
        }

        public UInt16 SecondaryLinkStatus
        {
            get { return Get<UInt16>("SecondaryLinkStatus"); }
            set { Set("SecondaryLinkStatus", value); }
        }

        public String SecondaryMacAddress
        {
            get { return Get<String>("SecondaryMacAddress"); }
            set { Set("SecondaryMacAddress", value); }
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
    /// RoomR object DanteInput of protocol version 5.
    /// </summary>
    public class CDanteInput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.DanteInput; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.DanteInput; }
        }

        public CDanteInput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDanteInput(CDanteInput other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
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
    /// RoomR object DanteOutput of protocol version 5.
    /// </summary>
    public class CDanteOutput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.DanteOutput; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.DanteOutput; }
        }

        public CDanteOutput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDanteOutput(CDanteOutput other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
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
    /// RoomR object Delay of protocol version 5.
    /// </summary>
    public class CDelay : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Delay; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Delay; }
        }

        public CDelay()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Decimal>("DelayTiming", 65891, 0);
            Property<Byte>("Enable", 65622, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDelay(CDelay other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal DelayTiming
        {
            get { return Get<Decimal>("DelayTiming"); }
            set { Set("DelayTiming", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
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
    /// RoomR object DevCard of protocol version 5.
    /// </summary>
    public class CDevCard : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.DevCard; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.DevCard; }
        }

        public CDevCard()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("DanteChannelCount", 65913, 0);
            Property<UInt16>("DevCardType", 65912, 0);
            Property<UInt16>("DeviceSlot", 65911, 0);
            Property<UInt32>("IDofDevice", 0, 0);
        }

        public CDevCard(CDevCard other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt16 DanteChannelCount
        {
            get { return Get<UInt16>("DanteChannelCount"); }
            set { Set("DanteChannelCount", value); }
        }

        public UInt16 DevCardType
        {
            get { return Get<UInt16>("DevCardType"); }
            set { Set("DevCardType", value); }
        }

        public UInt16 DeviceSlot
        {
            get { return Get<UInt16>("DeviceSlot"); }
            set { Set("DeviceSlot", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }
    }

    /// <summary>
    /// RoomR object DeviceCardPair of protocol version 5.
    /// </summary>
    public class CDeviceCardPair : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.DeviceCardPair; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.DeviceCardPair; }
        }

        public CDeviceCardPair()
        {
            Property<UInt32>("DeviceID", 90881, 0);
            Property<UInt16>("CardTypeID", 90882, 0);
        }

        public CDeviceCardPair(CDeviceCardPair other) : this()
        {
            SetValues(other);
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
    }

    /// <summary>
    /// RoomR object DevicePoolResource of protocol version 5.
    /// </summary>
    public class CDevicePoolResource : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.DevicePoolResource; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.DevicePoolResource; }
        }

        public CDevicePoolResource()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("DevicePoolResourceType", 87556, 0);
            Property<UInt32>("IDofDevice", 0, 0);
            Property<Byte>("Index", 87553, 0);
            Property<UInt32>("PhysRoomID", 87555, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDevicePoolResource(CDevicePoolResource other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt16 DevicePoolResourceType
        {
            get { return Get<UInt16>("DevicePoolResourceType"); }
            set { Set("DevicePoolResourceType", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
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
    /// RoomR object DeviceResource of protocol version 5.
    /// </summary>
    public class CDeviceResource : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.DeviceResource; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.DeviceResource; }
        }

        public CDeviceResource()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("DevicePoolResourceID", 0, 0);
            Property<UInt32>("DeviceProductID", 0, 0);
            Property<UInt16>("DeviceResourceType", 0, 0);
            Property<UInt16>("IDofDevice", 0, 0);
            Property<UInt32>("Index", 87809, 0);
            Property<Boolean>("IsEnabled", 184, false);
            Property<UInt32>("PropertyID", 158, 0);
            Property<UInt32>("SubroomID", 264, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDeviceResource(CDeviceResource other) : this()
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

        public UInt32 DevicePoolResourceID
        {
            get { return Get<UInt32>("DevicePoolResourceID"); }
            set { Set("DevicePoolResourceID", value); }
        }

        public UInt32 DeviceProductID
        {
            get { return Get<UInt32>("DeviceProductID"); }
            set { Set("DeviceProductID", value); }
        }

        public UInt16 DeviceResourceType
        {
            get { return Get<UInt16>("DeviceResourceType"); }
            set { Set("DeviceResourceType", value); }
        }

        public UInt16 IDofDevice
        {
            get { return Get<UInt16>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public UInt32 Index
        {
            get { return Get<UInt32>("Index"); }
            set { Set("Index", value); }
        }

        public Boolean IsEnabled
        {
            get { return Get<Boolean>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public UInt32 SubroomID
        {
            get { return Get<UInt32>("SubroomID"); }
            set { Set("SubroomID", value); }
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
    /// RoomR object Divider of protocol version 5.
    /// </summary>
    public class CDivider : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Divider; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Divider; }
        }

        public CDivider()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<Decimal>("Bottom", 65750, 0);
            Property<Boolean>("DividerOpenOnHigh", 0, false);
            Property<UInt32>("GPIOPinID", 65751, 0);
            Property<Decimal>("Left", 65747, 0);
            Property<Decimal>("Right", 65748, 0);
            Property<UInt32[]>("SubroomsToLeft", 0, new UInt32[0]);
            Property<UInt32[]>("SubroomsToRight", 0, new UInt32[0]);
            Property<Decimal>("Top", 65749, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDivider(CDivider other) : this()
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

        public Decimal Bottom
        {
            get { return Get<Decimal>("Bottom"); }
            set { Set("Bottom", value); }
        }

        public Boolean DividerOpenOnHigh
        {
            get { return Get<Boolean>("DividerOpenOnHigh"); }
            set { Set("DividerOpenOnHigh", value); }
        }

        public UInt32 GPIOPinID
        {
            get { return Get<UInt32>("GPIOPinID"); }
            set { Set("GPIOPinID", value); }
        }

        public Decimal Left
        {
            get { return Get<Decimal>("Left"); }
            set { Set("Left", value); }
        }

        public Decimal Right
        {
            get { return Get<Decimal>("Right"); }
            set { Set("Right", value); }
        }

        public UInt32[] SubroomsToLeft
        {
            get { return Get<UInt32[]>("SubroomsToLeft"); }
            set { Set("SubroomsToLeft", value); }
        }

        public UInt32[] SubroomsToRight
        {
            get { return Get<UInt32[]>("SubroomsToRight"); }
            set { Set("SubroomsToRight", value); }
        }

        public Decimal Top
        {
            get { return Get<Decimal>("Top"); }
            set { Set("Top", value); }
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
    /// RoomR object Ducker of protocol version 5.
    /// </summary>
    public class CDucker : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Ducker; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Ducker; }
        }

        public CDucker()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CDucker(CDucker other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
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
    /// RoomR object EQBand of protocol version 5.
    /// </summary>
    public class CEQBand : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.EQBand; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.EQBand; }
        }

        public CEQBand()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Decimal>("EqFilter", 93185, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CEQBand(CEQBand other) : this()
        {
            SetValues(other);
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
    /// RoomR object EthernetValues of protocol version 5.
    /// </summary>
    public class CEthernetValues : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.EthernetValues; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.EthernetValues; }
        }

        public CEthernetValues()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Boolean>("DHCPEnable", 71687, false);
            Property<String>("IPAddress", 71681, "");
            Property<String>("SubnetMask", 71686, "");
            Property<String>("Gateway", 71685, "");
            Property<String>("DNSAddress1", 71683, "");
            Property<String>("DNSAddress2", 71684, "");
            Property<Boolean>("DNSEnable", 71688, false);
            Property<String>("DomainName", 71682, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CEthernetValues(CEthernetValues other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean DHCPEnable
        {
            get { return Get<Boolean>("DHCPEnable"); }
            set { Set("DHCPEnable", value); }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public String SubnetMask
        {
            get { return Get<String>("SubnetMask"); }
            set { Set("SubnetMask", value); }
        }

        public String Gateway
        {
            get { return Get<String>("Gateway"); }
            set { Set("Gateway", value); }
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

        public Boolean DNSEnable
        {
            get { return Get<Boolean>("DNSEnable"); }
            set { Set("DNSEnable", value); }
        }

        public String DomainName
        {
            get { return Get<String>("DomainName"); }
            set { Set("DomainName", value); }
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
    /// RoomR object ExpDanteInput of protocol version 5.
    /// </summary>
    public class CExpDanteInput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ExpDanteInput; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ExpDanteInput; }
        }

        public CExpDanteInput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<String>("SecondaryName", 93953, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CExpDanteInput(CExpDanteInput other) : this()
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

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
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
    /// RoomR object ExpDanteOutput of protocol version 5.
    /// </summary>
    public class CExpDanteOutput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ExpDanteOutput; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ExpDanteOutput; }
        }

        public CExpDanteOutput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<String>("SecondaryName", 94209, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CExpDanteOutput(CExpDanteOutput other) : this()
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

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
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
    /// RoomR object FVAnnotation of protocol version 5.
    /// </summary>
    public class CFVAnnotation : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.FVAnnotation; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.FVAnnotation; }
        }

        public CFVAnnotation()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("AnnotationType", 0, 0);
            Property<String>("Content", 0, "");
            Property<UInt32>("RelatedObjectID", 0, 0);
            Property<String>("Title", 0, "");
        }

        public CFVAnnotation(CFVAnnotation other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AnnotationType
        {
            get { return Get<Byte>("AnnotationType"); }
            set { Set("AnnotationType", value); }
        }

        public String Content
        {
            get { return Get<String>("Content"); }
            set { Set("Content", value); }
        }

        public UInt32 RelatedObjectID
        {
            get { return Get<UInt32>("RelatedObjectID"); }
            set { Set("RelatedObjectID", value); }
        }

        public String Title
        {
            get { return Get<String>("Title"); }
            set { Set("Title", value); }
        }
    }

    /// <summary>
    /// RoomR object FVData of protocol version 5.
    /// </summary>
    public class CFVData : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.FVData; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.FVData; }
        }

        public CFVData()
        {
            Property<UInt32>("ConfigurationID", 0, 0);
            Property<UInt32>("NextAnnotationID", 0, 0);
            Property<Decimal>("FlowCanvasExtentWidth", 0, 0);
            Property<Decimal>("FlowCanvasExtentHeight", 0, 0);
            Property<Boolean>("IsUsedDefaultTemplate", 0, false);
            ChildArray<CFVPosition>("AnnotationDetailPositions");
            ChildArray<CFVPosition>("CanvasAnnotationPositions");
            ChildArray<CFVAnnotation>("CanvasAnnotations");
            ChildArray<CFVAnnotation>("ChannelAnnotations");
            ChildArray<CFVPosition>("FlowPositionGatingGroups");
            ChildArray<CFVPosition>("FlowPositionInOutGroups");
            ChildArray<CFVPosition>("FlowPositionInOuts");
            ChildArray<CFVPosition>("FlowPositionInputGroups");
            ChildArray<CFVPosition>("FlowPositionInputs");
            ChildArray<CFVPosition>("FlowPositionOutputGroups");
            ChildArray<CFVPosition>("FlowPositionOutputs");
            ChildArray<CFVAnnotation>("GatingGroupAnnotations");
            ChildArray<CFVLock>("GatingGroupLocks");
            ChildArray<CFVAnnotation>("GroupAnnotations");
            ChildArray<CFVLock>("RoutableLocks");
        }

        public CFVData(CFVData other) : this()
        {
            SetValues(other);
        }

        public UInt32 ConfigurationID
        {
            get { return Get<UInt32>("ConfigurationID"); }
            set { Set("ConfigurationID", value); }
        }

        public UInt32 NextAnnotationID
        {
            get { return Get<UInt32>("NextAnnotationID"); }
            set { Set("NextAnnotationID", value); }
        }

        public Decimal FlowCanvasExtentWidth
        {
            get { return Get<Decimal>("FlowCanvasExtentWidth"); }
            set { Set("FlowCanvasExtentWidth", value); }
        }

        public Decimal FlowCanvasExtentHeight
        {
            get { return Get<Decimal>("FlowCanvasExtentHeight"); }
            set { Set("FlowCanvasExtentHeight", value); }
        }

        public Boolean IsUsedDefaultTemplate
        {
            get { return Get<Boolean>("IsUsedDefaultTemplate"); }
            set { Set("IsUsedDefaultTemplate", value); }
        }

        public CFVPosition[] AnnotationDetailPositions
        {
            get { return GetArray<CFVPosition>("AnnotationDetailPositions"); }
            set { SetArray("AnnotationDetailPositions", value); }
        }

        public CFVPosition[] CanvasAnnotationPositions
        {
            get { return GetArray<CFVPosition>("CanvasAnnotationPositions"); }
            set { SetArray("CanvasAnnotationPositions", value); }
        }

        public CFVAnnotation[] CanvasAnnotations
        {
            get { return GetArray<CFVAnnotation>("CanvasAnnotations"); }
            set { SetArray("CanvasAnnotations", value); }
        }

        public CFVAnnotation[] ChannelAnnotations
        {
            get { return GetArray<CFVAnnotation>("ChannelAnnotations"); }
            set { SetArray("ChannelAnnotations", value); }
        }

        public CFVPosition[] FlowPositionGatingGroups
        {
            get { return GetArray<CFVPosition>("FlowPositionGatingGroups"); }
            set { SetArray("FlowPositionGatingGroups", value); }
        }

        public CFVPosition[] FlowPositionInOutGroups
        {
            get { return GetArray<CFVPosition>("FlowPositionInOutGroups"); }
            set { SetArray("FlowPositionInOutGroups", value); }
        }

        public CFVPosition[] FlowPositionInOuts
        {
            get { return GetArray<CFVPosition>("FlowPositionInOuts"); }
            set { SetArray("FlowPositionInOuts", value); }
        }

        public CFVPosition[] FlowPositionInputGroups
        {
            get { return GetArray<CFVPosition>("FlowPositionInputGroups"); }
            set { SetArray("FlowPositionInputGroups", value); }
        }

        public CFVPosition[] FlowPositionInputs
        {
            get { return GetArray<CFVPosition>("FlowPositionInputs"); }
            set { SetArray("FlowPositionInputs", value); }
        }

        public CFVPosition[] FlowPositionOutputGroups
        {
            get { return GetArray<CFVPosition>("FlowPositionOutputGroups"); }
            set { SetArray("FlowPositionOutputGroups", value); }
        }

        public CFVPosition[] FlowPositionOutputs
        {
            get { return GetArray<CFVPosition>("FlowPositionOutputs"); }
            set { SetArray("FlowPositionOutputs", value); }
        }

        public CFVAnnotation[] GatingGroupAnnotations
        {
            get { return GetArray<CFVAnnotation>("GatingGroupAnnotations"); }
            set { SetArray("GatingGroupAnnotations", value); }
        }

        public CFVLock[] GatingGroupLocks
        {
            get { return GetArray<CFVLock>("GatingGroupLocks"); }
            set { SetArray("GatingGroupLocks", value); }
        }

        public CFVAnnotation[] GroupAnnotations
        {
            get { return GetArray<CFVAnnotation>("GroupAnnotations"); }
            set { SetArray("GroupAnnotations", value); }
        }

        public CFVLock[] RoutableLocks
        {
            get { return GetArray<CFVLock>("RoutableLocks"); }
            set { SetArray("RoutableLocks", value); }
        }
    }

    /// <summary>
    /// RoomR object FVLock of protocol version 5.
    /// </summary>
    public class CFVLock : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.FVLock; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.FVLock; }
        }

        public CFVLock()
        {
            Property<UInt32>("ObjectID", 66067, 0);
            Property<Boolean>("IsLocked", 66068, false);
        }

        public CFVLock(CFVLock other) : this()
        {
            SetValues(other);
        }

        public UInt32 ObjectID
        {
            get { return Get<UInt32>("ObjectID"); }
            set { Set("ObjectID", value); }
        }

        public Boolean IsLocked
        {
            get { return Get<Boolean>("IsLocked"); }
            set { Set("IsLocked", value); }
        }
    }

    /// <summary>
    /// RoomR object FVPosition of protocol version 5.
    /// </summary>
    public class CFVPosition : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.FVPosition; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.FVPosition; }
        }

        public CFVPosition()
        {
            Property<UInt32>("PositionObjectID", 0, 0);
            Property<Decimal>("X", 90371, 0);
            Property<Decimal>("Y", 90372, 0);
        }

        public CFVPosition(CFVPosition other) : this()
        {
            SetValues(other);
        }

        public UInt32 PositionObjectID
        {
            get { return Get<UInt32>("PositionObjectID"); }
            set { Set("PositionObjectID", value); }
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
    }

    /// <summary>
    /// RoomR object Fader of protocol version 5.
    /// </summary>
    public class CFader : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Fader; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Fader; }
        }

        public CFader()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CFader(CFader other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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
    /// RoomR object Filter of protocol version 5.
    /// </summary>
    public class CFilter : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Filter; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Filter; }
        }

        public CFilter()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Decimal>("Bandwidth", 70659, 0);
            Property<Byte>("Enable", 70661, 0);
            Property<Decimal>("FilterGain", 70658, 0);
            Property<Byte>("FilterSlope", 70662, 0);
            Property<Byte>("FilterSubType", 70663, 0);
            Property<Byte>("FilterType", 70660, 0);
            Property<Decimal>("Frequency", 70657, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CFilter(CFilter other) : this()
        {
            SetValues(other);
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

        public Byte FilterType
        {
            get { return Get<Byte>("FilterType"); }
            set { Set("FilterType", value); }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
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
    /// RoomR object GLink of protocol version 5.
    /// </summary>
    public class CGLink : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GLink; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GLink; }
        }

        public CGLink()
        {
            Property<UInt32>("ID", 154, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CGLink(CGLink other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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
    /// RoomR object GPIOPin of protocol version 5.
    /// </summary>
    public class CGPIOPin : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GPIOPin; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GPIOPin; }
        }

        public CGPIOPin()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<Int32>("DID", 66128, 0);
            Property<UInt16>("GPIOPinType", 65796, 0);
            Property<String>("GPIOPort", 65793, "");
            Property<UInt32>("IDofDevice", 0, 0);
            Property<UInt32>("PhysRoomID", 65795, 0);
            Property<Byte>("PinNumber", 65794, 0);
            Property<Byte>("PinState", 0, 0);
            Property<UInt32>("SubroomID", 264, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CGPIOPin(CGPIOPin other) : this()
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

        public Int32 DID
        {
            get { return Get<Int32>("DID"); }
            set { Set("DID", value); }
        }

        public UInt16 GPIOPinType
        {
            get { return Get<UInt16>("GPIOPinType"); }
            set { Set("GPIOPinType", value); }
        }

        public String GPIOPort
        {
            get { return Get<String>("GPIOPort"); }
            set { Set("GPIOPort", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public Byte PinNumber
        {
            get { return Get<Byte>("PinNumber"); }
            set { Set("PinNumber", value); }
        }

        public Byte PinState
        {
            get { return Get<Byte>("PinState"); }
            set { Set("PinState", value); }
        }

        public UInt32 SubroomID
        {
            get { return Get<UInt32>("SubroomID"); }
            set { Set("SubroomID", value); }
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
    /// RoomR object GPIOProps of protocol version 5.
    /// </summary>
    public class CGPIOProps : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GPIOProps; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GPIOProps; }
        }

        public CGPIOProps()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("HighCommand", 79105, "");
            Property<String>("LowCommand", 79106, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CCommand>("HighBinaryCommand");
            Child<CCommand>("LowBinaryCommand");
        }

        public CGPIOProps(CGPIOProps other) : this()
        {
            SetValues(other);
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

        public CCommand HighBinaryCommand
        {
            get { return GetChild<CCommand>("HighBinaryCommand"); }
            set { SetChild("HighBinaryCommand", value); }
        }

        public CCommand LowBinaryCommand
        {
            get { return GetChild<CCommand>("LowBinaryCommand"); }
            set { SetChild("LowBinaryCommand", value); }
        }
    }

    /// <summary>
    /// RoomR object GRDevice of protocol version 5.
    /// </summary>
    public class CGRDevice : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GRDevice; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GRDevice; }
        }

        public CGRDevice()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<UInt32>("ObjectID", 76293, 0);
            Property<UInt16>("DeviceType", 76302, 0);
            Property<UInt32>("DeviceID", 76301, 0);
            Property<String>("AmpDSPVersion", 76303, "");
            Property<Byte>("CountryCode", 76290, 0);
            Property<UInt16>("DanteChannelCount", 76313, 0);
            Property<UInt16>("DanteCustEvtDestinationPort", 76310, 0);
            Property<UInt16>("DanteCustEvtListenPort", 76309, 0);
            Property<String>("DanteCustEvtMulticastIPAddress", 76311, "");
            Property<String>("DeviceVersion", 76304, "");
            Property<UInt32>("ErrorLogMask", 76291, 0);
            Property<Byte>("ExpansionCardType", 76297, 0);
            Property<String>("FpgaVersion", 76305, "");
            Property<String>("HostDSPVersion", 76306, "");
            Property<String[]>("IPMask", 76300, Enumerable.Repeat(String.Empty, 8).ToArray());
            Property<Byte>("Index", 76294, 0);
            Property<String>("MacAddress", 76292, "");
            Property<Byte>("Redundant", 76295, 0);
            Property<Byte>("SafetyMute", 76296, 0);
            Property<String>("SatDSPVersion", 76307, "");
            Property<String>("SerialNumber", 76289, "");
            Property<String>("TelcoDSPVersion", 76308, "");
            Property<Byte>("TelnetEnable", 76298, 0);
            Property<Int32>("TelnetPort", 76299, 0);
            Property<String>("VirtualDID", 76312, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CEthernetValues>("EthernetValuesObject");
            Child<CRedundantDevInfo>("RedundantDevInfo");
            Child<CSerialPort>("SerialPort");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
        }

        public CGRDevice(CGRDevice other) : this()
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

        public UInt32 ObjectID
        {
            get { return Get<UInt32>("ObjectID"); }
            set { Set("ObjectID", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public String AmpDSPVersion
        {
            get { return Get<String>("AmpDSPVersion"); }
            set { Set("AmpDSPVersion", value); }
        }

        public Byte CountryCode
        {
            get { return Get<Byte>("CountryCode"); }
            set { Set("CountryCode", value); }
        }

        public UInt16 DanteChannelCount
        {
            get { return Get<UInt16>("DanteChannelCount"); }
            set { Set("DanteChannelCount", value); }
        }

        public UInt16 DanteCustEvtDestinationPort
        {
            get { return Get<UInt16>("DanteCustEvtDestinationPort"); }
            set { Set("DanteCustEvtDestinationPort", value); }
        }

        public UInt16 DanteCustEvtListenPort
        {
            get { return Get<UInt16>("DanteCustEvtListenPort"); }
            set { Set("DanteCustEvtListenPort", value); }
        }

        public String DanteCustEvtMulticastIPAddress
        {
            get { return Get<String>("DanteCustEvtMulticastIPAddress"); }
            set { Set("DanteCustEvtMulticastIPAddress", value); }
        }

        public String DeviceVersion
        {
            get { return Get<String>("DeviceVersion"); }
            set { Set("DeviceVersion", value); }
        }

        public UInt32 ErrorLogMask
        {
            get { return Get<UInt32>("ErrorLogMask"); }
            set { Set("ErrorLogMask", value); }
        }

        public Byte ExpansionCardType
        {
            get { return Get<Byte>("ExpansionCardType"); }
            set { Set("ExpansionCardType", value); }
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

        public String[] IPMask
        {
            get { return Get<String[]>("IPMask"); }
            set { Set("IPMask", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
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

        public String SatDSPVersion
        {
            get { return Get<String>("SatDSPVersion"); }
            set { Set("SatDSPVersion", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public String TelcoDSPVersion
        {
            get { return Get<String>("TelcoDSPVersion"); }
            set { Set("TelcoDSPVersion", value); }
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

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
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

        public CEthernetValues EthernetValuesObject
        {
            get { return GetChild<CEthernetValues>("EthernetValuesObject"); }
            set { SetChild("EthernetValuesObject", value); }
        }

        public CRedundantDevInfo RedundantDevInfo
        {
            get { return GetChild<CRedundantDevInfo>("RedundantDevInfo"); }
            set { SetChild("RedundantDevInfo", value); }
        }

        public CSerialPort SerialPort
        {
            get { return GetChild<CSerialPort>("SerialPort"); }
            set { SetChild("SerialPort", value); }
        }

        public CDanteCardInfo[] DanteCardInfo
        {
            get { return GetArray<CDanteCardInfo>("DanteCardInfo"); }
            set { SetArray("DanteCardInfo", value); }
        }
    }

    /// <summary>
    /// RoomR object Gate of protocol version 5.
    /// </summary>
    public class CGate : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Gate; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Gate; }
        }

        public CGate()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("AdaptiveAmbientEnable", 65542, 0);
            Property<Decimal>("AmbientLevel", 14, 0);
            Property<Byte>("ChairmanOverrideEnable", 65543, 0);
            Property<Byte>("DecayRate", 12, 0);
            Property<Decimal>("GateHold", 0, 0);
            Property<Byte>("GateMode", 0, 0);
            Property<Byte>("GateRatio", 70920, 0);
            Property<Decimal>("OffAttenuation", 11, 0);
            Property<Byte>("OverrideEnable", 0, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CGate(CGate other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AdaptiveAmbientEnable
        {
            get { return Get<Byte>("AdaptiveAmbientEnable"); }
            set { Set("AdaptiveAmbientEnable", value); }
        }

        public Decimal AmbientLevel
        {
            get { return Get<Decimal>("AmbientLevel"); }
            set { Set("AmbientLevel", value); }
        }

        public Byte ChairmanOverrideEnable
        {
            get { return Get<Byte>("ChairmanOverrideEnable"); }
            set { Set("ChairmanOverrideEnable", value); }
        }

        public Byte DecayRate
        {
            get { return Get<Byte>("DecayRate"); }
            set { Set("DecayRate", value); }
        }

        public Decimal GateHold
        {
            get { return Get<Decimal>("GateHold"); }
            set { Set("GateHold", value); }
        }

        public Byte GateMode
        {
            get { return Get<Byte>("GateMode"); }
            set { Set("GateMode", value); }
        }

        public Byte GateRatio
        {
            get { return Get<Byte>("GateRatio"); }
            set { Set("GateRatio", value); }
        }

        public Decimal OffAttenuation
        {
            get { return Get<Decimal>("OffAttenuation"); }
            set { Set("OffAttenuation", value); }
        }

        public Byte OverrideEnable
        {
            get { return Get<Byte>("OverrideEnable"); }
            set { Set("OverrideEnable", value); }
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
    /// RoomR object GatePresence of protocol version 5.
    /// </summary>
    public class CGatePresence : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GatePresence; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GatePresence; }
        }

        public CGatePresence()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("PresenceValue", 193, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CGatePresence(CGatePresence other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte PresenceValue
        {
            get { return Get<Byte>("PresenceValue"); }
            set { Set("PresenceValue", value); }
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
    /// RoomR object GatingGroup of protocol version 5.
    /// </summary>
    public class CGatingGroup : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GatingGroup; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GatingGroup; }
        }

        public CGatingGroup()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<UInt32>("DevResPoolID", 89089, 0);
            Property<UInt32>("SubroomID", 89090, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CGatingGroup(CGatingGroup other) : this()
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
    /// RoomR object GlobalSystem of protocol version 5.
    /// </summary>
    public class CGlobalSystem : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GlobalSystem; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GlobalSystem; }
        }

        public CGlobalSystem()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("BuildingString", 76549, "");
            Property<String>("CityString", 76547, "");
            Property<String>("CompanyString", 76548, "");
            Property<String>("CountryString", 76545, "");
            Property<String>("RegionString", 76550, "");
            Property<String>("StateString", 76546, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CSNMPSettings>("SNMP");
            ChildArray<CCommand>("CommandList");
        }

        public CGlobalSystem(CGlobalSystem other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String BuildingString
        {
            get { return Get<String>("BuildingString"); }
            set { Set("BuildingString", value); }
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

        public String CountryString
        {
            get { return Get<String>("CountryString"); }
            set { Set("CountryString", value); }
        }

        public String RegionString
        {
            get { return Get<String>("RegionString"); }
            set { Set("RegionString", value); }
        }

        public String StateString
        {
            get { return Get<String>("StateString"); }
            set { Set("StateString", value); }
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

        public CSNMPSettings SNMP
        {
            get { return GetChild<CSNMPSettings>("SNMP"); }
            set { SetChild("SNMP", value); }
        }

        public CCommand[] CommandList
        {
            get { return GetArray<CCommand>("CommandList"); }
            set { SetArray("CommandList", value); }
        }
    }

    /// <summary>
    /// RoomR object GraphicEqualizer of protocol version 5.
    /// </summary>
    public class CGraphicEqualizer : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.GraphicEqualizer; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.GraphicEqualizer; }
        }

        public CGraphicEqualizer()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("EqAction", 74753, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CEQBand>("EQBand");
        }

        public CGraphicEqualizer(CGraphicEqualizer other) : this()
        {
            SetValues(other);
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

        public CEQBand[] EQBand
        {
            get { return GetArray<CEQBand>("EQBand"); }
            set { SetArray("EQBand", value); }
        }
    }

    /// <summary>
    /// RoomR object IDList of protocol version 5.
    /// </summary>
    public class CIDList : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.IDList; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.IDList; }
        }

        public CIDList()
        {
            Property<UInt32>("ID", 154, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CIDList(CIDList other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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
    /// RoomR object IDPair of protocol version 5.
    /// </summary>
    public class CIDPair : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.IDPair; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.IDPair; }
        }

        public CIDPair()
        {
            Property<UInt32>("ID_One", 0, 0);
            Property<UInt32>("ID_Two", 0, 0);
        }

        public CIDPair(CIDPair other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID_One
        {
            get { return Get<UInt32>("ID_One"); }
            set { Set("ID_One", value); }
        }

        public UInt32 ID_Two
        {
            get { return Get<UInt32>("ID_Two"); }
            set { Set("ID_Two", value); }
        }
    }

    /// <summary>
    /// RoomR object Input of protocol version 5.
    /// </summary>
    public class CInput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Input; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Input; }
        }

        public CInput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CAutomaticGainControl>("AGC");
        }

        public CInput(CInput other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }
    }

    /// <summary>
    /// RoomR object Kernel of protocol version 5.
    /// </summary>
    public class CKernel : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Kernel; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Kernel; }
        }

        public CKernel()
        {
            Property<String>("Name", 0, "");
            Property<UInt32>("ID", 154, 0);
            Property<String>("StackName", 65765, "");
            Property<String>("SolutionName", 65766, "");
            Property<String>("Description", 65767, "");
            Property<String>("Author", 65768, "");
            Property<String>("MajorVersion", 65769, "");
            Property<String>("MinorVersion", 65770, "");
            Property<UInt32>("NextPhysRoomID", 65771, 0);
            Property<UInt32>("NextNewDeviceID", 65772, 0);
            Property<UInt32>("NextKernelRoomChannelID", 65773, 0);
            Property<UInt32>("NextBeamForm2DevicePropsID", 65774, 0);
            Property<UInt32>("NextGPIOPinID", 65775, 0);
            Property<UInt32>("NextDevicePoolResourceID", 65776, 0);
            Property<UInt32>("NextSystemPoolResourceID", 65994, 0);
            Property<UInt32>("NextUserDefinedProjectPropID", 66055, 0);
            Property<UInt32>("NextProjectNoteID", 66056, 0);
            Property<UInt32>("NextCardID", 66057, 0);
            Property<UInt32>("NextOutputRefCustomTrackerID", 66083, 0);
            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CGRDevice>("Devices");
            Child<CLocationID>("LocationID");
            ChildArray<CPhysicalRoom>("PhysicalRooms");
            Child<CPhysicalRoom>("SystemRoom");
            ChildArray<CDanteInput>("DanteBoxes");
            ChildArray<CConnectorsInUse>("ConnectorsInUseArray");
            ChildArray<CDevicePoolResource>("DevicePoolResources");
            ChildArray<CChannelConnector>("AllocatedConnectors");
            ChildArray<CPLinkDeviceAllocation>("PLinkDeviceAllocations");
            ChildArray<CGPIOPin>("GPIOPins");
            ChildArray<CKernelRoomChannel>("KernelRoomChannels");
            ChildArray<CSystemPoolResource>("SystemPoolResources");
            ChildArray<CBeamForm2DeviceProps>("BeamForm2DeviceProps");
            ChildArray<CUserDefinedProjectProperty>("UserDefinedProjectProperties");
            ChildArray<CProjectNote>("ProjectNotes");
            ChildArray<COutputRefCustomTracker>("OutputRefCustomTrackers");
            ChildArray<CCONNECTCobraNet>("CONNECTCobraNets");
            ChildArray<CCONNECTDante>("CONNECTDantes");
            ChildArray<CControllerAllocationObj>("ControllerAllocationObjArray");
            ChildArray<CDevCard>("DevCardArray");
            ChildArray<CDeviceCardPair>("DeviceCardPairArray");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CStackSettings>("StackSettingsObj");
            ChildArray<CTimpDeviceProps>("TimpDevicePropObjs");
        }

        public CKernel(CKernel other) : this()
        {
            SetValues(other);
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String StackName
        {
            get { return Get<String>("StackName"); }
            set { Set("StackName", value); }
        }

        public String SolutionName
        {
            get { return Get<String>("SolutionName"); }
            set { Set("SolutionName", value); }
        }

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public String Author
        {
            get { return Get<String>("Author"); }
            set { Set("Author", value); }
        }

        public String MajorVersion
        {
            get { return Get<String>("MajorVersion"); }
            set { Set("MajorVersion", value); }
        }

        public String MinorVersion
        {
            get { return Get<String>("MinorVersion"); }
            set { Set("MinorVersion", value); }
        }

        public UInt32 NextPhysRoomID
        {
            get { return Get<UInt32>("NextPhysRoomID"); }
            set { Set("NextPhysRoomID", value); }
        }

        public UInt32 NextNewDeviceID
        {
            get { return Get<UInt32>("NextNewDeviceID"); }
            set { Set("NextNewDeviceID", value); }
        }

        public UInt32 NextKernelRoomChannelID
        {
            get { return Get<UInt32>("NextKernelRoomChannelID"); }
            set { Set("NextKernelRoomChannelID", value); }
        }

        public UInt32 NextBeamForm2DevicePropsID
        {
            get { return Get<UInt32>("NextBeamForm2DevicePropsID"); }
            set { Set("NextBeamForm2DevicePropsID", value); }
        }

        public UInt32 NextGPIOPinID
        {
            get { return Get<UInt32>("NextGPIOPinID"); }
            set { Set("NextGPIOPinID", value); }
        }

        public UInt32 NextDevicePoolResourceID
        {
            get { return Get<UInt32>("NextDevicePoolResourceID"); }
            set { Set("NextDevicePoolResourceID", value); }
        }

        public UInt32 NextSystemPoolResourceID
        {
            get { return Get<UInt32>("NextSystemPoolResourceID"); }
            set { Set("NextSystemPoolResourceID", value); }
        }

        public UInt32 NextUserDefinedProjectPropID
        {
            get { return Get<UInt32>("NextUserDefinedProjectPropID"); }
            set { Set("NextUserDefinedProjectPropID", value); }
        }

        public UInt32 NextProjectNoteID
        {
            get { return Get<UInt32>("NextProjectNoteID"); }
            set { Set("NextProjectNoteID", value); }
        }

        public UInt32 NextCardID
        {
            get { return Get<UInt32>("NextCardID"); }
            set { Set("NextCardID", value); }
        }

        public UInt32 NextOutputRefCustomTrackerID
        {
            get { return Get<UInt32>("NextOutputRefCustomTrackerID"); }
            set { Set("NextOutputRefCustomTrackerID", value); }
        }

        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get { return GetArray<CBeamFormingMicrophone>("BeamFormingMicrophones"); }
            set { SetArray("BeamFormingMicrophones", value); }
        }

        public CGRDevice[] Devices
        {
            get { return GetArray<CGRDevice>("Devices"); }
            set { SetArray("Devices", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CPhysicalRoom[] PhysicalRooms
        {
            get { return GetArray<CPhysicalRoom>("PhysicalRooms"); }
            set { SetArray("PhysicalRooms", value); }
        }

        public CPhysicalRoom SystemRoom
        {
            get { return GetChild<CPhysicalRoom>("SystemRoom"); }
            set { SetChild("SystemRoom", value); }
        }

        public CDanteInput[] DanteBoxes
        {
            get { return GetArray<CDanteInput>("DanteBoxes"); }
            set { SetArray("DanteBoxes", value); }
        }

        public CConnectorsInUse[] ConnectorsInUseArray
        {
            get { return GetArray<CConnectorsInUse>("ConnectorsInUseArray"); }
            set { SetArray("ConnectorsInUseArray", value); }
        }

        public CDevicePoolResource[] DevicePoolResources
        {
            get { return GetArray<CDevicePoolResource>("DevicePoolResources"); }
            set { SetArray("DevicePoolResources", value); }
        }

        public CChannelConnector[] AllocatedConnectors
        {
            get { return GetArray<CChannelConnector>("AllocatedConnectors"); }
            set { SetArray("AllocatedConnectors", value); }
        }

        public CPLinkDeviceAllocation[] PLinkDeviceAllocations
        {
            get { return GetArray<CPLinkDeviceAllocation>("PLinkDeviceAllocations"); }
            set { SetArray("PLinkDeviceAllocations", value); }
        }

        public CGPIOPin[] GPIOPins
        {
            get { return GetArray<CGPIOPin>("GPIOPins"); }
            set { SetArray("GPIOPins", value); }
        }

        public CKernelRoomChannel[] KernelRoomChannels
        {
            get { return GetArray<CKernelRoomChannel>("KernelRoomChannels"); }
            set { SetArray("KernelRoomChannels", value); }
        }

        public CSystemPoolResource[] SystemPoolResources
        {
            get { return GetArray<CSystemPoolResource>("SystemPoolResources"); }
            set { SetArray("SystemPoolResources", value); }
        }

        public CBeamForm2DeviceProps[] BeamForm2DeviceProps
        {
            get { return GetArray<CBeamForm2DeviceProps>("BeamForm2DeviceProps"); }
            set { SetArray("BeamForm2DeviceProps", value); }
        }

        public CUserDefinedProjectProperty[] UserDefinedProjectProperties
        {
            get { return GetArray<CUserDefinedProjectProperty>("UserDefinedProjectProperties"); }
            set { SetArray("UserDefinedProjectProperties", value); }
        }

        public CProjectNote[] ProjectNotes
        {
            get { return GetArray<CProjectNote>("ProjectNotes"); }
            set { SetArray("ProjectNotes", value); }
        }

        public COutputRefCustomTracker[] OutputRefCustomTrackers
        {
            get { return GetArray<COutputRefCustomTracker>("OutputRefCustomTrackers"); }
            set { SetArray("OutputRefCustomTrackers", value); }
        }

        public CCONNECTCobraNet[] CONNECTCobraNets
        {
            get { return GetArray<CCONNECTCobraNet>("CONNECTCobraNets"); }
            set { SetArray("CONNECTCobraNets", value); }
        }

        public CCONNECTDante[] CONNECTDantes
        {
            get { return GetArray<CCONNECTDante>("CONNECTDantes"); }
            set { SetArray("CONNECTDantes", value); }
        }

        public CControllerAllocationObj[] ControllerAllocationObjArray
        {
            get { return GetArray<CControllerAllocationObj>("ControllerAllocationObjArray"); }
            set { SetArray("ControllerAllocationObjArray", value); }
        }

        public CDevCard[] DevCardArray
        {
            get { return GetArray<CDevCard>("DevCardArray"); }
            set { SetArray("DevCardArray", value); }
        }

        public CDeviceCardPair[] DeviceCardPairArray
        {
            get { return GetArray<CDeviceCardPair>("DeviceCardPairArray"); }
            set { SetArray("DeviceCardPairArray", value); }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return GetChild<CRoomLocationID>("RoomLocationID"); }
            set { SetChild("RoomLocationID", value); }
        }

        public CStackSettings StackSettingsObj
        {
            get { return GetChild<CStackSettings>("StackSettingsObj"); }
            set { SetChild("StackSettingsObj", value); }
        }

        public CTimpDeviceProps[] TimpDevicePropObjs
        {
            get { return GetArray<CTimpDeviceProps>("TimpDevicePropObjs"); }
            set { SetArray("TimpDevicePropObjs", value); }
        }
    }

    /// <summary>
    /// RoomR object KernelRoomChannel of protocol version 5.
    /// </summary>
    public class CKernelRoomChannel : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.KernelRoomChannel; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.KernelRoomChannel; }
        }

        public CKernelRoomChannel()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<UInt32>("KernelRoomChannelID", 88577, 0);
            Property<UInt32>("PhysRoomID", 88578, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CKernelRoomChannel(CKernelRoomChannel other) : this()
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
    /// RoomR object Limiter of protocol version 5.
    /// </summary>
    public class CLimiter : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Limiter; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Limiter; }
        }

        public CLimiter()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Enable", 75265, 0);
            Property<Byte>("EnableSoftClip", 75267, 0);
            Property<Decimal>("Threshold", 75266, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CLimiter(CLimiter other) : this()
        {
            SetValues(other);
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

        public Byte EnableSoftClip
        {
            get { return Get<Byte>("EnableSoftClip"); }
            set { Set("EnableSoftClip", value); }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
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
    /// RoomR object LogicalComponent of protocol version 5.
    /// </summary>
    public class CLogicalComponent : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.LogicalComponent; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.LogicalComponent; }
        }

        public CLogicalComponent()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("CardID", 65914, 0);
            Property<UInt16>("CardIndex", 65915, 0);
            Property<Int16>("DanteConnectorNumber", 65754, 0);
            Property<UInt16>("DanteIndex", 65877, 0);
            Property<UInt16>("DeviceConnectorIndex", 65856, 0);
            Property<UInt16>("DeviceType", 65853, 0);
            Property<UInt32>("IDofDevice", 0, 0);
            Property<Boolean>("IsEnabled", 184, false);
            Property<UInt16>("LogicalComponentType", 65755, 0);
            Property<UInt32>("PhysicalComponentID", 65753, 0);
            Property<String>("SecondaryName", 65900, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CLogicalComponent(CLogicalComponent other) : this()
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

        public UInt32 CardID
        {
            get { return Get<UInt32>("CardID"); }
            set { Set("CardID", value); }
        }

        public UInt16 CardIndex
        {
            get { return Get<UInt16>("CardIndex"); }
            set { Set("CardIndex", value); }
        }

        public Int16 DanteConnectorNumber
        {
            get { return Get<Int16>("DanteConnectorNumber"); }
            set { Set("DanteConnectorNumber", value); }
        }

        public UInt16 DanteIndex
        {
            get { return Get<UInt16>("DanteIndex"); }
            set { Set("DanteIndex", value); }
        }

        public UInt16 DeviceConnectorIndex
        {
            get { return Get<UInt16>("DeviceConnectorIndex"); }
            set { Set("DeviceConnectorIndex", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public Boolean IsEnabled
        {
            get { return Get<Boolean>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public UInt16 LogicalComponentType
        {
            get { return Get<UInt16>("LogicalComponentType"); }
            set { Set("LogicalComponentType", value); }
        }

        public UInt32 PhysicalComponentID
        {
            get { return Get<UInt32>("PhysicalComponentID"); }
            set { Set("PhysicalComponentID", value); }
        }

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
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
    /// RoomR object Macro of protocol version 5.
    /// </summary>
    public class CMacro : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Macro; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Macro; }
        }

        public CMacro()
        {
            Property<UInt32>("ID", 154, 0);
            ChildArray<CCommand>("BinaryCommands");
            ChildArray<CCommandString>("CommandStrings");
            Property<String>("Description", 89857, "");
            Child<CLocationID>("LocationID");
            Property<String>("Name", 65536, "");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CMacro(CMacro other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public CCommand[] BinaryCommands
        {
            get { return GetArray<CCommand>("BinaryCommands"); }
            set { SetArray("BinaryCommands", value); }
        }

        public CCommandString[] CommandStrings
        {
            get { return GetArray<CCommandString>("CommandStrings"); }
            set { SetArray("CommandStrings", value); }
        }

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return GetChild<CRoomLocationID>("RoomLocationID"); }
            set { SetChild("RoomLocationID", value); }
        }
    }

    /// <summary>
    /// RoomR object Meter of protocol version 5.
    /// </summary>
    public class CMeter : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Meter; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Meter; }
        }

        public CMeter()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("ChannelPresence", 83460, 0);
            Property<Decimal>("Level", 83459, 0);
            Property<Byte>("MeterGranularity", 83457, 0);
            Property<Byte>("MeterType", 83458, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CMeter(CMeter other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte ChannelPresence
        {
            get { return Get<Byte>("ChannelPresence"); }
            set { Set("ChannelPresence", value); }
        }

        public Decimal Level
        {
            get { return Get<Decimal>("Level"); }
            set { Set("Level", value); }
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
    /// RoomR object Microphone of protocol version 5.
    /// </summary>
    public class CMicrophone : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Microphone; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Microphone; }
        }

        public CMicrophone()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<Byte>("AgcAlcMode", 0, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Byte>("CoarseGain", 65701, 0);
            Property<Byte>("EchoCancelEnable", 65544, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("MixerSelection", 13, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("NonLinearProcessing", 17, 0);
            Property<Byte>("PhantomPowerEnable", 65699, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 65545, 0);
            Property<Byte>("PushToTalkEnable", 65546, 0);
            Property<Decimal>("PushToTalkThreshold", 65547, 0);
            Property<Byte>("ReferenceSelectionChannel", 15, 0);
            Property<Byte>("ReferenceSelectionObject", 16, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CFilter>("Filter", 4);
        }

        public CMicrophone(CMicrophone other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public Byte EchoCancelEnable
        {
            get { return Get<Byte>("EchoCancelEnable"); }
            set { Set("EchoCancelEnable", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte MixerSelection
        {
            get { return Get<Byte>("MixerSelection"); }
            set { Set("MixerSelection", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public Byte PhantomPowerEnable
        {
            get { return Get<Byte>("PhantomPowerEnable"); }
            set { Set("PhantomPowerEnable", value); }
        }

        public Byte PowerAmpAdaptiveModeEnable
        {
            get { return Get<Byte>("PowerAmpAdaptiveModeEnable"); }
            set { Set("PowerAmpAdaptiveModeEnable", value); }
        }

        public Byte PushToTalkEnable
        {
            get { return Get<Byte>("PushToTalkEnable"); }
            set { Set("PushToTalkEnable", value); }
        }

        public Decimal PushToTalkThreshold
        {
            get { return Get<Decimal>("PushToTalkThreshold"); }
            set { Set("PushToTalkThreshold", value); }
        }

        public Byte ReferenceSelectionChannel
        {
            get { return Get<Byte>("ReferenceSelectionChannel"); }
            set { Set("ReferenceSelectionChannel", value); }
        }

        public Byte ReferenceSelectionObject
        {
            get { return Get<Byte>("ReferenceSelectionObject"); }
            set { Set("ReferenceSelectionObject", value); }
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

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object NoiseCancellation of protocol version 5.
    /// </summary>
    public class CNoiseCancellation : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.NoiseCancellation; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.NoiseCancellation; }
        }

        public CNoiseCancellation()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Enable", 65685, 0);
            Property<Byte>("NoiseCancellationLevel", 18, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CNoiseCancellation(CNoiseCancellation other) : this()
        {
            SetValues(other);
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

        public Byte NoiseCancellationLevel
        {
            get { return Get<Byte>("NoiseCancellationLevel"); }
            set { Set("NoiseCancellationLevel", value); }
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
    /// RoomR object NoiseGate of protocol version 5.
    /// </summary>
    public class CNoiseGate : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.NoiseGate; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.NoiseGate; }
        }

        public CNoiseGate()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Enable", 65618, 0);
            Property<Byte>("NoiseGateFilter", 91, 0);
            Property<Byte>("NoiseGateMode", 89, 0);
            Property<Byte>("NoiseGateTimer", 90, 0);
            Property<Decimal>("Threshold", 65619, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CNoiseGate(CNoiseGate other) : this()
        {
            SetValues(other);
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

        public Byte NoiseGateFilter
        {
            get { return Get<Byte>("NoiseGateFilter"); }
            set { Set("NoiseGateFilter", value); }
        }

        public Byte NoiseGateMode
        {
            get { return Get<Byte>("NoiseGateMode"); }
            set { Set("NoiseGateMode", value); }
        }

        public Byte NoiseGateTimer
        {
            get { return Get<Byte>("NoiseGateTimer"); }
            set { Set("NoiseGateTimer", value); }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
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
    /// RoomR object Output of protocol version 5.
    /// </summary>
    public class COutput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Output; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Output; }
        }

        public COutput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("MicLineSwitch", 0, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("Polarity", 95, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
        }

        public COutput(COutput other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte MicLineSwitch
        {
            get { return Get<Byte>("MicLineSwitch"); }
            set { Set("MicLineSwitch", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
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

        public CCompressor Compressor
        {
            get { return GetChild<CCompressor>("Compressor"); }
            set { SetChild("Compressor", value); }
        }

        public CDelay Delay
        {
            get { return GetChild<CDelay>("Delay"); }
            set { SetChild("Delay", value); }
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return GetChild<CGraphicEqualizer>("GraphicEqualizer"); }
            set { SetChild("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return GetChild<CLimiter>("Limiter"); }
            set { SetChild("Limiter", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputGR of protocol version 5.
    /// </summary>
    public class COutputGR : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.OutputGR; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.OutputGR; }
        }

        public COutputGR()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("MicLineSwitch", 0, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("NumberOpenMicsEnable", 69377, 0);
            Property<Byte>("Polarity", 95, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
        }

        public COutputGR(COutputGR other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte MicLineSwitch
        {
            get { return Get<Byte>("MicLineSwitch"); }
            set { Set("MicLineSwitch", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte NumberOpenMicsEnable
        {
            get { return Get<Byte>("NumberOpenMicsEnable"); }
            set { Set("NumberOpenMicsEnable", value); }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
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

        public CCompressor Compressor
        {
            get { return GetChild<CCompressor>("Compressor"); }
            set { SetChild("Compressor", value); }
        }

        public CDelay Delay
        {
            get { return GetChild<CDelay>("Delay"); }
            set { SetChild("Delay", value); }
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return GetChild<CGraphicEqualizer>("GraphicEqualizer"); }
            set { SetChild("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return GetChild<CLimiter>("Limiter"); }
            set { SetChild("Limiter", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRef of protocol version 5.
    /// </summary>
    public class COutputRef : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.OutputRef; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.OutputRef; }
        }

        public COutputRef()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("CustomRefIndex", 0, 0);
            Property<UInt32>("IDofDevice", 0, 0);
            Property<UInt32>("OutputLogicalCompID", 0, 0);
            Property<UInt32>("OutputPhysCompID", 0, 0);
            Property<UInt32>("OutputRefCustomTrackerID", 0, 0);
            Property<Byte>("OutputRefType", 0, 0);
            Property<UInt16>("ProductID", 65943, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public COutputRef(COutputRef other) : this()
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

        public UInt32 CustomRefIndex
        {
            get { return Get<UInt32>("CustomRefIndex"); }
            set { Set("CustomRefIndex", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public UInt32 OutputLogicalCompID
        {
            get { return Get<UInt32>("OutputLogicalCompID"); }
            set { Set("OutputLogicalCompID", value); }
        }

        public UInt32 OutputPhysCompID
        {
            get { return Get<UInt32>("OutputPhysCompID"); }
            set { Set("OutputPhysCompID", value); }
        }

        public UInt32 OutputRefCustomTrackerID
        {
            get { return Get<UInt32>("OutputRefCustomTrackerID"); }
            set { Set("OutputRefCustomTrackerID", value); }
        }

        public Byte OutputRefType
        {
            get { return Get<Byte>("OutputRefType"); }
            set { Set("OutputRefType", value); }
        }

        public UInt16 ProductID
        {
            get { return Get<UInt16>("ProductID"); }
            set { Set("ProductID", value); }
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
    /// RoomR object OutputRefCpt of protocol version 5.
    /// </summary>
    public class COutputRefCpt : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.OutputRefCpt; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.OutputRefCpt; }
        }

        public COutputRefCpt()
        {
            Property<UInt32>("InputChannelID", 79364, 0);
            Property<UInt32>("InputRoutableType", 79362, 0);
            Property<Byte>("OutputRefCrosspointType", 0, 0);
            Property<Byte>("Route", 0, 0);
            Child<CLocationID>("OutputRefPropsLocID");
        }

        public COutputRefCpt(COutputRefCpt other) : this()
        {
            SetValues(other);
        }

        public UInt32 InputChannelID
        {
            get { return Get<UInt32>("InputChannelID"); }
            set { Set("InputChannelID", value); }
        }

        public UInt32 InputRoutableType
        {
            get { return Get<UInt32>("InputRoutableType"); }
            set { Set("InputRoutableType", value); }
        }

        public Byte OutputRefCrosspointType
        {
            get { return Get<Byte>("OutputRefCrosspointType"); }
            set { Set("OutputRefCrosspointType", value); }
        }

        public Byte Route
        {
            get { return Get<Byte>("Route"); }
            set { Set("Route", value); }
        }

        public CLocationID OutputRefPropsLocID
        {
            get { return GetChild<CLocationID>("OutputRefPropsLocID"); }
            set { SetChild("OutputRefPropsLocID", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCustomProps of protocol version 5.
    /// </summary>
    public class COutputRefCustomProps : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.OutputRefCustomProps; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.OutputRefCustomProps; }
        }

        public COutputRefCustomProps()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("OutputRefID", 0, 0);
            Child<CLocationID>("LocationID");
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("ExclusionOutputRefCpts");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
        }

        public COutputRefCustomProps(COutputRefCustomProps other) : this()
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

        public UInt32 OutputRefID
        {
            get { return Get<UInt32>("OutputRefID"); }
            set { Set("OutputRefID", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CLocationID OutputChannelLocationID
        {
            get { return GetChild<CLocationID>("OutputChannelLocationID"); }
            set { SetChild("OutputChannelLocationID", value); }
        }

        public COutputRefCpt[] ExclusionOutputRefCpts
        {
            get { return GetArray<COutputRefCpt>("ExclusionOutputRefCpts"); }
            set { SetArray("ExclusionOutputRefCpts", value); }
        }

        public COutputRefCpt[] MicRefOutputRefCpts
        {
            get { return GetArray<COutputRefCpt>("MicRefOutputRefCpts"); }
            set { SetArray("MicRefOutputRefCpts", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCustomTracker of protocol version 5.
    /// </summary>
    public class COutputRefCustomTracker : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.OutputRefCustomTracker; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.OutputRefCustomTracker; }
        }

        public COutputRefCustomTracker()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("CustomRefIndex", 0, 0);
            Property<UInt32>("IDofDevice", 0, 0);
            Property<UInt32>("PhysRoomID", 87810, 0);
            Property<UInt32>("PhysicalComponentID", 65753, 0);
        }

        public COutputRefCustomTracker(COutputRefCustomTracker other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 CustomRefIndex
        {
            get { return Get<UInt32>("CustomRefIndex"); }
            set { Set("CustomRefIndex", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public UInt32 PhysicalComponentID
        {
            get { return Get<UInt32>("PhysicalComponentID"); }
            set { Set("PhysicalComponentID", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRefProps of protocol version 5.
    /// </summary>
    public class COutputRefProps : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.OutputRefProps; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.OutputRefProps; }
        }

        public COutputRefProps()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("OutputRefID", 0, 0);
            Child<CLocationID>("LocationID");
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
        }

        public COutputRefProps(COutputRefProps other) : this()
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

        public UInt32 OutputRefID
        {
            get { return Get<UInt32>("OutputRefID"); }
            set { Set("OutputRefID", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CLocationID OutputChannelLocationID
        {
            get { return GetChild<CLocationID>("OutputChannelLocationID"); }
            set { SetChild("OutputChannelLocationID", value); }
        }

        public COutputRefCpt[] MicRefOutputRefCpts
        {
            get { return GetArray<COutputRefCpt>("MicRefOutputRefCpts"); }
            set { SetArray("MicRefOutputRefCpts", value); }
        }
    }

    /// <summary>
    /// RoomR object PLinkDeviceAllocation of protocol version 5.
    /// </summary>
    public class CPLinkDeviceAllocation : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.PLinkDeviceAllocation; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.PLinkDeviceAllocation; }
        }

        public CPLinkDeviceAllocation()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("DeviceID", 88065, 0);
            Property<Byte>("Index", 88066, 0);
            Property<UInt32>("PLinkDeviceID", 88068, 0);
            Property<UInt32>("PhysRoomID", 88067, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CPLinkDeviceAllocation(CPLinkDeviceAllocation other) : this()
        {
            SetValues(other);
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

        public UInt32 PLinkDeviceID
        {
            get { return Get<UInt32>("PLinkDeviceID"); }
            set { Set("PLinkDeviceID", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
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
    /// RoomR object PartitionState of protocol version 5.
    /// </summary>
    public class CPartitionState : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.PartitionState; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.PartitionState; }
        }

        public CPartitionState()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("CurrentState", 0, 0);
            Property<UInt32>("LastAudioConfigID", 0, 0);
            Property<String>("LastAudioConfigName", 0, "");
        }

        public CPartitionState(CPartitionState other) : this()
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

        public UInt32 CurrentState
        {
            get { return Get<UInt32>("CurrentState"); }
            set { Set("CurrentState", value); }
        }

        public UInt32 LastAudioConfigID
        {
            get { return Get<UInt32>("LastAudioConfigID"); }
            set { Set("LastAudioConfigID", value); }
        }

        public String LastAudioConfigName
        {
            get { return Get<String>("LastAudioConfigName"); }
            set { Set("LastAudioConfigName", value); }
        }
    }

    /// <summary>
    /// RoomR object PhoneBook of protocol version 5.
    /// </summary>
    public class CPhoneBook : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.PhoneBook; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.PhoneBook; }
        }

        public CPhoneBook()
        {
            Property<UInt32>("ID", 154, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CPhoneBookEntry>("PhoneBookEntry");
        }

        public CPhoneBook(CPhoneBook other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public CPhoneBookEntry[] PhoneBookEntry
        {
            get { return GetArray<CPhoneBookEntry>("PhoneBookEntry"); }
            set { SetArray("PhoneBookEntry", value); }
        }
    }

    /// <summary>
    /// RoomR object PhoneBookEntry of protocol version 5.
    /// </summary>
    public class CPhoneBookEntry : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.PhoneBookEntry; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.PhoneBookEntry; }
        }

        public CPhoneBookEntry()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<String>("PhoneNumber", 81921, "");
            Property<Boolean>("HasValidData", 81922, false);
            Property<Byte>("SpeedDial", 81923, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CPhoneBookEntry(CPhoneBookEntry other) : this()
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
    /// RoomR object PhysicalComponent of protocol version 5.
    /// </summary>
    public class CPhysicalComponent : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.PhysicalComponent; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.PhysicalComponent; }
        }

        public CPhysicalComponent()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("CardID", 65914, 0);
            Property<UInt16>("CardIndex", 65915, 0);
            Property<Boolean>("DanteCard", 0, false);
            Property<Int16>("DanteConnectorNumber", 65754, 0);
            Property<UInt16>("DanteIndex", 65877, 0);
            Property<UInt16>("DeviceConnectorIndex", 65856, 0);
            Property<UInt16>("DeviceType", 65717, 0);
            Property<UInt32>("IDofDevice", 0, 0);
            Property<Boolean>("IsEnabled", 184, false);
            Property<UInt32>("PLinkDeviceID", 88068, 0);
            Property<UInt16>("PhysicalComponentType", 87812, 0);
            Property<UInt32>("PropertyID", 158, 0);
            Property<String>("SecondaryName", 86785, "");
            Property<Decimal>("X", 90371, 0);
            Property<Decimal>("Y", 90372, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CPhysicalComponent(CPhysicalComponent other) : this()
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

        public UInt32 CardID
        {
            get { return Get<UInt32>("CardID"); }
            set { Set("CardID", value); }
        }

        public UInt16 CardIndex
        {
            get { return Get<UInt16>("CardIndex"); }
            set { Set("CardIndex", value); }
        }

        public Boolean DanteCard
        {
            get { return Get<Boolean>("DanteCard"); }
            set { Set("DanteCard", value); }
        }

        public Int16 DanteConnectorNumber
        {
            get { return Get<Int16>("DanteConnectorNumber"); }
            set { Set("DanteConnectorNumber", value); }
        }

        public UInt16 DanteIndex
        {
            get { return Get<UInt16>("DanteIndex"); }
            set { Set("DanteIndex", value); }
        }

        public UInt16 DeviceConnectorIndex
        {
            get { return Get<UInt16>("DeviceConnectorIndex"); }
            set { Set("DeviceConnectorIndex", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public Boolean IsEnabled
        {
            get { return Get<Boolean>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public UInt32 PLinkDeviceID
        {
            get { return Get<UInt32>("PLinkDeviceID"); }
            set { Set("PLinkDeviceID", value); }
        }

        public UInt16 PhysicalComponentType
        {
            get { return Get<UInt16>("PhysicalComponentType"); }
            set { Set("PhysicalComponentType", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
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
    /// RoomR object PhysicalRoom of protocol version 5.
    /// </summary>
    public class CPhysicalRoom : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.PhysicalRoom; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.PhysicalRoom; }
        }

        public CPhysicalRoom()
        {
            Property<String>("Name", 65536, "");
            Property<UInt16>("Width", 83713, 0);
            Property<UInt16>("Height", 83714, 0);
            Property<UInt32>("ID", 154, 0);
            Property<Boolean>("IsSystemRoom", 83715, false);
            Property<Byte>("OrderIndex", 83716, 0);
            Property<UInt32>("NextSubroomID", 83717, 0);
            Property<UInt32>("NextPhysicalComponentID", 83718, 0);
            Property<UInt32>("NextDividerID", 83719, 0);
            Property<UInt32>("NextRoutableID", 83720, 0);
            Property<UInt32>("NextGatingGroupID", 83721, 0);
            Property<UInt32>("NextScheduledEventID", 83722, 0);
            Property<UInt32>("NextOutputRefID", 66306, 0);
            ChildArray<CTimedEvent>("TimedEvents");
            ChildArray<CVirtualReference>("VirtualReferences");
            ChildArray<CCommand>("Commands");
            Child<CLocationID>("LocationID");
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
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CPhysicalRoom(CPhysicalRoom other) : this()
        {
            SetValues(other);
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

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public UInt32 NextOutputRefID
        {
            get { return Get<UInt32>("NextOutputRefID"); }
            set { Set("NextOutputRefID", value); }
        }

        public CTimedEvent[] TimedEvents
        {
            get { return GetArray<CTimedEvent>("TimedEvents"); }
            set { SetArray("TimedEvents", value); }
        }

        public CVirtualReference[] VirtualReferences
        {
            get { return GetArray<CVirtualReference>("VirtualReferences"); }
            set { SetArray("VirtualReferences", value); }
        }

        public CCommand[] Commands
        {
            get { return GetArray<CCommand>("Commands"); }
            set { SetArray("Commands", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CSubroom[] Subrooms
        {
            get { return GetArray<CSubroom>("Subrooms"); }
            set { SetArray("Subrooms", value); }
        }

        public CPhysicalComponent[] PhysicalComponents
        {
            get { return GetArray<CPhysicalComponent>("PhysicalComponents"); }
            set { SetArray("PhysicalComponents", value); }
        }

        public CDivider[] Dividers
        {
            get { return GetArray<CDivider>("Dividers"); }
            set { SetArray("Dividers", value); }
        }

        public CComponentGroup[] ComponentGroups
        {
            get { return GetArray<CComponentGroup>("ComponentGroups"); }
            set { SetArray("ComponentGroups", value); }
        }

        public CLogicalComponent[] LogicalComponents
        {
            get { return GetArray<CLogicalComponent>("LogicalComponents"); }
            set { SetArray("LogicalComponents", value); }
        }

        public CRoomChannel[] RoomChannels
        {
            get { return GetArray<CRoomChannel>("RoomChannels"); }
            set { SetArray("RoomChannels", value); }
        }

        public CDeviceResource[] DeviceResources
        {
            get { return GetArray<CDeviceResource>("DeviceResources"); }
            set { SetArray("DeviceResources", value); }
        }

        public CGPIOPin[] GPIOStatusPins
        {
            get { return GetArray<CGPIOPin>("GPIOStatusPins"); }
            set { SetArray("GPIOStatusPins", value); }
        }

        public CGPIOPin[] GPIOControlPins
        {
            get { return GetArray<CGPIOPin>("GPIOControlPins"); }
            set { SetArray("GPIOControlPins", value); }
        }

        public CGatingGroup[] GatingGroups
        {
            get { return GetArray<CGatingGroup>("GatingGroups"); }
            set { SetArray("GatingGroups", value); }
        }

        public COutputRef[] OutputRefs
        {
            get { return GetArray<COutputRef>("OutputRefs"); }
            set { SetArray("OutputRefs", value); }
        }

        public CEventAction[] EventAction
        {
            get { return GetArray<CEventAction>("EventAction"); }
            set { SetArray("EventAction", value); }
        }

        public CMacro[] Macros
        {
            get { return GetArray<CMacro>("Macros"); }
            set { SetArray("Macros", value); }
        }

        public CController[] Controllers
        {
            get { return GetArray<CController>("Controllers"); }
            set { SetArray("Controllers", value); }
        }

        public CIDPair[] MicDanteLinks
        {
            get { return GetArray<CIDPair>("MicDanteLinks"); }
            set { SetArray("MicDanteLinks", value); }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return GetChild<CRoomLocationID>("RoomLocationID"); }
            set { SetChild("RoomLocationID", value); }
        }
    }

    /// <summary>
    /// RoomR object PowerAmpCommon of protocol version 5.
    /// </summary>
    public class CPowerAmpCommon : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.PowerAmpCommon; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.PowerAmpCommon; }
        }

        public CPowerAmpCommon()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("AdaptiveVolumeReferenceChannel", 122, 0);
            Property<Byte>("AdaptiveVolumeReferenceObject", 123, 0);
            Property<Byte>("EnergySaverEnable", 65689, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CPowerAmpCommon(CPowerAmpCommon other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AdaptiveVolumeReferenceChannel
        {
            get { return Get<Byte>("AdaptiveVolumeReferenceChannel"); }
            set { Set("AdaptiveVolumeReferenceChannel", value); }
        }

        public Byte AdaptiveVolumeReferenceObject
        {
            get { return Get<Byte>("AdaptiveVolumeReferenceObject"); }
            set { Set("AdaptiveVolumeReferenceObject", value); }
        }

        public Byte EnergySaverEnable
        {
            get { return Get<Byte>("EnergySaverEnable"); }
            set { Set("EnergySaverEnable", value); }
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
    /// RoomR object Preset of protocol version 5.
    /// </summary>
    public class CPreset : CConfig
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Preset; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Preset; }
        }

        public CPreset()
        {
            ChildArray<CIDList>("DeviceResourceIDs");
            ChildArray<CIDList>("GPIOIDs");
            ChildArray<CIDList>("GatingGroupIDs");
            ChildArray<CIDList>("LogicalComponentIDs");
            ChildArray<CIDList>("TimerIDs");
        }

        public CPreset(CPreset other) : this()
        {
            SetValues(other);
        }

        public CIDList[] DeviceResourceIDs
        {
            get { return GetArray<CIDList>("DeviceResourceIDs"); }
            set { SetArray("DeviceResourceIDs", value); }
        }

        public CIDList[] GPIOIDs
        {
            get { return GetArray<CIDList>("GPIOIDs"); }
            set { SetArray("GPIOIDs", value); }
        }

        public CIDList[] GatingGroupIDs
        {
            get { return GetArray<CIDList>("GatingGroupIDs"); }
            set { SetArray("GatingGroupIDs", value); }
        }

        public CIDList[] LogicalComponentIDs
        {
            get { return GetArray<CIDList>("LogicalComponentIDs"); }
            set { SetArray("LogicalComponentIDs", value); }
        }

        public CIDList[] TimerIDs
        {
            get { return GetArray<CIDList>("TimerIDs"); }
            set { SetArray("TimerIDs", value); }
        }
    }

    /// <summary>
    /// RoomR object ProcBlock of protocol version 5.
    /// </summary>
    public class CProcBlock : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ProcBlock; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ProcBlock; }
        }

        public CProcBlock()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CCompressor>("CompressorObject");
            Child<CDelay>("DelayObject");
            Child<CFeedbackElimination>("FeedbackElimination");
            ChildArray<CFilter>("Filter", 4);
        }

        public CProcBlock(CProcBlock other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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

        public CCompressor CompressorObject
        {
            get { return GetChild<CCompressor>("CompressorObject"); }
            set { SetChild("CompressorObject", value); }
        }

        public CDelay DelayObject
        {
            get { return GetChild<CDelay>("DelayObject"); }
            set { SetChild("DelayObject", value); }
        }

        public CFeedbackElimination FeedbackElimination
        {
            get { return GetChild<CFeedbackElimination>("FeedbackElimination"); }
            set { SetChild("FeedbackElimination", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object ProjectNote of protocol version 5.
    /// </summary>
    public class CProjectNote : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.ProjectNote; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.ProjectNote; }
        }

        public CProjectNote()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Author", 66051, "");
            Property<String>("NoteText", 66052, "");
            Property<String>("NoteDateTime", 66054, "");
        }

        public CProjectNote(CProjectNote other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Author
        {
            get { return Get<String>("Author"); }
            set { Set("Author", value); }
        }

        public String NoteText
        {
            get { return Get<String>("NoteText"); }
            set { Set("NoteText", value); }
        }

        public String NoteDateTime
        {
            get { return Get<String>("NoteDateTime"); }
            set { Set("NoteDateTime", value); }
        }
    }

    /// <summary>
    /// RoomR object RedundantDevInfo of protocol version 5.
    /// </summary>
    public class CRedundantDevInfo : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.RedundantDevInfo; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.RedundantDevInfo; }
        }

        public CRedundantDevInfo()
        {
            Child<CEthernetValues>("EthernetValues");
        }

        public CRedundantDevInfo(CRedundantDevInfo other) : this()
        {
            SetValues(other);
        }

        public CEthernetValues EthernetValues
        {
            get { return GetChild<CEthernetValues>("EthernetValues"); }
            set { SetChild("EthernetValues", value); }
        }
    }

    /// <summary>
    /// RoomR object RoomChannel of protocol version 5.
    /// </summary>
    public class CRoomChannel : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.RoomChannel; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.RoomChannel; }
        }

        public CRoomChannel()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Boolean>("IsChannelOwner", 163, false);
            Property<UInt32>("KernelChannelID", 65756, 0);
            Property<UInt32>("PropertyID", 158, 0);
            Property<UInt16>("RoomChannelType", 65757, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CRoomChannel(CRoomChannel other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean IsChannelOwner
        {
            get { return Get<Boolean>("IsChannelOwner"); }
            set { Set("IsChannelOwner", value); }
        }

        public UInt32 KernelChannelID
        {
            get { return Get<UInt32>("KernelChannelID"); }
            set { Set("KernelChannelID", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public UInt16 RoomChannelType
        {
            get { return Get<UInt16>("RoomChannelType"); }
            set { Set("RoomChannelType", value); }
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
    /// RoomR object RoomState of protocol version 5.
    /// </summary>
    public class CRoomState : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.RoomState; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.RoomState; }
        }

        public CRoomState()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("CurrentState", 0, 0);
            Property<UInt32[]>("ResourceTypes", 0, new UInt32[0]);
            ChildArray<CPartitionState>("PartitionState");
        }

        public CRoomState(CRoomState other) : this()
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

        public UInt32 CurrentState
        {
            get { return Get<UInt32>("CurrentState"); }
            set { Set("CurrentState", value); }
        }

        public UInt32[] ResourceTypes
        {
            get { return Get<UInt32[]>("ResourceTypes"); }
            set { Set("ResourceTypes", value); }
        }

        public CPartitionState[] PartitionState
        {
            get { return GetArray<CPartitionState>("PartitionState"); }
            set { SetArray("PartitionState", value); }
        }
    }

    /// <summary>
    /// RoomR object RoomStateTable of protocol version 5.
    /// </summary>
    public class CRoomStateTable : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.RoomStateTable; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.RoomStateTable; }
        }

        public CRoomStateTable()
        {
            Property<UInt32>("Status", 144, 0);
            Property<UInt16>("Count", 65996, 0);
            ChildArray<CRoomState>("RoomState");
            Property<String>("Name", 0, "");
        }

        public CRoomStateTable(CRoomStateTable other) : this()
        {
            SetValues(other);
        }

        public UInt32 Status
        {
            get { return Get<UInt32>("Status"); }
            set { Set("Status", value); }
        }

        public UInt16 Count
        {
            get { return Get<UInt16>("Count"); }
            set { Set("Count", value); }
        }

        public CRoomState[] RoomState
        {
            get { return GetArray<CRoomState>("RoomState"); }
            set { SetArray("RoomState", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }
    }

    /// <summary>
    /// RoomR object SMTP of protocol version 5.
    /// </summary>
    public class CSMTP : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SMTP; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SMTP; }
        }

        public CSMTP()
        {
            Property<String>("EmailGroup", 92929, "");
            Property<String>("EmailRoute", 92930, "");
            Property<Boolean>("UseSMTP", 92931, false);
        }

        public CSMTP(CSMTP other) : this()
        {
            SetValues(other);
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
    }

    /// <summary>
    /// RoomR object SNMPSettings of protocol version 5.
    /// </summary>
    public class CSNMPSettings : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SNMPSettings; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SNMPSettings; }
        }

        public CSNMPSettings()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("AuthenticationEnable", 76808, 0);
            Property<String>("Context", 76804, "");
            Property<String>("ManagerIP", 76811, "");
            Property<Int32>("ManagerPort", 76810, 0);
            Property<Byte>("PrivacyEnable", 76809, 0);
            Property<String>("PrivateCommunity", 76805, "");
            Property<String>("PublicCommunity", 76806, "");
            Property<Byte[]>("SNMPPrivacyKey", 76803, new Byte[0]);
            Property<Byte[]>("SNMPUserAuthorizationKey", 76802, new Byte[0]);
            Property<Byte[]>("SNMPUserId", 76801, new Byte[0]);
            Property<String>("UserName", 76807, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CSNMPSettings(CSNMPSettings other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AuthenticationEnable
        {
            get { return Get<Byte>("AuthenticationEnable"); }
            set { Set("AuthenticationEnable", value); }
        }

        public String Context
        {
            get { return Get<String>("Context"); }
            set { Set("Context", value); }
        }

        public String ManagerIP
        {
            get { return Get<String>("ManagerIP"); }
            set { Set("ManagerIP", value); }
        }

        public Int32 ManagerPort
        {
            get { return Get<Int32>("ManagerPort"); }
            set { Set("ManagerPort", value); }
        }

        public Byte PrivacyEnable
        {
            get { return Get<Byte>("PrivacyEnable"); }
            set { Set("PrivacyEnable", value); }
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

        public Byte[] SNMPPrivacyKey
        {
            get { return Get<Byte[]>("SNMPPrivacyKey"); }
            set { Set("SNMPPrivacyKey", value); }
        }

        public Byte[] SNMPUserAuthorizationKey
        {
            get { return Get<Byte[]>("SNMPUserAuthorizationKey"); }
            set { Set("SNMPUserAuthorizationKey", value); }
        }

        public Byte[] SNMPUserId
        {
            get { return Get<Byte[]>("SNMPUserId"); }
            set { Set("SNMPUserId", value); }
        }

        public String UserName
        {
            get { return Get<String>("UserName"); }
            set { Set("UserName", value); }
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
    /// RoomR object SerialPort of protocol version 5.
    /// </summary>
    public class CSerialPort : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SerialPort; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SerialPort; }
        }

        public CSerialPort()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("BaudRate", 91905, 0);
            Property<Byte>("Echo", 91910, 0);
            Property<Byte>("FlowControl", 91906, 0);
            Property<Byte>("DataBits", 91907, 0);
            Property<Byte>("Parity", 91909, 0);
            Property<Byte>("StopBits", 91908, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CSerialPort(CSerialPort other) : this()
        {
            SetValues(other);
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

        public Byte Echo
        {
            get { return Get<Byte>("Echo"); }
            set { Set("Echo", value); }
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

        public Byte Parity
        {
            get { return Get<Byte>("Parity"); }
            set { Set("Parity", value); }
        }

        public Byte StopBits
        {
            get { return Get<Byte>("StopBits"); }
            set { Set("StopBits", value); }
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
    /// RoomR object SignalGenerator of protocol version 5.
    /// </summary>
    public class CSignalGenerator : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SignalGenerator; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SignalGenerator; }
        }

        public CSignalGenerator()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Decimal>("Amplitude", 81, 0);
            Property<Byte>("Enable", 65608, 0);
            Property<Decimal>("Frequency", 29, 0);
            Property<Byte>("SignalGeneratorType", 80, 0);
            Property<UInt16>("SweepEndFrequency", 65609, 0);
            Property<UInt16>("SweepIncrementFrequency", 65610, 0);
            Property<UInt16>("SweepRate", 82, 0);
            Property<Byte>("SweepRepeat", 83, 0);
            Property<UInt16>("SweepStartFrequency", 65611, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CSignalGenerator(CSignalGenerator other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Decimal Amplitude
        {
            get { return Get<Decimal>("Amplitude"); }
            set { Set("Amplitude", value); }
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

        public Byte SignalGeneratorType
        {
            get { return Get<Byte>("SignalGeneratorType"); }
            set { Set("SignalGeneratorType", value); }
        }

        public UInt16 SweepEndFrequency
        {
            get { return Get<UInt16>("SweepEndFrequency"); }
            set { Set("SweepEndFrequency", value); }
        }

        public UInt16 SweepIncrementFrequency
        {
            get { return Get<UInt16>("SweepIncrementFrequency"); }
            set { Set("SweepIncrementFrequency", value); }
        }

        public UInt16 SweepRate
        {
            get { return Get<UInt16>("SweepRate"); }
            set { Set("SweepRate", value); }
        }

        public Byte SweepRepeat
        {
            get { return Get<Byte>("SweepRepeat"); }
            set { Set("SweepRepeat", value); }
        }

        public UInt16 SweepStartFrequency
        {
            get { return Get<UInt16>("SweepStartFrequency"); }
            set { Set("SweepStartFrequency", value); }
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
    /// RoomR object SoundMask of protocol version 5.
    /// </summary>
    public class CSoundMask : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SoundMask; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SoundMask; }
        }

        public CSoundMask()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Enable", 74243, 0);
            Property<Decimal>("Level", 74244, 0);
            Property<Byte>("SoundMaskMode", 74241, 0);
            Property<UInt16>("SoundMaskTimer", 74242, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CSoundMask(CSoundMask other) : this()
        {
            SetValues(other);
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

        public Decimal Level
        {
            get { return Get<Decimal>("Level"); }
            set { Set("Level", value); }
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
    /// RoomR object SpeakerOutput of protocol version 5.
    /// </summary>
    public class CSpeakerOutput : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SpeakerOutput; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SpeakerOutput; }
        }

        public CSpeakerOutput()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("Polarity", 95, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
        }

        public CSpeakerOutput(CSpeakerOutput other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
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

        public CCompressor Compressor
        {
            get { return GetChild<CCompressor>("Compressor"); }
            set { SetChild("Compressor", value); }
        }

        public CDelay Delay
        {
            get { return GetChild<CDelay>("Delay"); }
            set { SetChild("Delay", value); }
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return GetChild<CGraphicEqualizer>("GraphicEqualizer"); }
            set { SetChild("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return GetChild<CLimiter>("Limiter"); }
            set { SetChild("Limiter", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object StackSettings of protocol version 5.
    /// </summary>
    public class CStackSettings : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.StackSettings; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.StackSettings; }
        }

        public CStackSettings()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("NTP_Server1", 65802, "");
            Property<String>("NTP_Server2", 65803, "");
            Property<String>("Password", 65799, "");
            Property<Byte>("SafetyMute", 76296, 0);
            Property<String>("StackName", 65840, "");
            Property<String>("TimeZone", 65804, "");
            Property<Boolean>("UseDaylightSavings", 65801, false);
            Property<Boolean>("UseNetworkTime", 65800, false);
            Property<String>("UserName", 65857, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CSMTP>("SMTP");
        }

        public CStackSettings(CStackSettings other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String NTP_Server1
        {
            get { return Get<String>("NTP_Server1"); }
            set { Set("NTP_Server1", value); }
        }

        public String NTP_Server2
        {
            get { return Get<String>("NTP_Server2"); }
            set { Set("NTP_Server2", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public Byte SafetyMute
        {
            get { return Get<Byte>("SafetyMute"); }
            set { Set("SafetyMute", value); }
        }

        public String StackName
        {
            get { return Get<String>("StackName"); }
            set { Set("StackName", value); }
        }

        public String TimeZone
        {
            get { return Get<String>("TimeZone"); }
            set { Set("TimeZone", value); }
        }

        public Boolean UseDaylightSavings
        {
            get { return Get<Boolean>("UseDaylightSavings"); }
            set { Set("UseDaylightSavings", value); }
        }

        public Boolean UseNetworkTime
        {
            get { return Get<Boolean>("UseNetworkTime"); }
            set { Set("UseNetworkTime", value); }
        }

        public String UserName
        {
            get { return Get<String>("UserName"); }
            set { Set("UserName", value); }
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

        public CSMTP SMTP
        {
            get { return GetChild<CSMTP>("SMTP"); }
            set { SetChild("SMTP", value); }
        }
    }

    /// <summary>
    /// RoomR object StandardMicrophone of protocol version 5.
    /// </summary>
    public class CStandardMicrophone : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.StandardMicrophone; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.StandardMicrophone; }
        }

        public CStandardMicrophone()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<Byte>("AgcAlcMode", 0, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Byte>("CoarseGain", 65701, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("MixerSelection", 13, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("PhantomPowerEnable", 65699, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 65545, 0);
            Property<Byte>("ReferenceSelectionChannel", 15, 0);
            Property<Byte>("ReferenceSelectionObject", 16, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            ChildArray<CFilter>("Filter", 4);
        }

        public CStandardMicrophone(CStandardMicrophone other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte MixerSelection
        {
            get { return Get<Byte>("MixerSelection"); }
            set { Set("MixerSelection", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte PhantomPowerEnable
        {
            get { return Get<Byte>("PhantomPowerEnable"); }
            set { Set("PhantomPowerEnable", value); }
        }

        public Byte PowerAmpAdaptiveModeEnable
        {
            get { return Get<Byte>("PowerAmpAdaptiveModeEnable"); }
            set { Set("PowerAmpAdaptiveModeEnable", value); }
        }

        public Byte ReferenceSelectionChannel
        {
            get { return Get<Byte>("ReferenceSelectionChannel"); }
            set { Set("ReferenceSelectionChannel", value); }
        }

        public Byte ReferenceSelectionObject
        {
            get { return Get<Byte>("ReferenceSelectionObject"); }
            set { Set("ReferenceSelectionObject", value); }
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

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object Subroom of protocol version 5.
    /// </summary>
    public class CSubroom : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Subroom; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Subroom; }
        }

        public CSubroom()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<Decimal>("Left", 65739, 0);
            Property<Decimal>("Top", 65736, 0);
            Property<Decimal>("Right", 65737, 0);
            Property<Decimal>("Bottom", 65738, 0);
            Property<Boolean>("IsBaseSubroom", 65742, false);
            Property<UInt32>("NextAudioConfigID", 65740, 0);
            Property<UInt32>("NextPresetID", 65741, 0);
            Property<UInt32>("DefaultAudioConfigID", 70152, 0);
            Property<Boolean>("IsAtomicSubroom", 0, false);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CAudioConfiguration>("AudioConfigurations");
            ChildArray<CFVData>("FlowViewDataObjs");
            ChildArray<CPreset>("Presets");
        }

        public CSubroom(CSubroom other) : this()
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

        public Decimal Left
        {
            get { return Get<Decimal>("Left"); }
            set { Set("Left", value); }
        }

        public Decimal Top
        {
            get { return Get<Decimal>("Top"); }
            set { Set("Top", value); }
        }

        public Decimal Right
        {
            get { return Get<Decimal>("Right"); }
            set { Set("Right", value); }
        }

        public Decimal Bottom
        {
            get { return Get<Decimal>("Bottom"); }
            set { Set("Bottom", value); }
        }

        public Boolean IsBaseSubroom
        {
            get { return Get<Boolean>("IsBaseSubroom"); }
            set { Set("IsBaseSubroom", value); }
        }

        public UInt32 NextAudioConfigID
        {
            get { return Get<UInt32>("NextAudioConfigID"); }
            set { Set("NextAudioConfigID", value); }
        }

        public UInt32 NextPresetID
        {
            get { return Get<UInt32>("NextPresetID"); }
            set { Set("NextPresetID", value); }
        }

        public UInt32 DefaultAudioConfigID
        {
            get { return Get<UInt32>("DefaultAudioConfigID"); }
            set { Set("DefaultAudioConfigID", value); }
        }

        public Boolean IsAtomicSubroom
        {
            get { return Get<Boolean>("IsAtomicSubroom"); }
            set { Set("IsAtomicSubroom", value); }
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

        public CAudioConfiguration[] AudioConfigurations
        {
            get { return GetArray<CAudioConfiguration>("AudioConfigurations"); }
            set { SetArray("AudioConfigurations", value); }
        }

        public CFVData[] FlowViewDataObjs
        {
            get { return GetArray<CFVData>("FlowViewDataObjs"); }
            set { SetArray("FlowViewDataObjs", value); }
        }

        public CPreset[] Presets
        {
            get { return GetArray<CPreset>("Presets"); }
            set { SetArray("Presets", value); }
        }
    }

    /// <summary>
    /// RoomR object SundanceKernel of protocol version 5.
    /// </summary>
    public class CSundanceKernel : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SundanceKernel; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SundanceKernel; }
        }

        public CSundanceKernel()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CGRDevice>("Device");
            Child<CTimedEvents>("TimedEvents");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CGPIOPin>("GPIOPin");
            ChildArray<CMacro>("Macro");
            ChildArray<COutputGR>("OutputGR");
        }

        public CSundanceKernel(CSundanceKernel other) : this()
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

        public CGRDevice Device
        {
            get { return GetChild<CGRDevice>("Device"); }
            set { SetChild("Device", value); }
        }

        public CTimedEvents TimedEvents
        {
            get { return GetChild<CTimedEvents>("TimedEvents"); }
            set { SetChild("TimedEvents", value); }
        }

        public CBasicMicrophone[] BasicMicrophone
        {
            get { return GetArray<CBasicMicrophone>("BasicMicrophone"); }
            set { SetArray("BasicMicrophone", value); }
        }

        public CGPIOPin[] GPIOPin
        {
            get { return GetArray<CGPIOPin>("GPIOPin"); }
            set { SetArray("GPIOPin", value); }
        }

        public CMacro[] Macro
        {
            get { return GetArray<CMacro>("Macro"); }
            set { SetArray("Macro", value); }
        }

        public COutputGR[] OutputGR
        {
            get { return GetArray<COutputGR>("OutputGR"); }
            set { SetArray("OutputGR", value); }
        }
    }

    /// <summary>
    /// RoomR object SystemPoolResource of protocol version 5.
    /// </summary>
    public class CSystemPoolResource : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.SystemPoolResource; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.SystemPoolResource; }
        }

        public CSystemPoolResource()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Index", 87809, 0);
            Property<UInt32>("PhysRoomID", 87810, 0);
            Property<Byte>("SystemPoolResourceType", 0, 0);
        }

        public CSystemPoolResource(CSystemPoolResource other) : this()
        {
            SetValues(other);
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

        public Byte SystemPoolResourceType
        {
            get { return Get<Byte>("SystemPoolResourceType"); }
            set { Set("SystemPoolResourceType", value); }
        }
    }

    /// <summary>
    /// RoomR object TelcoConfig of protocol version 5.
    /// </summary>
    public class CTelcoConfig : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.TelcoConfig; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.TelcoConfig; }
        }

        public CTelcoConfig()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("AudibleHookIndicationEnable", 0, 0);
            Property<Decimal>("AudibleHookIndicationLevel", 0, 0);
            Property<Byte>("AutoAnswerEnable", 69642, 0);
            Property<Byte>("AutoAnswerRing", 0, 0);
            Property<Byte>("AutoDisconnect", 69636, 0);
            Property<Byte>("CountryCode", 76290, 0);
            Property<Decimal>("DTMFLevel", 69651, 0);
            Property<Decimal>("DialToneLevel", 69650, 0);
            Property<UInt16>("HookFlashDuration", 69637, 0);
            Property<String>("LocalNumber", 69655, "");
            Property<Byte>("RingCadence", 69638, 0);
            Property<Byte>("RingOffTime", 69640, 0);
            Property<Byte>("RingOnTime", 69639, 0);
            Property<Byte>("RingerEnable", 69647, 0);
            Property<Decimal>("RingerLevel", 69653, 0);
            Property<Byte>("RingerSelection", 69635, 0);
            Property<Byte>("TelcoAdaptMode", 69633, 0);
        }

        public CTelcoConfig(CTelcoConfig other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AudibleHookIndicationEnable
        {
            get { return Get<Byte>("AudibleHookIndicationEnable"); }
            set { Set("AudibleHookIndicationEnable", value); }
        }

        public Decimal AudibleHookIndicationLevel
        {
            get { return Get<Decimal>("AudibleHookIndicationLevel"); }
            set { Set("AudibleHookIndicationLevel", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public Byte AutoAnswerRing
        {
            get { return Get<Byte>("AutoAnswerRing"); }
            set { Set("AutoAnswerRing", value); }
        }

        public Byte AutoDisconnect
        {
            get { return Get<Byte>("AutoDisconnect"); }
            set { Set("AutoDisconnect", value); }
        }

        public Byte CountryCode
        {
            get { return Get<Byte>("CountryCode"); }
            set { Set("CountryCode", value); }
        }

        public Decimal DTMFLevel
        {
            get { return Get<Decimal>("DTMFLevel"); }
            set { Set("DTMFLevel", value); }
        }

        public Decimal DialToneLevel
        {
            get { return Get<Decimal>("DialToneLevel"); }
            set { Set("DialToneLevel", value); }
        }

        public UInt16 HookFlashDuration
        {
            get { return Get<UInt16>("HookFlashDuration"); }
            set { Set("HookFlashDuration", value); }
        }

        public String LocalNumber
        {
            get { return Get<String>("LocalNumber"); }
            set { Set("LocalNumber", value); }
        }

        public Byte RingCadence
        {
            get { return Get<Byte>("RingCadence"); }
            set { Set("RingCadence", value); }
        }

        public Byte RingOffTime
        {
            get { return Get<Byte>("RingOffTime"); }
            set { Set("RingOffTime", value); }
        }

        public Byte RingOnTime
        {
            get { return Get<Byte>("RingOnTime"); }
            set { Set("RingOnTime", value); }
        }

        public Byte RingerEnable
        {
            get { return Get<Byte>("RingerEnable"); }
            set { Set("RingerEnable", value); }
        }

        public Decimal RingerLevel
        {
            get { return Get<Decimal>("RingerLevel"); }
            set { Set("RingerLevel", value); }
        }

        public Byte RingerSelection
        {
            get { return Get<Byte>("RingerSelection"); }
            set { Set("RingerSelection", value); }
        }

        public Byte TelcoAdaptMode
        {
            get { return Get<Byte>("TelcoAdaptMode"); }
            set { Set("TelcoAdaptMode", value); }
        }
    }

    /// <summary>
    /// RoomR object TelcoReceive of protocol version 5.
    /// </summary>
    public class CTelcoReceive : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.TelcoReceive; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.TelcoReceive; }
        }

        public CTelcoReceive()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<Byte>("AudibleConnectEnable", 69641, 0);
            Property<Decimal>("AudibleConnectLevel", 69649, 0);
            Property<Byte>("AutoAnswerEnable", 69642, 0);
            Property<Byte>("AutoAnswerRings", 69634, 0);
            Property<Byte>("AutoDisconnect", 69636, 0);
            Property<Byte>("AutomaticLevelControlEnable", 0, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Byte>("ClearEffectEnable", 69643, 0);
            Property<Decimal>("DTMFLevel", 69651, 0);
            Property<Decimal>("DialToneLevel", 69650, 0);
            Property<Byte>("EchoCancellationEnable", 69644, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<UInt16>("HookFlashDuration", 69637, 0);
            Property<String>("LastNumberDialed", 69654, "");
            Property<String>("LocalNumber", 69655, "");
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("ReceiveBoostEnable", 69645, 0);
            Property<Decimal>("ReceiveBoostLevel", 69652, 0);
            Property<Byte>("ReceiveReductionEnable", 69646, 0);
            Property<Byte>("RingCadence", 69638, 0);
            Property<Byte>("RingOffTime", 69640, 0);
            Property<Byte>("RingOnTime", 69639, 0);
            Property<Byte>("RingerEnable", 69647, 0);
            Property<Decimal>("RingerLevel", 69653, 0);
            Property<Byte>("RingerSelection", 69635, 0);
            Property<Byte>("TelcoAdaptMode", 69633, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CAutomaticGainControl>("AutomaticGainControl");
            Child<CNoiseCancellation>("NoiseCancellation");
        }

        public CTelcoReceive(CTelcoReceive other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public Byte AudibleConnectEnable
        {
            get { return Get<Byte>("AudibleConnectEnable"); }
            set { Set("AudibleConnectEnable", value); }
        }

        public Decimal AudibleConnectLevel
        {
            get { return Get<Decimal>("AudibleConnectLevel"); }
            set { Set("AudibleConnectLevel", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public Byte AutoAnswerRings
        {
            get { return Get<Byte>("AutoAnswerRings"); }
            set { Set("AutoAnswerRings", value); }
        }

        public Byte AutoDisconnect
        {
            get { return Get<Byte>("AutoDisconnect"); }
            set { Set("AutoDisconnect", value); }
        }

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Byte ClearEffectEnable
        {
            get { return Get<Byte>("ClearEffectEnable"); }
            set { Set("ClearEffectEnable", value); }
        }

        public Decimal DTMFLevel
        {
            get { return Get<Decimal>("DTMFLevel"); }
            set { Set("DTMFLevel", value); }
        }

        public Decimal DialToneLevel
        {
            get { return Get<Decimal>("DialToneLevel"); }
            set { Set("DialToneLevel", value); }
        }

        public Byte EchoCancellationEnable
        {
            get { return Get<Byte>("EchoCancellationEnable"); }
            set { Set("EchoCancellationEnable", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public UInt16 HookFlashDuration
        {
            get { return Get<UInt16>("HookFlashDuration"); }
            set { Set("HookFlashDuration", value); }
        }

        public String LastNumberDialed
        {
            get { return Get<String>("LastNumberDialed"); }
            set { Set("LastNumberDialed", value); }
        }

        public String LocalNumber
        {
            get { return Get<String>("LocalNumber"); }
            set { Set("LocalNumber", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte ReceiveBoostEnable
        {
            get { return Get<Byte>("ReceiveBoostEnable"); }
            set { Set("ReceiveBoostEnable", value); }
        }

        public Decimal ReceiveBoostLevel
        {
            get { return Get<Decimal>("ReceiveBoostLevel"); }
            set { Set("ReceiveBoostLevel", value); }
        }

        public Byte ReceiveReductionEnable
        {
            get { return Get<Byte>("ReceiveReductionEnable"); }
            set { Set("ReceiveReductionEnable", value); }
        }

        public Byte RingCadence
        {
            get { return Get<Byte>("RingCadence"); }
            set { Set("RingCadence", value); }
        }

        public Byte RingOffTime
        {
            get { return Get<Byte>("RingOffTime"); }
            set { Set("RingOffTime", value); }
        }

        public Byte RingOnTime
        {
            get { return Get<Byte>("RingOnTime"); }
            set { Set("RingOnTime", value); }
        }

        public Byte RingerEnable
        {
            get { return Get<Byte>("RingerEnable"); }
            set { Set("RingerEnable", value); }
        }

        public Decimal RingerLevel
        {
            get { return Get<Decimal>("RingerLevel"); }
            set { Set("RingerLevel", value); }
        }

        public Byte RingerSelection
        {
            get { return Get<Byte>("RingerSelection"); }
            set { Set("RingerSelection", value); }
        }

        public Byte TelcoAdaptMode
        {
            get { return Get<Byte>("TelcoAdaptMode"); }
            set { Set("TelcoAdaptMode", value); }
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

        public CAutomaticGainControl AutomaticGainControl
        {
            get { return GetChild<CAutomaticGainControl>("AutomaticGainControl"); }
            set { SetChild("AutomaticGainControl", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }
    }

    /// <summary>
    /// RoomR object TelcoTransmit of protocol version 5.
    /// </summary>
    public class CTelcoTransmit : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.TelcoTransmit; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.TelcoTransmit; }
        }

        public CTelcoTransmit()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CTelcoTransmit(CTelcoTransmit other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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
    /// RoomR object TimedEvent of protocol version 5.
    /// </summary>
    public class CTimedEvent : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.TimedEvent; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.TimedEvent; }
        }

        public CTimedEvent()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<String>("Description", 76040, "");
            Property<String>("EndDate", 76039, "");
            Property<UInt16>("EndTime", 76034, 0);
            Property<UInt16>("EventType", 76041, 0);
            Property<Boolean>("HasExpirationTime", 76044, false);
            Property<Boolean>("HasValidData", 76033, false);
            Property<UInt16>("MonthlyRecurrenceType", 76043, 0);
            Property<Byte>("NumberOccurrences", 76036, 0);
            Property<Byte>("RepeatCount", 76037, 0);
            Property<String>("StartDate", 76038, "");
            Property<UInt16>("StartTime", 76035, 0);
            Property<Byte>("WeekdayRecurrence", 76042, 0);
            Property<Byte>("WeeklyRecurrence", 76045, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CTimedEvent(CTimedEvent other) : this()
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

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public String EndDate
        {
            get { return Get<String>("EndDate"); }
            set { Set("EndDate", value); }
        }

        public UInt16 EndTime
        {
            get { return Get<UInt16>("EndTime"); }
            set { Set("EndTime", value); }
        }

        public UInt16 EventType
        {
            get { return Get<UInt16>("EventType"); }
            set { Set("EventType", value); }
        }

        public Boolean HasExpirationTime
        {
            get { return Get<Boolean>("HasExpirationTime"); }
            set { Set("HasExpirationTime", value); }
        }

        public Boolean HasValidData
        {
            get { return Get<Boolean>("HasValidData"); }
            set { Set("HasValidData", value); }
        }

        public UInt16 MonthlyRecurrenceType
        {
            get { return Get<UInt16>("MonthlyRecurrenceType"); }
            set { Set("MonthlyRecurrenceType", value); }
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

        public UInt16 StartTime
        {
            get { return Get<UInt16>("StartTime"); }
            set { Set("StartTime", value); }
        }

        public Byte WeekdayRecurrence
        {
            get { return Get<Byte>("WeekdayRecurrence"); }
            set { Set("WeekdayRecurrence", value); }
        }

        public Byte WeeklyRecurrence
        {
            get { return Get<Byte>("WeeklyRecurrence"); }
            set { Set("WeeklyRecurrence", value); }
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
    /// RoomR object TimedEvents of protocol version 5.
    /// </summary>
    public class CTimedEvents : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.TimedEvents; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.TimedEvents; }
        }

        public CTimedEvents()
        {
            Property<UInt32>("ID", 154, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            ChildArray<CTimedEvent>("TimedEvent");
        }

        public CTimedEvents(CTimedEvents other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public CTimedEvent[] TimedEvent
        {
            get { return GetArray<CTimedEvent>("TimedEvent"); }
            set { SetArray("TimedEvent", value); }
        }
    }

    /// <summary>
    /// RoomR object TimpDeviceProps of protocol version 5.
    /// </summary>
    public class CTimpDeviceProps : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.TimpDeviceProps; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.TimpDeviceProps; }
        }

        public CTimpDeviceProps()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<String>("SerialNumber", 108, "");
            Property<Byte>("CountryCode", 111, 0);
            Property<UInt32>("ErrorLogMask", 112, 0);
            Property<String>("MacAddress", 118, "");
            Property<UInt32>("ObjectID", 143, 0);
            Property<Byte>("Index", 153, 0);
            Property<Byte>("ExpansionCardType", 185, 0);
            Property<Int32>("TelnetPort", 249, 0);
            Property<Byte>("TelcoEnable", 65918, 0);
            Property<UInt16>("TelcoPort", 65919, 0);
            Property<String[]>("IPMask", 65920, Enumerable.Repeat(String.Empty, 8).ToArray());
            Property<UInt16>("DeviceType", 65922, 0);
            Property<String>("AmpDSPVersion", 65923, "");
            Property<String>("FpgaVersion", 65924, "");
            Property<String>("HostDSPVersion", 65925, "");
            Property<String>("SatDSPVersion", 65926, "");
            Property<String>("TelcoDSPVersion", 65927, "");
            Property<String>("VirtualDID", 65931, "");
            Property<UInt16>("DanteChannelCount", 65932, 0);
            Property<UInt16>("ProductID", 65943, 0);
            Property<UInt16>("DanteCustEvtListenPort", 66020, 0);
            Property<UInt16>("DanteCustEvtDestinationPort", 66021, 0);
            Property<String>("DanteCustEvtMulticastIPAddress", 66022, "");
            Property<Int32>("DID", 66128, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CDanteCardInfo>("DanteCardInfo");
            Child<CEthernetValues>("EthernetValuesObject");
            Child<CSerialPort>("SerialPort");
            Child<CTelcoConfig>("TelcoConfig");
            Child<CVoipBase>("VoipBase");
            ChildArray<CGPIOPin>("GPIOPin");
        }

        public CTimpDeviceProps(CTimpDeviceProps other) : this()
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

        public Byte ExpansionCardType
        {
            get { return Get<Byte>("ExpansionCardType"); }
            set { Set("ExpansionCardType", value); }
        }

        public Int32 TelnetPort
        {
            get { return Get<Int32>("TelnetPort"); }
            set { Set("TelnetPort", value); }
        }

        public Byte TelcoEnable
        {
            get { return Get<Byte>("TelcoEnable"); }
            set { Set("TelcoEnable", value); }
        }

        public UInt16 TelcoPort
        {
            get { return Get<UInt16>("TelcoPort"); }
            set { Set("TelcoPort", value); }
        }

        public String[] IPMask
        {
            get { return Get<String[]>("IPMask"); }
            set { Set("IPMask", value); }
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

        public UInt16 ProductID
        {
            get { return Get<UInt16>("ProductID"); }
            set { Set("ProductID", value); }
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

        public Int32 DID
        {
            get { return Get<Int32>("DID"); }
            set { Set("DID", value); }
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

        public CDanteCardInfo DanteCardInfo
        {
            get { return GetChild<CDanteCardInfo>("DanteCardInfo"); }
            set { SetChild("DanteCardInfo", value); }
        }

        public CEthernetValues EthernetValuesObject
        {
            get { return GetChild<CEthernetValues>("EthernetValuesObject"); }
            set { SetChild("EthernetValuesObject", value); }
        }

        public CSerialPort SerialPort
        {
            get { return GetChild<CSerialPort>("SerialPort"); }
            set { SetChild("SerialPort", value); }
        }

        public CTelcoConfig TelcoConfig
        {
            get { return GetChild<CTelcoConfig>("TelcoConfig"); }
            set { SetChild("TelcoConfig", value); }
        }

        public CVoipBase VoipBase
        {
            get { return GetChild<CVoipBase>("VoipBase"); }
            set { SetChild("VoipBase", value); }
        }

        public CGPIOPin[] GPIOPin
        {
            get { return GetArray<CGPIOPin>("GPIOPin"); }
            set { SetArray("GPIOPin", value); }
        }
    }

    /// <summary>
    /// RoomR object UsbReceive of protocol version 5.
    /// </summary>
    public class CUsbReceive : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.UsbReceive; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.UsbReceive; }
        }

        public CUsbReceive()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65582, "");
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CUsbReceive(CUsbReceive other) : this()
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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
    /// RoomR object UsbTransmit of protocol version 5.
    /// </summary>
    public class CUsbTransmit : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.UsbTransmit; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.UsbTransmit; }
        }

        public CUsbTransmit()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CUsbTransmit(CUsbTransmit other) : this()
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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
    /// RoomR object UserDefinedProjectProperty of protocol version 5.
    /// </summary>
    public class CUserDefinedProjectProperty : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.UserDefinedProjectProperty; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.UserDefinedProjectProperty; }
        }

        public CUserDefinedProjectProperty()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Index", 87809, 0);
            Property<String>("PropertyName", 0, "");
            Property<String>("PropertyValue", 0, "");
        }

        public CUserDefinedProjectProperty(CUserDefinedProjectProperty other) : this()
        {
            SetValues(other);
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

        public String PropertyName
        {
            get { return Get<String>("PropertyName"); }
            set { Set("PropertyName", value); }
        }

        public String PropertyValue
        {
            get { return Get<String>("PropertyValue"); }
            set { Set("PropertyValue", value); }
        }
    }

    /// <summary>
    /// RoomR object VTable of protocol version 5.
    /// </summary>
    public class CVTable : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VTable; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VTable; }
        }

        public CVTable()
        {
            Property<UInt32>("Status", 144, 0);
            Property<UInt16>("Count", 65714, 0);
            Property<UInt16>("AuthenticationPort", 65715, 0);
            Property<String>("Name", 0, "");
            ChildArray<CVTableDevice>("VTableDevice");
        }

        public CVTable(CVTable other) : this()
        {
            SetValues(other);
        }

        public UInt32 Status
        {
            get { return Get<UInt32>("Status"); }
            set { Set("Status", value); }
        }

        public UInt16 Count
        {
            get { return Get<UInt16>("Count"); }
            set { Set("Count", value); }
        }

        public UInt16 AuthenticationPort
        {
            get { return Get<UInt16>("AuthenticationPort"); }
            set { Set("AuthenticationPort", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public CVTableDevice[] VTableDevice
        {
            get { return GetArray<CVTableDevice>("VTableDevice"); }
            set { SetArray("VTableDevice", value); }
        }
    }

    /// <summary>
    /// RoomR object VTableDevice of protocol version 5.
    /// </summary>
    public class CVTableDevice : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VTableDevice; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VTableDevice; }
        }

        public CVTableDevice()
        {
            Property<String>("Name", 0, "");
            Property<String>("IPAddress", 36, "");
            Property<String>("SerialNumber", 108, "");
            Property<String>("MacAddress", 118, "");
            Property<String>("Version", 166, "");
            Property<String>("FamilyID", 202, "");
            Property<String>("VirtualDID", 65889, "");
            Child<CIDNode>("IDNode");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
            ChildArray<CVTablePlink>("VTablePlink");
            Property<Byte>("GLinkOrder", 65716, 0);
            Property<UInt16>("DeviceType", 65717, 0);
            Property<Byte>("NumberBeamFormers", 65718, 0);
            Property<Byte>("NumberCobraNets", 65719, 0);
            Property<Byte>("NumberAVBs", 65720, 0);
        }

        public CVTableDevice(CVTableDevice other) : this()
        {
            SetValues(other);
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

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public String Version
        {
            get { return Get<String>("Version"); }
            set { Set("Version", value); }
        }

        public String FamilyID
        {
            get { return Get<String>("FamilyID"); }
            set { Set("FamilyID", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public CIDNode IDNode
        {
            get { return GetChild<CIDNode>("IDNode"); }
            set { SetChild("IDNode", value); }
        }

        public CDanteCardInfo[] DanteCardInfo
        {
            get { return GetArray<CDanteCardInfo>("DanteCardInfo"); }
            set { SetArray("DanteCardInfo", value); }
        }

        public CVTablePlink[] VTablePlink
        {
            get { return GetArray<CVTablePlink>("VTablePlink"); }
            set { SetArray("VTablePlink", value); }
        }

        public Byte GLinkOrder
        {
            get { return Get<Byte>("GLinkOrder"); }
            set { Set("GLinkOrder", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public Byte NumberBeamFormers
        {
            get { return Get<Byte>("NumberBeamFormers"); }
            set { Set("NumberBeamFormers", value); }
        }

        public Byte NumberCobraNets
        {
            get { return Get<Byte>("NumberCobraNets"); }
            set { Set("NumberCobraNets", value); }
        }

        public Byte NumberAVBs
        {
            get { return Get<Byte>("NumberAVBs"); }
            set { Set("NumberAVBs", value); }
        }
    }

    /// <summary>
    /// RoomR object VTablePlink of protocol version 5.
    /// </summary>
    public class CVTablePlink : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VTablePlink; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VTablePlink; }
        }

        public CVTablePlink()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 0, "");
            Property<String>("SerialNumber", 108, "");
            Property<UInt32>("Type", 146, 0);
            Property<String>("Version", 166, "");
            Property<String>("FamilyID", 202, "");
            Property<UInt32>("PLinkOrder", 238, 0);
        }

        public CVTablePlink(CVTablePlink other) : this()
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

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public UInt32 Type
        {
            get { return Get<UInt32>("Type"); }
            set { Set("Type", value); }
        }

        public String Version
        {
            get { return Get<String>("Version"); }
            set { Set("Version", value); }
        }

        public String FamilyID
        {
            get { return Get<String>("FamilyID"); }
            set { Set("FamilyID", value); }
        }

        public UInt32 PLinkOrder
        {
            get { return Get<UInt32>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }
    }

    /// <summary>
    /// RoomR object Version of protocol version 5.
    /// </summary>
    public class CVersion : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.Version; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.Version; }
        }

        public CVersion()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Byte>("Build", 65645, 0);
            Property<Byte>("Major", 65642, 0);
            Property<Byte>("Minor", 65643, 0);
            Property<Byte>("Revision", 65644, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CVersion(CVersion other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Build
        {
            get { return Get<Byte>("Build"); }
            set { Set("Build", value); }
        }

        public Byte Major
        {
            get { return Get<Byte>("Major"); }
            set { Set("Major", value); }
        }

        public Byte Minor
        {
            get { return Get<Byte>("Minor"); }
            set { Set("Minor", value); }
        }

        public Byte Revision
        {
            get { return Get<Byte>("Revision"); }
            set { Set("Revision", value); }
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
    /// RoomR object VirtualReference of protocol version 5.
    /// </summary>
    public class CVirtualReference : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VirtualReference; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VirtualReference; }
        }

        public CVirtualReference()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Name", 65536, "");
            Property<Byte>("VirtualReferenceOutput", 78849, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CVirtualReference(CVirtualReference other) : this()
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

        public Byte VirtualReferenceOutput
        {
            get { return Get<Byte>("VirtualReferenceOutput"); }
            set { Set("VirtualReferenceOutput", value); }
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
    /// RoomR object VoipBase of protocol version 5.
    /// </summary>
    public class CVoipBase : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipBase; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipBase; }
        }

        public CVoipBase()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("RtpVLanPriority", 69634, 0);
            Property<Byte>("DtmfRelay", 69636, 0);
            Property<UInt16>("DtmfRelayDynamicPayload", 69637, 0);
            Property<UInt32>("RtpStartPort", 69639, 0);
            Property<UInt32>("RtpRange", 69640, 0);
            Property<Byte>("SipDscpPacketTagging", 69641, 0);
            Property<Byte>("RtpDscpPacketTagging", 69642, 0);
            Property<UInt32>("RegistrationExpire_inSec", 69643, 0);
            Property<UInt32>("UnRegistrationExpire_inSec", 69644, 0);
            Property<UInt32>("DialToneDuration_inMSec", 69645, 0);
            Property<Boolean>("SessionTimerRefreshByUpdate", 69646, false);
            Property<UInt32>("SessionTimerMinimumAllowed", 69647, 0);
            Property<UInt32>("SessionTimerSessionExpires", 69648, 0);
            Property<UInt32>("DigitMapShortTimer", 69649, 0);
            Property<UInt32>("DigitMapLongTimer", 69650, 0);
            Property<UInt32>("DigitMapStartTimeout", 69651, 0);
            Property<Byte>("DebugLevel", 69652, 0);
            Property<Boolean>("Secondary_Enable", 69653, false);
            Property<Byte>("CodecULawPriority", 69654, 0);
            Property<Byte>("CodecALawPriority", 69655, 0);
            Property<Byte>("Codec722Priority", 69656, 0);
            Property<String>("DialPlan", 69657, "");
            Property<Byte[]>("CodecPriority", 48, new Byte[0]);
            Property<Boolean>("LLDP_MED", 69671, false);
            Property<Byte>("SipVlanPriority", 69672, 0);
            Property<Boolean>("UseVoIPVLAN", 69668, false);
            Property<UInt32>("VoipVlanId", 69670, 0);
            Child<CLocationID>("LocationID");
            Child<CEthernetValues>("VoIPVLANEthernetValues");
            ChildArray<CVoipConnection>("VoipConnections");
            ChildArray<CVoipPhone>("VoipPhone", 2);
        }

        public CVoipBase(CVoipBase other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 RtpVLanPriority
        {
            get { return Get<UInt32>("RtpVLanPriority"); }
            set { Set("RtpVLanPriority", value); }
        }

        public Byte DtmfRelay
        {
            get { return Get<Byte>("DtmfRelay"); }
            set { Set("DtmfRelay", value); }
        }

        public UInt16 DtmfRelayDynamicPayload
        {
            get { return Get<UInt16>("DtmfRelayDynamicPayload"); }
            set { Set("DtmfRelayDynamicPayload", value); }
        }

        public UInt32 RtpStartPort
        {
            get { return Get<UInt32>("RtpStartPort"); }
            set { Set("RtpStartPort", value); }
        }

        public UInt32 RtpRange
        {
            get { return Get<UInt32>("RtpRange"); }
            set { Set("RtpRange", value); }
        }

        public Byte SipDscpPacketTagging
        {
            get { return Get<Byte>("SipDscpPacketTagging"); }
            set { Set("SipDscpPacketTagging", value); }
        }

        public Byte RtpDscpPacketTagging
        {
            get { return Get<Byte>("RtpDscpPacketTagging"); }
            set { Set("RtpDscpPacketTagging", value); }
        }

        public UInt32 RegistrationExpire_inSec
        {
            get { return Get<UInt32>("RegistrationExpire_inSec"); }
            set { Set("RegistrationExpire_inSec", value); }
        }

        public UInt32 UnRegistrationExpire_inSec
        {
            get { return Get<UInt32>("UnRegistrationExpire_inSec"); }
            set { Set("UnRegistrationExpire_inSec", value); }
        }

        public UInt32 DialToneDuration_inMSec
        {
            get { return Get<UInt32>("DialToneDuration_inMSec"); }
            set { Set("DialToneDuration_inMSec", value); }
        }

        public Boolean SessionTimerRefreshByUpdate
        {
            get { return Get<Boolean>("SessionTimerRefreshByUpdate"); }
            set { Set("SessionTimerRefreshByUpdate", value); }
        }

        public UInt32 SessionTimerMinimumAllowed
        {
            get { return Get<UInt32>("SessionTimerMinimumAllowed"); }
            set { Set("SessionTimerMinimumAllowed", value); }
        }

        public UInt32 SessionTimerSessionExpires
        {
            get { return Get<UInt32>("SessionTimerSessionExpires"); }
            set { Set("SessionTimerSessionExpires", value); }
        }

        public UInt32 DigitMapShortTimer
        {
            get { return Get<UInt32>("DigitMapShortTimer"); }
            set { Set("DigitMapShortTimer", value); }
        }

        public UInt32 DigitMapLongTimer
        {
            get { return Get<UInt32>("DigitMapLongTimer"); }
            set { Set("DigitMapLongTimer", value); }
        }

        public UInt32 DigitMapStartTimeout
        {
            get { return Get<UInt32>("DigitMapStartTimeout"); }
            set { Set("DigitMapStartTimeout", value); }
        }

        public Byte DebugLevel
        {
            get { return Get<Byte>("DebugLevel"); }
            set { Set("DebugLevel", value); }
        }

        public Boolean Secondary_Enable
        {
            get { return Get<Boolean>("Secondary_Enable"); }
            set { Set("Secondary_Enable", value); }
        }

        public Byte CodecULawPriority
        {
            get { return Get<Byte>("CodecULawPriority"); }
            set { Set("CodecULawPriority", value); }
        }

        public Byte CodecALawPriority
        {
            get { return Get<Byte>("CodecALawPriority"); }
            set { Set("CodecALawPriority", value); }
        }

        public Byte Codec722Priority
        {
            get { return Get<Byte>("Codec722Priority"); }
            set { Set("Codec722Priority", value); }
        }

        public String DialPlan
        {
            get { return Get<String>("DialPlan"); }
            set { Set("DialPlan", value); }
        }

        public Byte[] CodecPriority
        {
            get { return Get<Byte[]>("CodecPriority"); }
            set { Set("CodecPriority", value); }
        }

        public Boolean LLDP_MED
        {
            get { return Get<Boolean>("LLDP_MED"); }
            set { Set("LLDP_MED", value); }
        }

        public Byte SipVlanPriority
        {
            get { return Get<Byte>("SipVlanPriority"); }
            set { Set("SipVlanPriority", value); }
        }

        public Boolean UseVoIPVLAN
        {
            get { return Get<Boolean>("UseVoIPVLAN"); }
            set { Set("UseVoIPVLAN", value); }
        }

        public UInt32 VoipVlanId
        {
            get { return Get<UInt32>("VoipVlanId"); }
            set { Set("VoipVlanId", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CEthernetValues VoIPVLANEthernetValues
        {
            get { return GetChild<CEthernetValues>("VoIPVLANEthernetValues"); }
            set { SetChild("VoIPVLANEthernetValues", value); }
        }

        public CVoipConnection[] VoipConnections
        {
            get { return GetArray<CVoipConnection>("VoipConnections"); }
            set { SetArray("VoipConnections", value); }
        }

        public CVoipPhone[] VoipPhone
        {
            get { return GetArray<CVoipPhone>("VoipPhone"); }
            set { SetArray("VoipPhone", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipCommon of protocol version 5.
    /// </summary>
    public class CVoipCommon : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipCommon; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipCommon; }
        }

        public CVoipCommon()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("SipNoAnswerTimeout", 37, 0);
            Property<UInt16>("SipRetransTimer", 38, 0);
            Property<Byte>("RTPRTCPLog", 39, 0);
            Property<Byte>("SipSRTPEnable", 41, 0);
            Property<Byte>("SipSRTPCipher", 42, 0);
            Property<Byte>("SipSRTCPEnable", 45, 0);
            Property<Byte>("DTMFRelayEnable", 46, 0);
            Property<Byte>("DTMFPayload", 47, 0);
            Property<Byte[]>("CodecPriority", 48, new Byte[0]);
            Property<Decimal>("VADThreshold", 49, 0);
            Property<Byte>("VADNoiseMatching", 51, 0);
            Property<UInt16>("SipSessionTimer", 52, 0);
            Property<UInt16>("SipMinSETimer", 53, 0);
            Property<UInt16>("SipRegistrationTimer", 54, 0);
            Property<Byte>("VLanPriority", 104, 0);
            Property<UInt16>("VLanID", 105, 0);
            Property<Byte>("QosPrecedence", 106, 0);
            Property<Byte>("QosCustomDSCP", 107, 0);
            Property<Byte>("SipRTCPEnable", 65598, 0);
            Property<Byte>("VADEnable", 65599, 0);
            Property<Byte>("VLanEnabled", 65600, 0);
            Property<Int32>("SipRTPBasePort", 65601, 0);
            Property<String>("LocalNumber", 65602, "");
            Property<String>("LastNumberDialed", 65603, "");
            Property<String>("CallControlLog", 65604, "");
            Property<String>("SIPLog", 65605, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CVoipCommon(CVoipCommon other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt16 SipNoAnswerTimeout
        {
            get { return Get<UInt16>("SipNoAnswerTimeout"); }
            set { Set("SipNoAnswerTimeout", value); }
        }

        public UInt16 SipRetransTimer
        {
            get { return Get<UInt16>("SipRetransTimer"); }
            set { Set("SipRetransTimer", value); }
        }

        public Byte RTPRTCPLog
        {
            get { return Get<Byte>("RTPRTCPLog"); }
            set { Set("RTPRTCPLog", value); }
        }

        public Byte SipSRTPEnable
        {
            get { return Get<Byte>("SipSRTPEnable"); }
            set { Set("SipSRTPEnable", value); }
        }

        public Byte SipSRTPCipher
        {
            get { return Get<Byte>("SipSRTPCipher"); }
            set { Set("SipSRTPCipher", value); }
        }

        public Byte SipSRTCPEnable
        {
            get { return Get<Byte>("SipSRTCPEnable"); }
            set { Set("SipSRTCPEnable", value); }
        }

        public Byte DTMFRelayEnable
        {
            get { return Get<Byte>("DTMFRelayEnable"); }
            set { Set("DTMFRelayEnable", value); }
        }

        public Byte DTMFPayload
        {
            get { return Get<Byte>("DTMFPayload"); }
            set { Set("DTMFPayload", value); }
        }

        public Byte[] CodecPriority
        {
            get { return Get<Byte[]>("CodecPriority"); }
            set { Set("CodecPriority", value); }
        }

        public Decimal VADThreshold
        {
            get { return Get<Decimal>("VADThreshold"); }
            set { Set("VADThreshold", value); }
        }

        public Byte VADNoiseMatching
        {
            get { return Get<Byte>("VADNoiseMatching"); }
            set { Set("VADNoiseMatching", value); }
        }

        public UInt16 SipSessionTimer
        {
            get { return Get<UInt16>("SipSessionTimer"); }
            set { Set("SipSessionTimer", value); }
        }

        public UInt16 SipMinSETimer
        {
            get { return Get<UInt16>("SipMinSETimer"); }
            set { Set("SipMinSETimer", value); }
        }

        public UInt16 SipRegistrationTimer
        {
            get { return Get<UInt16>("SipRegistrationTimer"); }
            set { Set("SipRegistrationTimer", value); }
        }

        public Byte VLanPriority
        {
            get { return Get<Byte>("VLanPriority"); }
            set { Set("VLanPriority", value); }
        }

        public UInt16 VLanID
        {
            get { return Get<UInt16>("VLanID"); }
            set { Set("VLanID", value); }
        }

        public Byte QosPrecedence
        {
            get { return Get<Byte>("QosPrecedence"); }
            set { Set("QosPrecedence", value); }
        }

        public Byte QosCustomDSCP
        {
            get { return Get<Byte>("QosCustomDSCP"); }
            set { Set("QosCustomDSCP", value); }
        }

        public Byte SipRTCPEnable
        {
            get { return Get<Byte>("SipRTCPEnable"); }
            set { Set("SipRTCPEnable", value); }
        }

        public Byte VADEnable
        {
            get { return Get<Byte>("VADEnable"); }
            set { Set("VADEnable", value); }
        }

        public Byte VLanEnabled
        {
            get { return Get<Byte>("VLanEnabled"); }
            set { Set("VLanEnabled", value); }
        }

        public Int32 SipRTPBasePort
        {
            get { return Get<Int32>("SipRTPBasePort"); }
            set { Set("SipRTPBasePort", value); }
        }

        public String LocalNumber
        {
            get { return Get<String>("LocalNumber"); }
            set { Set("LocalNumber", value); }
        }

        public String LastNumberDialed
        {
            get { return Get<String>("LastNumberDialed"); }
            set { Set("LastNumberDialed", value); }
        }

        public String CallControlLog
        {
            get { return Get<String>("CallControlLog"); }
            set { Set("CallControlLog", value); }
        }

        public String SIPLog
        {
            get { return Get<String>("SIPLog"); }
            set { Set("SIPLog", value); }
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
    /// RoomR object VoipConnection of protocol version 5.
    /// </summary>
    public class CVoipConnection : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipConnection; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipConnection; }
        }

        public CVoipConnection()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("StackTcpPort", 69658, 0);
            Property<UInt32>("StackUdpPort", 69659, 0);
            Property<String>("UserDomain", 69661, "");
            Property<String>("RegistarAddress", 69662, "");
            Property<UInt32>("RegistarPort", 69663, 0);
            Property<String>("OutboundProxyAddress", 69664, "");
            Property<UInt32>("OutboundProxyPort", 69665, 0);
            Property<Byte>("TransportType", 69666, 0);
            Property<Boolean>("ObpEnable", 69667, false);
            Child<CLocationID>("LocationID");
        }

        public CVoipConnection(CVoipConnection other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 StackTcpPort
        {
            get { return Get<UInt32>("StackTcpPort"); }
            set { Set("StackTcpPort", value); }
        }

        public UInt32 StackUdpPort
        {
            get { return Get<UInt32>("StackUdpPort"); }
            set { Set("StackUdpPort", value); }
        }

        public String UserDomain
        {
            get { return Get<String>("UserDomain"); }
            set { Set("UserDomain", value); }
        }

        public String RegistarAddress
        {
            get { return Get<String>("RegistarAddress"); }
            set { Set("RegistarAddress", value); }
        }

        public UInt32 RegistarPort
        {
            get { return Get<UInt32>("RegistarPort"); }
            set { Set("RegistarPort", value); }
        }

        public String OutboundProxyAddress
        {
            get { return Get<String>("OutboundProxyAddress"); }
            set { Set("OutboundProxyAddress", value); }
        }

        public UInt32 OutboundProxyPort
        {
            get { return Get<UInt32>("OutboundProxyPort"); }
            set { Set("OutboundProxyPort", value); }
        }

        public Byte TransportType
        {
            get { return Get<Byte>("TransportType"); }
            set { Set("TransportType", value); }
        }

        public Boolean ObpEnable
        {
            get { return Get<Boolean>("ObpEnable"); }
            set { Set("ObpEnable", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipOutboundProxy of protocol version 5.
    /// </summary>
    public class CVoipOutboundProxy : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipOutboundProxy; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipOutboundProxy; }
        }

        public CVoipOutboundProxy()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("Port", 3, 0);
            Property<String>("FQDN", 25, "");
            Property<Byte>("Enable", 65688, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CVoipOutboundProxy(CVoipOutboundProxy other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt16 Port
        {
            get { return Get<UInt16>("Port"); }
            set { Set("Port", value); }
        }

        public String FQDN
        {
            get { return Get<String>("FQDN"); }
            set { Set("FQDN", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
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
    /// RoomR object VoipPhone of protocol version 5.
    /// </summary>
    public class CVoipPhone : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipPhone; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipPhone; }
        }

        public CVoipPhone()
        {
            Property<UInt32>("ID", 154, 0);
            Property<Boolean>("UAEnable", 69683, false);
            Property<String>("DisplayName", 0, "");
            Property<Byte>("DoNotDistrub", 0, 0);
            Child<CLocationID>("LocationID");
            ChildArray<CVoipTransport>("VoipTransport", 2);
        }

        public CVoipPhone(CVoipPhone other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean UAEnable
        {
            get { return Get<Boolean>("UAEnable"); }
            set { Set("UAEnable", value); }
        }

        public String DisplayName
        {
            get { return Get<String>("DisplayName"); }
            set { Set("DisplayName", value); }
        }

        public Byte DoNotDistrub
        {
            get { return Get<Byte>("DoNotDistrub"); }
            set { Set("DoNotDistrub", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }

        public CVoipTransport[] VoipTransport
        {
            get { return GetArray<CVoipTransport>("VoipTransport"); }
            set { SetArray("VoipTransport", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipProxy of protocol version 5.
    /// </summary>
    public class CVoipProxy : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipProxy; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipProxy; }
        }

        public CVoipProxy()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt16>("Port", 3, 0);
            Property<Byte>("SipPortType", 0, 0);
            Property<String>("SipAuthenticationUser", 0, "");
            Property<String>("SipAuthenticationPassword", 0, "");
            Property<Byte>("SipTransportMethod", 0, 0);
            Property<Byte>("SipAuthenticationEnable", 0, 0);
            Property<String>("FQDN", 25, "");
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CVoipOutboundProxy>("VoipOutboundProxy");
            Child<CVoipTLS>("VoipTLS");
        }

        public CVoipProxy(CVoipProxy other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt16 Port
        {
            get { return Get<UInt16>("Port"); }
            set { Set("Port", value); }
        }

        public Byte SipPortType
        {
            get { return Get<Byte>("SipPortType"); }
            set { Set("SipPortType", value); }
        }

        public String SipAuthenticationUser
        {
            get { return Get<String>("SipAuthenticationUser"); }
            set { Set("SipAuthenticationUser", value); }
        }

        public String SipAuthenticationPassword
        {
            get { return Get<String>("SipAuthenticationPassword"); }
            set { Set("SipAuthenticationPassword", value); }
        }

        public Byte SipTransportMethod
        {
            get { return Get<Byte>("SipTransportMethod"); }
            set { Set("SipTransportMethod", value); }
        }

        public Byte SipAuthenticationEnable
        {
            get { return Get<Byte>("SipAuthenticationEnable"); }
            set { Set("SipAuthenticationEnable", value); }
        }

        public String FQDN
        {
            get { return Get<String>("FQDN"); }
            set { Set("FQDN", value); }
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

        public CVoipOutboundProxy VoipOutboundProxy
        {
            get { return GetChild<CVoipOutboundProxy>("VoipOutboundProxy"); }
            set { SetChild("VoipOutboundProxy", value); }
        }

        public CVoipTLS VoipTLS
        {
            get { return GetChild<CVoipTLS>("VoipTLS"); }
            set { SetChild("VoipTLS", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipReceive of protocol version 5.
    /// </summary>
    public class CVoipReceive : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipReceive; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipReceive; }
        }

        public CVoipReceive()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<Byte>("AudibleConnectEnable", 72195, 0);
            Property<Decimal>("AudibleConnectLevel", 72199, 0);
            Property<Byte>("AutoAnswerEnable", 72196, 0);
            Property<Byte>("AutoAnswerRings", 72193, 0);
            Property<Byte>("CallWaitingEnable", 72204, 0);
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Byte>("ClearEffectEnable", 72197, 0);
            Property<Decimal>("DTMFLevel", 72201, 0);
            Property<Decimal>("DialToneLevel", 72200, 0);
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Property<Byte>("PriorityAnswerEnable", 72205, 0);
            Property<String[]>("PriorityNumbers", 72203, Enumerable.Repeat(String.Empty, 20).ToArray());
            Property<Byte>("RingerEnable", 72198, 0);
            Property<Decimal>("RingerLevel", 72202, 0);
            Property<Byte>("RingerSelection", 72194, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
            Child<CAutomaticGainControl>("AGC");
            Child<CNoiseCancellation>("NoiseCancellation");
        }

        public CVoipReceive(CVoipReceive other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public Byte AudibleConnectEnable
        {
            get { return Get<Byte>("AudibleConnectEnable"); }
            set { Set("AudibleConnectEnable", value); }
        }

        public Decimal AudibleConnectLevel
        {
            get { return Get<Decimal>("AudibleConnectLevel"); }
            set { Set("AudibleConnectLevel", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public Byte AutoAnswerRings
        {
            get { return Get<Byte>("AutoAnswerRings"); }
            set { Set("AutoAnswerRings", value); }
        }

        public Byte CallWaitingEnable
        {
            get { return Get<Byte>("CallWaitingEnable"); }
            set { Set("CallWaitingEnable", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Byte ClearEffectEnable
        {
            get { return Get<Byte>("ClearEffectEnable"); }
            set { Set("ClearEffectEnable", value); }
        }

        public Decimal DTMFLevel
        {
            get { return Get<Decimal>("DTMFLevel"); }
            set { Set("DTMFLevel", value); }
        }

        public Decimal DialToneLevel
        {
            get { return Get<Decimal>("DialToneLevel"); }
            set { Set("DialToneLevel", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte PriorityAnswerEnable
        {
            get { return Get<Byte>("PriorityAnswerEnable"); }
            set { Set("PriorityAnswerEnable", value); }
        }

        public String[] PriorityNumbers
        {
            get { return Get<String[]>("PriorityNumbers"); }
            set { Set("PriorityNumbers", value); }
        }

        public Byte RingerEnable
        {
            get { return Get<Byte>("RingerEnable"); }
            set { Set("RingerEnable", value); }
        }

        public Decimal RingerLevel
        {
            get { return Get<Decimal>("RingerLevel"); }
            set { Set("RingerLevel", value); }
        }

        public Byte RingerSelection
        {
            get { return Get<Byte>("RingerSelection"); }
            set { Set("RingerSelection", value); }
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

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipTLS of protocol version 5.
    /// </summary>
    public class CVoipTLS : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipTLS; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipTLS; }
        }

        public CVoipTLS()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("SipPrivateCert", 59, "");
            Property<String>("SipLocalCert", 60, "");
            Property<String[]>("SipCACerts", 61, Enumerable.Repeat(String.Empty, 5).ToArray());
            Property<Byte>("NumCACerts", 62, 0);
            Property<UInt32>("ZippedCertsLength", 65686, 0);
            Property<Byte[]>("ZippedCerts", 65687, new Byte[0]);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CVoipTLS(CVoipTLS other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String SipPrivateCert
        {
            get { return Get<String>("SipPrivateCert"); }
            set { Set("SipPrivateCert", value); }
        }

        public String SipLocalCert
        {
            get { return Get<String>("SipLocalCert"); }
            set { Set("SipLocalCert", value); }
        }

        public String[] SipCACerts
        {
            get { return Get<String[]>("SipCACerts"); }
            set { Set("SipCACerts", value); }
        }

        public Byte NumCACerts
        {
            get { return Get<Byte>("NumCACerts"); }
            set { Set("NumCACerts", value); }
        }

        public UInt32 ZippedCertsLength
        {
            get { return Get<UInt32>("ZippedCertsLength"); }
            set { Set("ZippedCertsLength", value); }
        }

        public Byte[] ZippedCerts
        {
            get { return Get<Byte[]>("ZippedCerts"); }
            set { Set("ZippedCerts", value); }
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
    /// RoomR object VoipTransmit of protocol version 5.
    /// </summary>
    public class CVoipTransmit : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipTransmit; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipTransmit; }
        }

        public CVoipTransmit()
        {
            Property<UInt32>("ID", 154, 0);
            Property<UInt32>("ModelID", 232, 0);
            Property<String>("ChannelName", 0, "");
            Property<String>("ChannelSecondaryName", 0, "");
            Property<Decimal>("Gain", 65584, 0);
            Property<Decimal>("GainMax", 65585, 0);
            Property<Decimal>("GainMin", 65586, 0);
            Property<Byte>("Mute", 65583, 0);
            Child<CLocationID>("LocationID");
            Child<CRoomLocationID>("RoomLocationID");
        }

        public CVoipTransmit(CVoipTransmit other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String ChannelName
        {
            get { return Get<String>("ChannelName"); }
            set { Set("ChannelName", value); }
        }

        public String ChannelSecondaryName
        {
            get { return Get<String>("ChannelSecondaryName"); }
            set { Set("ChannelSecondaryName", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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
    /// RoomR object VoipTransport of protocol version 5.
    /// </summary>
    public class CVoipTransport : CRoomRObj
    {
        protected override UInt16 PayloadType
        {
            get { return (UInt16)Constants.EDataType.VoipTransport; }
        }

        protected override UInt32 NodeType
        {
            get { return (UInt32)Constants.EObjects.VoipTransport; }
        }

        public CVoipTransport()
        {
            Property<UInt32>("ID", 154, 0);
            Property<String>("Password", 65799, "");
            Property<Byte>("TransportType", 69666, 0);
            Property<String>("UserName", 65857, "");
            Child<CLocationID>("LocationID");
        }

        public CVoipTransport(CVoipTransport other) : this()
        {
            SetValues(other);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public Byte TransportType
        {
            get { return Get<Byte>("TransportType"); }
            set { Set("TransportType", value); }
        }

        public String UserName
        {
            get { return Get<String>("UserName"); }
            set { Set("UserName", value); }
        }

        public CLocationID LocationID
        {
            get { return GetChild<CLocationID>("LocationID"); }
            set { SetChild("LocationID", value); }
        }
    }
}
