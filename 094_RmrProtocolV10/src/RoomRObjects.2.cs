using System;

namespace RmrProtocol_V10
{
    // The members and classes of the RoomR objects that the version 8 converter (030_RenroNor) names;
    // values, XML and payloads follow the declarations as in RoomRObjects.cs. Property IDs that no line
    // gives are numbered from 0x00030000. Where another piece of a class declares its properties
    // (ChannelObjects.cs, RoomRObjects.Converters.cs, .Eppt.cs, .Wrapped.cs), the further properties
    // of this piece are declared there, and the members that piece has stand there once.

    public partial class CBFZone
    {

        public Byte BeamWidth
        {
            get { return Get<Byte>("BeamWidth"); }
            set { Set("BeamWidth", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte TalkerHeight
        {
            get { return Get<Byte>("TalkerHeight"); }
            set { Set("TalkerHeight", value); }
        }

        public Byte X
        {
            get { return Get<Byte>("X"); }
            set { Set("X", value); }
        }

        public Byte Y
        {
            get { return Get<Byte>("Y"); }
            set { Set("Y", value); }
        }
    }

    public partial class CBasicMicrophone
    {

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
    }

    public partial class CBeamForm2DeviceProps
    {

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }
    }

    public partial class CBeamFormingMicrophone
    {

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

        public Byte LedBlinkMode
        {
            get { return Get<Byte>("LedBlinkMode"); }
            set { Set("LedBlinkMode", value); }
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
    }

    /// <summary>
    /// RoomR object BeamReport of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CBeamReport : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3101; } }

        public CBeamReport()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CBeamReport(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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

        protected override void DeclareProperties()
        {
            ChildArray<CBFZone>("BFZone");
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }
    }

    public partial class CBeamReportCmd
    {

        protected override void DeclareProperties()
        {
            ChildArray<CBeamReport>("BeamReport");
            Property<UInt16>("Count", 0x00030010, 0);
        }

        public CBeamReport[] BeamReport
        {
            get { return GetArray<CBeamReport>("BeamReport"); }
            set { SetArray("BeamReport", value); }
        }

        public UInt16 Count
        {
            get { return Get<UInt16>("Count"); }
            set { Set("Count", value); }
        }
    }

    public partial class CBluetoothDeviceProps
    {

        public Byte Disable { get; set; }

        public String MacAddress { get; set; }

        public Byte NoAudioEnable { get; set; }

        public Byte NoAudioTimeout { get; set; }

        public Byte OutOfRangeEnable { get; set; }

        public Byte OutOfRangeTimeout { get; set; }

        public String PairName { get; set; }

        public String PairedDeviceName { get; set; }
    }

    public partial class CBluetoothReceive
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CBluetoothTransmit
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    /// <summary>
    /// Command BluetoothUnpair of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CBluetoothUnpair : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.BluetoothUnpair; } }

        public CBluetoothUnpair()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CBluetoothUnpair(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CBluetoothUnpair(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.BluetoothUnpair; }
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

        protected override void DeclareProperties()
        {
            Property<bool>("SuccessStatus", 0x00030011, false);
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    public partial class CCP2GPIOExpanderDeviceProps
    {

        public CGPIOPin[] GPIOPin
        {
            get { return GetArray<CGPIOPin>("GPIOPin"); }
            set { SetArray("GPIOPin", value); }
        }
    }

    public partial class CCP2USBExpanderDeviceProps
    {

        public CUsbReceiveExp[] UsbReceiveExp { get; set; } = new CUsbReceiveExp[0];

        public CUsbTransmitExp[] UsbTransmitExp { get; set; } = new CUsbTransmitExp[0];
    }

    public partial class CCT2BeamFormingMicrophone
    {

        protected override void DeclareProperties()
        {
            Child<CAutomaticGainControl>("AGC");
            Property<Byte>("AgcAlcMode", 0x00030012, 0);
            Property<Byte>("AllocatedCustomBeams", 0x00030013, 0);
            ChildArray<CBFZone>("BFZone");
            Property<Byte>("BeamRotation", 0x00030014, 0);
            Property<Byte>("CeilingHeight", 0x00030015, 0);
            Property<Byte>("CoveragePattern", 0x00030016, 0);
            Property<Byte>("CoverageSize", 0x00030017, 0);
            Property<Byte>("CustomBeam", 0x00030018, 0);
            Property<Byte>("EnabledCustomBeams", 0x00030019, 0);
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGate>("Gate");
            Property<Byte>("HDEchoCancelEnable", 0x0003000B, 0);
            Property<Decimal>("HoldTime", 0x0003001A, 0m);
            Property<Byte>("LastBeamOn", 0x0003001B, 0);
            Property<Byte>("MaxActiveBeams", 0x0003001C, 0);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("MuteBrightness", 0x0003001D, 0);
            Property<Byte>("MuteColor", 0x0003001E, 0);
            Property<Byte>("MuteLedBlinkMode", 0x0003001F, 0);
            Child<CNoiseCancellation>("NoiseCancellation");
            Property<Byte>("NonLinearProcessing", 0x0003000F, 0);
            Property<Decimal>("OffAttenuation", 0x00030020, 0m);
            Property<Byte>("PoeSwitchPosition", 0x00030021, 0);
            Property<Decimal>("RefGain", 0x00030022, 0m);
            Property<Byte>("Sensitivity", 0x00030023, 0);
            Property<Byte>("SetHighPass", 0x00030024, 0);
            Property<Byte>("SetHumFilter", 0x00030025, 0);
            Property<Byte>("SetLowPass", 0x00030026, 0);
            Property<Byte>("UnMuteBrightness", 0x00030027, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x00030028, 0);
            Property<Byte>("UnmuteColor", 0x00030029, 0);
        }

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public Byte AllocatedCustomBeams
        {
            get { return Get<Byte>("AllocatedCustomBeams"); }
            set { Set("AllocatedCustomBeams", value); }
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }

        public Byte BeamRotation
        {
            get { return Get<Byte>("BeamRotation"); }
            set { Set("BeamRotation", value); }
        }

        public Byte CeilingHeight
        {
            get { return Get<Byte>("CeilingHeight"); }
            set { Set("CeilingHeight", value); }
        }

        public Byte CoveragePattern
        {
            get { return Get<Byte>("CoveragePattern"); }
            set { Set("CoveragePattern", value); }
        }

        public Byte CoverageSize
        {
            get { return Get<Byte>("CoverageSize"); }
            set { Set("CoverageSize", value); }
        }

        public Byte CustomBeam
        {
            get { return Get<Byte>("CustomBeam"); }
            set { Set("CustomBeam", value); }
        }

        public Byte EnabledCustomBeams
        {
            get { return Get<Byte>("EnabledCustomBeams"); }
            set { Set("EnabledCustomBeams", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public Decimal HoldTime
        {
            get { return Get<Decimal>("HoldTime"); }
            set { Set("HoldTime", value); }
        }

        public Byte LastBeamOn
        {
            get { return Get<Byte>("LastBeamOn"); }
            set { Set("LastBeamOn", value); }
        }

        public Byte MaxActiveBeams
        {
            get { return Get<Byte>("MaxActiveBeams"); }
            set { Set("MaxActiveBeams", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public Decimal OffAttenuation
        {
            get { return Get<Decimal>("OffAttenuation"); }
            set { Set("OffAttenuation", value); }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }

        public Byte Sensitivity
        {
            get { return Get<Byte>("Sensitivity"); }
            set { Set("Sensitivity", value); }
        }

        public Byte SetHighPass
        {
            get { return Get<Byte>("SetHighPass"); }
            set { Set("SetHighPass", value); }
        }

        public Byte SetHumFilter
        {
            get { return Get<Byte>("SetHumFilter"); }
            set { Set("SetHumFilter", value); }
        }

        public Byte SetLowPass
        {
            get { return Get<Byte>("SetLowPass"); }
            set { Set("SetLowPass", value); }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }
    }

    public partial class CCT2DeviceProps
    {

        protected override void DeclareProperties()
        {
            Property<bool>("Bridge", 0x0003002A, false);
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            Property<Byte>("PLinkOrder", 0x00030007, 0);
            Property<String>("SerialNumber", 0x00030008, "");
        }

        public bool Bridge
        {
            get { return Get<bool>("Bridge"); }
            set { Set("Bridge", value); }
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    public partial class CCT2SpeakerOutput
    {

        protected override void DeclareProperties()
        {
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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
    }

    public partial class CCTBeamForm2DeviceProps
    {

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }
    }

    public partial class CCTBeamFormingMicrophone
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("AutomaticLevelControlEnable", 0x00030009, 0);
            ChildArray<CBFZone>("BFZone");
            Property<Byte>("CTBFMode", 0x0003002C, 0);
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGate>("Gate");
            Property<Byte>("HDEchoCancelEnable", 0x0003000B, 0);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("MuteBrightness", 0x0003001D, 0);
            Property<Byte>("MuteColor", 0x0003001E, 0);
            Property<Byte>("MuteLedBlinkMode", 0x0003001F, 0);
            Child<CNoiseCancellation>("NoiseCancellation");
            Property<Byte>("NonLinearProcessing", 0x0003000F, 0);
            Property<Byte>("PoeSwitchPosition", 0x00030021, 0);
            Property<Byte>("UnMuteBrightness", 0x00030027, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x00030028, 0);
            Property<Byte>("UnmuteColor", 0x00030029, 0);
        }

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }

        public Byte CTBFMode
        {
            get { return Get<Byte>("CTBFMode"); }
            set { Set("CTBFMode", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }
    }

    public partial class CCTHBeamForm2DeviceProps
    {

        protected override void DeclareProperties()
        {
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            Property<Byte>("PLinkOrder", 0x00030007, 0);
            Property<String>("SerialNumber", 0x00030008, "");
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    public partial class CCTHBeamFormingMicrophone
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("AutomaticLevelControlEnable", 0x00030009, 0);
            ChildArray<CBFZone>("BFZone");
            Property<Byte>("CTBFMode", 0x0003002C, 0);
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGate>("Gate");
            Property<Byte>("HDEchoCancelEnable", 0x0003000B, 0);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("MuteBrightness", 0x0003001D, 0);
            Property<Byte>("MuteColor", 0x0003001E, 0);
            Property<Byte>("MuteLedBlinkMode", 0x0003001F, 0);
            Child<CNoiseCancellation>("NoiseCancellation");
            Property<Byte>("NonLinearProcessing", 0x0003000F, 0);
            Property<Byte>("PoeSwitchPosition", 0x00030021, 0);
            Property<Decimal>("RefGain", 0x00030022, 0m);
            Property<Byte>("UnMuteBrightness", 0x00030027, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x00030028, 0);
            Property<Byte>("UnmuteColor", 0x00030029, 0);
        }

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }

        public Byte CTBFMode
        {
            get { return Get<Byte>("CTBFMode"); }
            set { Set("CTBFMode", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }
    }

    public partial class CCTHSpeakerOutput
    {

        protected override void DeclareProperties()
        {
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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
    }

    public partial class CCTSpeakerOutput
    {

        protected override void DeclareProperties()
        {
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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
    }

    public partial class CCameraPreset
    {

        protected override void DeclareProperties()
        {
            Property<String>("HexString", 0x0003002D, "");
            Property<bool>("IsEnabled", 0x0003002E, false);
        }

        public String HexString
        {
            get { return Get<String>("HexString"); }
            set { Set("HexString", value); }
        }

        public bool IsEnabled
        {
            get { return Get<bool>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }
    }

    /// <summary>
    /// Command CameraPresetCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCameraPresetCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CameraPresetCmd; } }

        public CCameraPresetCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCameraPresetCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CCameraPresetCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CameraPresetCmd; }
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

        protected override void DeclareProperties()
        {
            Property<String>("ConfigName", 0x0003002F, "");
            Property<Byte>("Enable", 0x00030030, 0);
            Property<String>("Message", 0x00030031, "");
            Property<String>("PresetString", 0x00030032, "");
            Property<UInt32>("PropertyID", 0x00000000, 0);
            Property<bool>("SuccessStatus", 0x00030011, false);
        }

        public String ConfigName
        {
            get { return Get<String>("ConfigName"); }
            set { Set("ConfigName", value); }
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

        public String PresetString
        {
            get { return Get<String>("PresetString"); }
            set { Set("PresetString", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    public partial class CCameraProps
    {

        protected override void DeclareProperties()
        {
            Child<CCamera>("Camera");
            ChildArray<CCameraPreset>("CameraPreset");
            Child<CDelay>("Delay");
            Property<UInt32>("GatingGroupID", 0x00030034, 0);
            Property<String>("IPAddress", 0x00030035, "");
            Property<bool>("IsEnabled", 0x0003002E, false);
            Property<Byte>("Port", 0x00030036, 0);
            Property<Byte>("ViscaID", 0x00030037, 0);
            Property<Byte>("ViscaMode", 0x00030038, 0);
        }

        public CCamera Camera
        {
            get { return GetChild<CCamera>("Camera"); }
            set { SetChild("Camera", value); }
        }

        public CCameraPreset[] CameraPreset
        {
            get { return GetArray<CCameraPreset>("CameraPreset"); }
            set { SetArray("CameraPreset", value); }
        }

        public CDelay Delay
        {
            get { return GetChild<CDelay>("Delay"); }
            set { SetChild("Delay", value); }
        }

        public UInt32 GatingGroupID
        {
            get { return Get<UInt32>("GatingGroupID"); }
            set { Set("GatingGroupID", value); }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public bool IsEnabled
        {
            get { return Get<bool>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public Byte Port
        {
            get { return Get<Byte>("Port"); }
            set { Set("Port", value); }
        }

        public Byte ViscaID
        {
            get { return Get<Byte>("ViscaID"); }
            set { Set("ViscaID", value); }
        }

        public Byte ViscaMode
        {
            get { return Get<Byte>("ViscaMode"); }
            set { Set("ViscaMode", value); }
        }
    }

    /// <summary>
    /// Command CameraTruthTableCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCameraTruthTableCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CameraTruthTableCmd; } }

        public CCameraTruthTableCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCameraTruthTableCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CCameraTruthTableCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CameraTruthTableCmd; }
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

        protected override void DeclareProperties()
        {
            Property<String>("ConfigName", 0x0003002F, "");
            Property<String>("Message", 0x00030031, "");
            Property<bool>("SuccessStatus", 0x00030011, false);
            Child<CTruthConfig>("TruthConfig");
        }

        public String ConfigName
        {
            get { return Get<String>("ConfigName"); }
            set { Set("ConfigName", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public CTruthConfig TruthConfig
        {
            get { return GetChild<CTruthConfig>("TruthConfig"); }
            set { SetChild("TruthConfig", value); }
        }
    }

    public partial class CCertificate
    {

        public Byte[] CertificateData { get; set; } = new Byte[0];
    }

    /// <summary>
    /// Command CommitProjectFile of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCommitProjectFile : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CommitProjectFile; } }

        public CCommitProjectFile()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCommitProjectFile(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CCommitProjectFile(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CommitProjectFile; }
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

        protected override void DeclareProperties()
        {
            Property<String>("BinaryFilename", 0x0003003A, "");
            Property<String>("Message", 0x00030031, "");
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
    /// Command CommunicationTestCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCommunicationTestCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CommunicationTestCmd; } }

        public CCommunicationTestCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCommunicationTestCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CCommunicationTestCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CommunicationTestCmd; }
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

        protected override void DeclareProperties()
        {
            Property<String>("FQDN", 0x0003003B, "");
            Property<Byte>("Hops", 0x0003003C, 0);
            Property<Byte>("MaxSeconds", 0x0003003D, 0);
            Property<String>("Message", 0x00030031, "");
            Property<Byte>("NetworkPort", 0x0003003E, 0);
            Property<UInt16>("Port", 0x00030036, 0);
            Property<bool>("SuccessStatus", 0x00030011, false);
            Property<UInt32>("Type", 0x0003003F, 0);
        }

        public String FQDN
        {
            get { return Get<String>("FQDN"); }
            set { Set("FQDN", value); }
        }

        public Byte Hops
        {
            get { return Get<Byte>("Hops"); }
            set { Set("Hops", value); }
        }

        public Byte MaxSeconds
        {
            get { return Get<Byte>("MaxSeconds"); }
            set { Set("MaxSeconds", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Byte NetworkPort
        {
            get { return Get<Byte>("NetworkPort"); }
            set { Set("NetworkPort", value); }
        }

        public UInt16 Port
        {
            get { return Get<UInt16>("Port"); }
            set { Set("Port", value); }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public UInt32 Type
        {
            get { return Get<UInt32>("Type"); }
            set { Set("Type", value); }
        }
    }

    public partial class CConnection
    {

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    public partial class CDelay
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("DelayTiming", 0x000300FC, 0);
            Property<Byte>("Enable", 0x00030030, 0);
        }

        public Byte DelayTiming
        {
            get { return Get<Byte>("DelayTiming"); }
            set { Set("DelayTiming", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }
    }

    public partial class CDeleteFiles
    {

        public CDeleteFiles(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CDialog20DeviceProps
    {

        public CDialogMicrophone[] DialogMicrophone
        {
            get { return GetArray<CDialogMicrophone>("DialogMicrophone"); }
            set { SetArray("DialogMicrophone", value); }
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }
    }

    public partial class CDialog20Transmitter
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("BodyPackTXControlsLock", 0x0003005E, 0);
            Property<Byte>("BoundaryButtonMode", 0x0003005F, 0);
            Property<Byte>("HandheldTXControlsLock", 0x00030060, 0);
            Property<Byte>("LEDMode", 0x0003004A, 0);
            Property<Byte>("LowCut", 0x00030061, 0);
            Property<Byte>("MuteMode", 0x00030062, 0);
            Property<Byte>("PodiumButtonMode", 0x00030063, 0);
            Property<Byte>("PowerSwitchMode", 0x00030064, 0);
            Property<Byte>("RFStandbyMode", 0x00030065, 0);
            Property<Byte>("TransmitRFPower", 0x00030066, 0);
            Property<Byte>("TransmitterType", 0x00030067, 0);
        }

        public Byte BodyPackTXControlsLock
        {
            get { return Get<Byte>("BodyPackTXControlsLock"); }
            set { Set("BodyPackTXControlsLock", value); }
        }

        public Byte BoundaryButtonMode
        {
            get { return Get<Byte>("BoundaryButtonMode"); }
            set { Set("BoundaryButtonMode", value); }
        }

        public Byte HandheldTXControlsLock
        {
            get { return Get<Byte>("HandheldTXControlsLock"); }
            set { Set("HandheldTXControlsLock", value); }
        }

        public Byte LEDMode
        {
            get { return Get<Byte>("LEDMode"); }
            set { Set("LEDMode", value); }
        }

        public Byte LowCut
        {
            get { return Get<Byte>("LowCut"); }
            set { Set("LowCut", value); }
        }

        public Byte MuteMode
        {
            get { return Get<Byte>("MuteMode"); }
            set { Set("MuteMode", value); }
        }

        public Byte PodiumButtonMode
        {
            get { return Get<Byte>("PodiumButtonMode"); }
            set { Set("PodiumButtonMode", value); }
        }

        public Byte PowerSwitchMode
        {
            get { return Get<Byte>("PowerSwitchMode"); }
            set { Set("PowerSwitchMode", value); }
        }

        public Byte RFStandbyMode
        {
            get { return Get<Byte>("RFStandbyMode"); }
            set { Set("RFStandbyMode", value); }
        }

        public Byte TransmitRFPower
        {
            get { return Get<Byte>("TransmitRFPower"); }
            set { Set("TransmitRFPower", value); }
        }

        public Byte TransmitterType
        {
            get { return Get<Byte>("TransmitterType"); }
            set { Set("TransmitterType", value); }
        }
    }

    public partial class CDialog360DeviceProps
    {

        protected override void DeclareProperties()
        {
            Property<UInt32>("DID", 0x00030068, 0);
            Property<Byte>("EnableFTP", 0x00030069, 0);
            ChildArray<CEthernetValues>("EthernetValues");
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            Property<String>("SerialNumber", 0x00030008, "");
            Property<String>("VirtualDID", 0x0003006A, "");
        }

        public UInt32 DID
        {
            get { return Get<UInt32>("DID"); }
            set { Set("DID", value); }
        }

        public Byte EnableFTP
        {
            get { return Get<Byte>("EnableFTP"); }
            set { Set("EnableFTP", value); }
        }

        public CEthernetValues[] EthernetValues
        {
            get { return GetArray<CEthernetValues>("EthernetValues"); }
            set { SetArray("EthernetValues", value); }
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }
    }

    public partial class CDialog360MicDeviceProps
    {

        protected override void DeclareProperties()
        {
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            Property<String>("SerialNumber", 0x00030008, "");
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    public partial class CDialog360Microphone
    {

        protected override void DeclareProperties()
        {
            ChildArray<CBFZone>("BFZone");
            Property<Byte>("BeamPattern", 0x0003006B, 0);
            Property<Byte>("BeamRotation", 0x00030014, 0);
            Property<Byte>("CeilingHeight", 0x00030015, 0);
            Property<Byte>("CoverageSize", 0x00030017, 0);
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Decimal>("HoldTime", 0x0003001A, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("MuteBrightness", 0x0003001D, 0);
            Property<Byte>("MuteColor", 0x0003001E, 0);
            Property<Byte>("MuteLedBlinkMode", 0x0003001F, 0);
            Property<Decimal>("OffAttenuation", 0x00030020, 0m);
            Property<Byte>("PoeSwitchPosition", 0x00030021, 0);
            Property<Byte>("Sensitivity", 0x00030023, 0);
            Property<Byte>("SetHighPass", 0x00030024, 0);
            Property<Byte>("SetHumFilter", 0x00030025, 0);
            Property<Byte>("SetLowPass", 0x00030026, 0);
            Property<Byte>("UnMuteBrightness", 0x00030027, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x00030028, 0);
            Property<Byte>("UnmuteColor", 0x00030029, 0);
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }

        public Byte BeamPattern
        {
            get { return Get<Byte>("BeamPattern"); }
            set { Set("BeamPattern", value); }
        }

        public Byte BeamRotation
        {
            get { return Get<Byte>("BeamRotation"); }
            set { Set("BeamRotation", value); }
        }

        public Byte CeilingHeight
        {
            get { return Get<Byte>("CeilingHeight"); }
            set { Set("CeilingHeight", value); }
        }

        public Byte CoverageSize
        {
            get { return Get<Byte>("CoverageSize"); }
            set { Set("CoverageSize", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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

        public Decimal HoldTime
        {
            get { return Get<Decimal>("HoldTime"); }
            set { Set("HoldTime", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public Decimal OffAttenuation
        {
            get { return Get<Decimal>("OffAttenuation"); }
            set { Set("OffAttenuation", value); }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public Byte Sensitivity
        {
            get { return Get<Byte>("Sensitivity"); }
            set { Set("Sensitivity", value); }
        }

        public Byte SetHighPass
        {
            get { return Get<Byte>("SetHighPass"); }
            set { Set("SetHighPass", value); }
        }

        public Byte SetHumFilter
        {
            get { return Get<Byte>("SetHumFilter"); }
            set { Set("SetHumFilter", value); }
        }

        public Byte SetLowPass
        {
            get { return Get<Byte>("SetLowPass"); }
            set { Set("SetLowPass", value); }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }
    }

    public partial class CDialog360SpeakerOutput
    {

        protected override void DeclareProperties()
        {
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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
    }

    public partial class CDialogMicrophone
    {

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    public partial class CDiscovery
    {

        public CDiscovery(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CDivider
    {

        protected override void DeclareProperties()
        {
            Property<bool>("DefaultClosed", 0x0003006E, false);
            Property<bool>("DividerOpenOnHigh", 0x0003006F, false);
            Property<UInt32>("GPIOPinID", 0x00030070, 0);
            Property<Decimal>("Left", 0x00030071, 0m);
        }

        public bool DefaultClosed
        {
            get { return Get<bool>("DefaultClosed"); }
            set { Set("DefaultClosed", value); }
        }

        public bool DividerOpenOnHigh
        {
            get { return Get<bool>("DividerOpenOnHigh"); }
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

        public UInt32[] SubroomsToLeft { get; set; } = new UInt32[16];

        public UInt32[] SubroomsToRight { get; set; } = new UInt32[16];
    }

    public partial class CDividerStateChange
    {

        public CDividerStateChange(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    /// <summary>
    /// RoomR object DotOneX of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CDotOneX : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3100; } }

        public CDotOneX()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDotOneX(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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

        protected override void DeclareProperties()
        {
            Property<String>("AnonymousIdentity", 0x000300FD, "");
            Child<CCertificate>("CaCert");
            Child<CCertificate>("ClientCert");
            Property<Byte>("DotOneXAuthType", 0x000300FE, 0);
            Property<Byte>("Enable", 0x00030030, 0);
            Property<String>("Identity", 0x000300FF, "");
            Property<Byte>("InnerAuthentication", 0x00030100, 0);
            Property<Byte>("PEAPVersion", 0x00030101, 0);
            Property<String>("Password", 0x00030040, "");
            Child<CCertificate>("PrivateKey");
            Property<String>("PrivateKeyPassword", 0x00030102, "");
            Property<String>("Username", 0x00030103, "");
        }

        public String AnonymousIdentity
        {
            get { return Get<String>("AnonymousIdentity"); }
            set { Set("AnonymousIdentity", value); }
        }

        public CCertificate CaCert
        {
            get { return GetChild<CCertificate>("CaCert"); }
            set { SetChild("CaCert", value); }
        }

        public CCertificate ClientCert
        {
            get { return GetChild<CCertificate>("ClientCert"); }
            set { SetChild("ClientCert", value); }
        }

        public Byte DotOneXAuthType
        {
            get { return Get<Byte>("DotOneXAuthType"); }
            set { Set("DotOneXAuthType", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Identity
        {
            get { return Get<String>("Identity"); }
            set { Set("Identity", value); }
        }

        public Byte InnerAuthentication
        {
            get { return Get<Byte>("InnerAuthentication"); }
            set { Set("InnerAuthentication", value); }
        }

        public Byte PEAPVersion
        {
            get { return Get<Byte>("PEAPVersion"); }
            set { Set("PEAPVersion", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public CCertificate PrivateKey
        {
            get { return GetChild<CCertificate>("PrivateKey"); }
            set { SetChild("PrivateKey", value); }
        }

        public String PrivateKeyPassword
        {
            get { return Get<String>("PrivateKeyPassword"); }
            set { Set("PrivateKeyPassword", value); }
        }

        public String Username
        {
            get { return Get<String>("Username"); }
            set { Set("Username", value); }
        }
    }

    /// <summary>
    /// Command EthernetUpdateCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CEthernetUpdateCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.EthernetUpdateCmd; } }

        public CEthernetUpdateCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CEthernetUpdateCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CEthernetUpdateCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.EthernetUpdateCmd; }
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

        protected override void DeclareProperties()
        {
            Property<String>("Message", 0x00030031, "");
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }
    }

    public partial class CEthernetValues
    {

        public String DomainName
        {
            get { return Get<String>("DomainName"); }
            set { Set("DomainName", value); }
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
    }

    public partial class CEventAction
    {

        public CEventCommand EventCommand
        {
            get { return GetChild<CEventCommand>("EventCommand"); }
            set { SetChild("EventCommand", value); }
        }

        public UInt32 EventID
        {
            get { return Get<UInt32>("EventID"); }
            set { Set("EventID", value); }
        }
    }

    /// <summary>
    /// RoomR object EventCommand of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CEventCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3107; } }

        public CEventCommand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CEventCommand(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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

        protected override void DeclareProperties()
        {
            Property<Byte>("CmdLength", 0x00030104, 0);
        }

        public Byte CmdLength
        {
            get { return Get<Byte>("CmdLength"); }
            set { Set("CmdLength", value); }
        }

        public Byte[] Cmd { get; set; } = new Byte[0];
    }

    public partial class CFader
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CFirmwareUpdate
    {

        public String BinaryFilename { get; set; }
    }

    /// <summary>
    /// Command FullEraseCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CFullEraseCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FullEraseCmd; } }

        public CFullEraseCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFullEraseCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CFullEraseCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.FullEraseCmd; }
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

        protected override void DeclareProperties()
        {
            Property<String>("Message", 0x00030031, "");
            Property<Byte>("Step", 0x0003007F, 0);
            Property<bool>("SuccessStatus", 0x00030011, false);
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public Byte Step
        {
            get { return Get<Byte>("Step"); }
            set { Set("Step", value); }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    public partial class CGPIOPin
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("GPIOPinType", 0x00030080, 0);
            Property<UInt32>("IDofDevice", 0x00030081, 0);
        }

        public Byte GPIOPinType
        {
            get { return Get<Byte>("GPIOPinType"); }
            set { Set("GPIOPinType", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }
    }

    public partial class CGatingGroupMembership
    {

        public CGatingGroupMembership(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        protected override void DeclareProperties()
        {
            Property<bool>("AddToList", 0x00030089, false);
            Property<UInt32>("GroupID", 0x0003008A, 0);
        }

        public bool AddToList
        {
            get { return Get<bool>("AddToList"); }
            set { Set("AddToList", value); }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }
    }

    public partial class CGatingGroupProps
    {

        public Decimal DuckerAttenuation
        {
            get { return Get<Decimal>("DuckerAttenuation"); }
            set { Set("DuckerAttenuation", value); }
        }

        public Byte DuckerChairmanEnable
        {
            get { return Get<Byte>("DuckerChairmanEnable"); }
            set { Set("DuckerChairmanEnable", value); }
        }

        public UInt32 GatingGroupID
        {
            get { return Get<UInt32>("GatingGroupID"); }
            set { Set("GatingGroupID", value); }
        }

        public COutputRefCpt[] MicIDs
        {
            get { return GetArray<COutputRefCpt>("MicIDs"); }
            set { SetArray("MicIDs", value); }
        }
    }

    public partial class CGetLiveValues
    {

        public String BinaryFilename { get; set; }
    }

    public partial class CGetLog
    {

        public String BinaryFilename { get; set; }
    }

    public partial class CGetSystemFileCmd
    {

        public String Name { get; set; }
    }

    public partial class CHornFilterCmd
    {

        public CHornFilterCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CHuddleAuxReceive
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CHuddleAuxTransmit
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CHuddleDeviceProps
    {

        public Byte EnableFTP
        {
            get { return Get<Byte>("EnableFTP"); }
            set { Set("EnableFTP", value); }
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }
    }

    public partial class CHuddleLineInput
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Child<CSignalGenerator>("SignalGenerator");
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

        public CSignalGenerator SignalGenerator
        {
            get { return GetChild<CSignalGenerator>("SignalGenerator"); }
            set { SetChild("SignalGenerator", value); }
        }
    }

    public partial class CHuddleMicrophone
    {

        protected override void DeclareProperties()
        {
            Child<CAutomaticGainControl>("AGC");
            Property<Byte>("AgcAlcMode", 0x00030012, 0);
            Property<Byte>("CoarseGain", 0x000000E7, 0);
            Property<Byte>("EchoCancelEnable", 0x00030095, 0);
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGate>("Gate");
            Property<Byte>("Mute", 0x00030004, 0);
            Child<CNoiseCancellation>("NoiseCancellation");
            Property<Byte>("NonLinearProcessing", 0x0003000F, 0);
            Property<Byte>("PhantomPowerEnable", 0x00030005, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0x00030096, 0);
            Property<Byte>("PushToTalkEnable", 0x00030097, 0);
            Property<Decimal>("PushToTalkThreshold", 0x00030098, 0m);
            Property<Decimal>("RefGain", 0x00030022, 0m);
            Child<CSignalGenerator>("SignalGenerator");
        }

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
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

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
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

        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return GetChild<CSignalGenerator>("SignalGenerator"); }
            set { SetChild("SignalGenerator", value); }
        }
    }

    public partial class CHuddleOutput
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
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
    }

    public partial class CHuddleProcBlock
    {

        protected override void DeclareProperties()
        {
            Child<CDelay>("DelayObject");
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CHuddleCompressor>("HuddleCompressor");
            Property<Byte>("Mute", 0x00030004, 0);
        }

        public CDelay DelayObject
        {
            get { return GetChild<CDelay>("DelayObject"); }
            set { SetChild("DelayObject", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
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

        public CHuddleCompressor HuddleCompressor
        {
            get { return GetChild<CHuddleCompressor>("HuddleCompressor"); }
            set { SetChild("HuddleCompressor", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    public partial class CHuddleSpeakerOutput
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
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
    }

    public partial class CIdentify
    {

        public CIdentify(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public bool Query
        {
            get { return Get<bool>("Query"); }
            set { Set("Query", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    public partial class CMacroDelay
    {

        public CMacroDelay(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CMacroDelaySec
    {

        public CMacroDelaySec(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        protected override void DeclareProperties()
        {
            Property<UInt16>("Delay", 0x0003011D, 0);
        }

        public UInt16 Delay
        {
            get { return Get<UInt16>("Delay"); }
            set { Set("Delay", value); }
        }
    }

    public partial class CManualCameraCmd
    {

        public CManualCameraCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Byte CameraControlEnum { get; set; }

        public Byte Number { get; set; }
    }

    public partial class CMatrixCmd
    {

        public CMatrixCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public enum ECptType : byte
        {
            CPT = 1,
        }

        public enum ESwcType : byte
        {
            SWC = 2,
        }

        // A plain crosspoint command is type 0 and a reference command type 1, as the converters
        // of version 8 write and read them.
        public enum EMatrixCmdType : byte
        {
            MTX = 0,
        }

        public enum EMatrixCmd : byte
        {
            ReferenceChange = 1,
        }

        public bool Query
        {
            get { return Get<bool>("Query"); }
            set { Set("Query", value); }
        }
    }

    public partial class CMicrophone
    {

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public UInt32 ChannelSourceID
        {
            get { return Get<UInt32>("ChannelSourceID"); }
            set { Set("ChannelSourceID", value); }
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

        public CMicDelay MicDelay
        {
            get { return GetChild<CMicDelay>("MicDelay"); }
            set { SetChild("MicDelay", value); }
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
    }

    /// <summary>
    /// Command NetworkUpdateCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CNetworkUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.NetworkUpdateCmd; } }

        public CNetworkUpdate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CNetworkUpdate(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CNetworkUpdate(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.NetworkUpdateCmd; }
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

        public enum ENetworkType : byte
        {
            WIRED = 1,
            WIRELESS = 2,
            LTE = 3,
        }

        protected override void DeclareProperties()
        {
            Property<Byte>("NetworkType", 0x000300A4, 0);
        }

        public Byte NetworkType
        {
            get { return Get<Byte>("NetworkType"); }
            set { Set("NetworkType", value); }
        }
    }

    public partial class CNoiseCancellation
    {

        public Decimal NoiseCancellationDepth
        {
            get { return Get<Decimal>("NoiseCancellationDepth"); }
            set { Set("NoiseCancellationDepth", value); }
        }
    }

    public partial class COutput
    {

        public UInt32 ChannelDeliveryID
        {
            get { return Get<UInt32>("ChannelDeliveryID"); }
            set { Set("ChannelDeliveryID", value); }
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
    }

    public partial class COutputGR
    {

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
    }

    public partial class CPartitionPresetChange
    {

        public CPartitionPresetChange(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        protected override void DeclareProperties()
        {
            Property<Byte>("PartitionActive", 0x000300AD, 0);
            Property<String>("PartitionName", 0x000300AE, "");
            Property<UInt32>("RoomID", 0x00030076, 0);
        }

        public Byte PartitionActive
        {
            get { return Get<Byte>("PartitionActive"); }
            set { Set("PartitionActive", value); }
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
    }

    public partial class CPhysicalComponent
    {

        public Byte DeviceType
        {
            get { return Get<Byte>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }
    }

    public partial class CProcBlock
    {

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
    }

    public partial class CRFScanCmd
    {

        public CRFScanCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        protected override void DeclareProperties()
        {
            Property<Byte>("Enable", 0x00030030, 0);
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public Byte[] SignalStrength { get; set; } = new Byte[64];
    }

    public partial class CSMTP
    {

        protected override void DeclareProperties()
        {
            Property<String>("EmailGroup", 0x00030113, "");
            Property<String>("EmailRoute", 0x00030114, "");
            Property<Boolean>("UseSMTP", 0x00030115, false);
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

    public partial class CSNMPSettings
    {

        protected override void DeclareProperties()
        {
            Property<String>("ManagerIP", 0x00030116, "");
            Property<Int32>("ManagerPort", 0x00030117, 0);
            Property<String>("PrivateCommunity", 0x00030118, "");
            Property<String>("PublicCommunity", 0x00030119, "");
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
    }

    public partial class CSerialPort
    {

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
    }

    public partial class CSetRelativeValue
    {

        public CSetRelativeValue(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CSetSystemFileCmd
    {

        public String Name { get; set; }
    }

    public partial class CSignalGenerator
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("Amplitude", 0x0003011A, 0);
            Property<Byte>("Enable", 0x00030030, 0);
            Property<Decimal>("Frequency", 0x00030092, 0m);
            Property<Byte>("SignalGeneratorType", 0x0003011B, 0);
        }

        public Byte Amplitude
        {
            get { return Get<Byte>("Amplitude"); }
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
    }

    public partial class CSpeakerOutput
    {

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
    }

    public partial class CStackChanged
    {

        public CStackChanged(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        protected override void DeclareProperties()
        {
            Property<UInt16>("DeviceType", 0x00030094, 0);
            Property<Byte>("StackChangedEvent", 0x000300B9, 0);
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
    }

    public partial class CStackDateTimeCmd
    {

        public CStackDateTimeCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CStackSettings
    {

        protected override void DeclareProperties()
        {
            Child<CDotOneX>("DotOneX");
            Property<Byte>("HighChannelCLinkCount", 0x000300BC, 0);
            Property<String>("NTP_Server1", 0x000300BD, "");
            Property<String>("NTP_Server2", 0x000300BE, "");
            Property<String>("NtpClockMaster", 0x000300BF, "");
            Property<String>("Password", 0x00030040, "");
            Child<CSMTP>("SMTP");
            Child<CSNMPSettings>("SNMPSettings");
            Property<String>("StackName", 0x000300C0, "");
            Property<String>("TimeZone", 0x000300C1, "");
            Property<Boolean>("UseDaylightSavings", 0x000300C2, false);
            Property<String>("UserName", 0x000300C3, "");
        }

        public CDotOneX DotOneX
        {
            get { return GetChild<CDotOneX>("DotOneX"); }
            set { SetChild("DotOneX", value); }
        }

        public Byte HighChannelCLinkCount
        {
            get { return Get<Byte>("HighChannelCLinkCount"); }
            set { Set("HighChannelCLinkCount", value); }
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

        public String NtpClockMaster
        {
            get { return Get<String>("NtpClockMaster"); }
            set { Set("NtpClockMaster", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public CSMTP SMTP
        {
            get { return GetChild<CSMTP>("SMTP"); }
            set { SetChild("SMTP", value); }
        }

        public CSNMPSettings SNMPSettings
        {
            get { return GetChild<CSNMPSettings>("SNMPSettings"); }
            set { SetChild("SNMPSettings", value); }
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

        public String UserName
        {
            get { return Get<String>("UserName"); }
            set { Set("UserName", value); }
        }
    }

    public partial class CStandardMicrophone
    {

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public UInt32 ChannelSourceID
        {
            get { return Get<UInt32>("ChannelSourceID"); }
            set { Set("ChannelSourceID", value); }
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

        public CMicDelay MicDelay
        {
            get { return GetChild<CMicDelay>("MicDelay"); }
            set { SetChild("MicDelay", value); }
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
    }

    public partial class CSubroom
    {

        protected override void DeclareProperties()
        {
            Property<bool>("IsAtomicSubroom", 0x000300C4, false);
        }

        public bool IsAtomicSubroom
        {
            get { return Get<bool>("IsAtomicSubroom"); }
            set { Set("IsAtomicSubroom", value); }
        }
    }

    public partial class CTelcoConfig
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("AudibleHookIndicationEnable", 0x000300C5, 0);
            Property<Decimal>("AudibleHookIndicationLevel", 0x000300C6, 0m);
            Property<Byte>("AutoAnswerRings", 0x000300C7, 0);
            Property<Byte>("AutoDisconnect", 0x000300C8, 0);
            Property<Byte>("CountryCode", 0x000300C9, 0);
            Property<Decimal>("DTMFLevel", 0x000300CA, 0m);
            Property<Decimal>("DialToneLevel", 0x000300CB, 0m);
            Property<Byte>("HookFlashDuration", 0x000300CC, 0);
            Property<String>("LocalNumber", 0x000300CD, "");
            Property<String>("RingCadence", 0x000300CE, "");
            Property<Decimal>("RingOffTime", 0x000300CF, 0m);
            Property<Decimal>("RingOnTime", 0x000300D0, 0m);
            Property<Byte>("RingerEnable", 0x000300D1, 0);
            Property<Decimal>("RingerLevel", 0x000300D2, 0m);
            Property<Byte>("RingerSelection", 0x000300D3, 0);
            Property<Byte>("TelcoAdaptMode", 0x000300D4, 0);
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

        public Byte HookFlashDuration
        {
            get { return Get<Byte>("HookFlashDuration"); }
            set { Set("HookFlashDuration", value); }
        }

        public String LocalNumber
        {
            get { return Get<String>("LocalNumber"); }
            set { Set("LocalNumber", value); }
        }

        public String RingCadence
        {
            get { return Get<String>("RingCadence"); }
            set { Set("RingCadence", value); }
        }

        public Decimal RingOffTime
        {
            get { return Get<Decimal>("RingOffTime"); }
            set { Set("RingOffTime", value); }
        }

        public Decimal RingOnTime
        {
            get { return Get<Decimal>("RingOnTime"); }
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

    public partial class CTelcoReceive
    {

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public Byte ClearEffectEnable
        {
            get { return Get<Byte>("ClearEffectEnable"); }
            set { Set("ClearEffectEnable", value); }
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

        public Decimal ReceiveBoostLevel
        {
            get { return Get<Decimal>("ReceiveBoostLevel"); }
            set { Set("ReceiveBoostLevel", value); }
        }
    }

    public partial class CTelcoTransmit
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CTimedEvent
    {

        protected override void DeclareProperties()
        {
            Property<String>("EndDate", 0x000300D7, "");
            Property<UInt16>("EndTime", 0x000300D8, 0);
            Property<Byte>("EventType", 0x0003007C, 0);
            Property<Byte>("MonthlyRecurrenceType", 0x000300D9, 0);
            Property<String>("StartDate", 0x000300DA, "");
            Property<UInt16>("StartTime", 0x000300DB, 0);
            Property<Byte>("WeekdayRecurrence", 0x000300DC, 0);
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

        public Byte EventType
        {
            get { return Get<Byte>("EventType"); }
            set { Set("EventType", value); }
        }

        public Byte MonthlyRecurrenceType
        {
            get { return Get<Byte>("MonthlyRecurrenceType"); }
            set { Set("MonthlyRecurrenceType", value); }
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
    }

    public partial class CTransferFile
    {

        public String BinaryFilename { get; set; }

        public bool UseFTP { get; set; }
    }

    public partial class CTruthConfig
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("TruthConfigState", 0x000300DD, 0);
        }

        public CLocationID CameraPresetLocationID { get; set; } = new CLocationID();

        public CLocationID ControllerLocationID { get; set; } = new CLocationID();

        public Byte TruthConfigState
        {
            get { return Get<Byte>("TruthConfigState"); }
            set { Set("TruthConfigState", value); }
        }
    }

    public partial class CUsbReceive
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CUsbReceiveExp
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CUsbTransmit
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CUsbTransmitExp
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CVTable
    {

        public bool Offline { get; set; }
    }

    public partial class CVTablePlink
    {

        public UInt32 D20Type { get; set; }
    }

    public partial class CVersionCmd
    {

        public CVersionCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CVoiceLift
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGate>("Gate");
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("RouteType", 0x000300E1, 0);
            ChildArray<CZone>("Zone");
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

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte RouteType
        {
            get { return Get<Byte>("RouteType"); }
            set { Set("RouteType", value); }
        }

        public CZone[] Zone
        {
            get { return GetArray<CZone>("Zone"); }
            set { SetArray("Zone", value); }
        }
    }

    public partial class CVoipBase
    {

        public String DNSServer1
        {
            get { return Get<String>("DNSServer1"); }
            set { Set("DNSServer1", value); }
        }

        public String DNSServer2
        {
            get { return Get<String>("DNSServer2"); }
            set { Set("DNSServer2", value); }
        }

        public String DNSServer3
        {
            get { return Get<String>("DNSServer3"); }
            set { Set("DNSServer3", value); }
        }

        public String DNSServer4
        {
            get { return Get<String>("DNSServer4"); }
            set { Set("DNSServer4", value); }
        }

        public String FQDN
        {
            get { return Get<String>("FQDN"); }
            set { Set("FQDN", value); }
        }

        public Byte VoipAutoConfigEnable
        {
            get { return Get<Byte>("VoipAutoConfigEnable"); }
            set { Set("VoipAutoConfigEnable", value); }
        }

        public Byte VoipAutoConfigOnBoot
        {
            get { return Get<Byte>("VoipAutoConfigOnBoot"); }
            set { Set("VoipAutoConfigOnBoot", value); }
        }

        public String VoipAutoConfigPassword
        {
            get { return Get<String>("VoipAutoConfigPassword"); }
            set { Set("VoipAutoConfigPassword", value); }
        }

        public String VoipAutoConfigUserName
        {
            get { return Get<String>("VoipAutoConfigUserName"); }
            set { Set("VoipAutoConfigUserName", value); }
        }
    }

    public partial class CVoipPhone
    {

        protected override void DeclareProperties()
        {
            Property<Byte>("ActiveRingtone", 0x000300EA, 0);
            Property<Byte>("AutoAnswerEnable", 0x000300EB, 0);
            Property<String>("DisplayName", 0x000300EC, "");
            Property<String>("PrimaryPassword", 0x000300ED, "");
            Property<String>("PrimaryUserName", 0x000300EE, "");
            Property<String>("SecondaryPassword", 0x000300EF, "");
            Property<String>("SecondaryUserName", 0x000300F0, "");
        }

        public Byte ActiveRingtone
        {
            get { return Get<Byte>("ActiveRingtone"); }
            set { Set("ActiveRingtone", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public String DisplayName
        {
            get { return Get<String>("DisplayName"); }
            set { Set("DisplayName", value); }
        }

        public String PrimaryPassword
        {
            get { return Get<String>("PrimaryPassword"); }
            set { Set("PrimaryPassword", value); }
        }

        public String PrimaryUserName
        {
            get { return Get<String>("PrimaryUserName"); }
            set { Set("PrimaryUserName", value); }
        }

        public String SecondaryPassword
        {
            get { return Get<String>("SecondaryPassword"); }
            set { Set("SecondaryPassword", value); }
        }

        public String SecondaryUserName
        {
            get { return Get<String>("SecondaryUserName"); }
            set { Set("SecondaryUserName", value); }
        }
    }

    public partial class CVoipReceive
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    public partial class CVoipTransmit
    {

        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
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
    }

    /// <summary>
    /// RoomR object Zone of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CZone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3102; } }

        public CZone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CZone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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

        protected override void DeclareProperties()
        {
            Property<Decimal>("Attenuation", 0x00030042, 0m);
            Property<Byte>("Enable", 0x00030030, 0);
        }

        public Decimal Attenuation
        {
            get { return Get<Decimal>("Attenuation"); }
            set { Set("Attenuation", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }
    }

    /// <summary>
    /// RoomR object CTSpeaker of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCTSpeaker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3103; } }

        public CCTSpeaker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCTSpeaker(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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
    }

    /// <summary>
    /// RoomR object CTHSpeaker of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCTHSpeaker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3104; } }

        public CCTHSpeaker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCTHSpeaker(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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
    }

    /// <summary>
    /// RoomR object CT2Speaker of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCT2Speaker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3105; } }

        public CCT2Speaker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCT2Speaker(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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
    }

    /// <summary>
    /// RoomR object Camera of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCamera : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3106; } }

        public CCamera()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCamera(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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
    }

    public partial class CDanteGlobalPortCmd
    {

        public CDanteGlobalPortCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CDisconnect
    {

        public CDisconnect(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CFileContainer
    {

        public CFileContainer(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CGpioOutputPinUpdate
    {

        public CGpioOutputPinUpdate(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CHeartBeat
    {

        public CHeartBeat(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CSignalGeneratorCmd
    {

        public CSignalGeneratorCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CSystemDefault
    {

        public CSystemDefault(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CSystemReset
    {

        public CSystemReset(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CSystemShutdown
    {

        public CSystemShutdown(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }
}
