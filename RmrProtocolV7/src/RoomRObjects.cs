using System;

namespace RmrProtocol_V7
{
    /// <summary>
    /// RoomR object AdaptiveVolume of protocol version 7.
    /// </summary>
    public class CAdaptiveVolume : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AdaptiveVolume; } }

        public CAdaptiveVolume()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AdaptiveVolumeRatio", 0x00070001, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("Threshold", 0x00010053, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object AudioConfiguration of protocol version 7.
    /// </summary>
    public class CAudioConfiguration : CConfig
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AudioConfiguration; } }

        public CAudioConfiguration()
        {
        }
    }

    /// <summary>
    /// RoomR object AudioPresence of protocol version 7.
    /// </summary>
    public class CAudioPresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AudioPresence; } }

        public CAudioPresence()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("PresenceValue", 0x000000C1, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object AutomaticGainControl of protocol version 7.
    /// </summary>
    public class CAutomaticGainControl : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AutomaticGainControl; } }

        public CAutomaticGainControl()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt16>("Attack", 0x00010160, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("Target", 0x00070004, 0);
            Property<Decimal>("Threshold", 0x00010053, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object AuxReceive of protocol version 7.
    /// </summary>
    public class CAuxReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AuxReceive; } }

        public CAuxReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object AuxTransmit of protocol version 7.
    /// </summary>
    public class CAuxTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.AuxTransmit; } }

        public CAuxTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object BFZone of protocol version 7.
    /// </summary>
    public class CBFZone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.BFZone; } }

        public CBFZone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010246, 0);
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
    }

    /// <summary>
    /// RoomR object BasicMicrophone of protocol version 7.
    /// </summary>
    public class CBasicMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.BasicMicrophone; } }

        public CBasicMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AGCEnable", 0x00070005, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Byte>("CoarseGain", 0x000100A5, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("PhantomPowerEnable", 0x000100A3, 0);
            Location();
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CFilter>("Filter", 4);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AGCEnable
        {
            get { return Get<Byte>("AGCEnable"); }
            set { Set("AGCEnable", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public CAutomaticGainControl AGC
        {
            get { return Get<CAutomaticGainControl>("AGC"); }
            set { Set("AGC", value); }
        }

        public CGate Gate
        {
            get { return Get<CGate>("Gate"); }
            set { Set("Gate", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return Get<CNoiseCancellation>("NoiseCancellation"); }
            set { Set("NoiseCancellation", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object BeamForm2DeviceProps of protocol version 7.
    /// </summary>
    public class CBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.BeamForm2DeviceProps; } }

        public CBeamForm2DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<UInt16>("VirtualConnectorIndex", 0x00010267, 0);
            Property<Int16>("BeamConfiguration", 0x00070006, 0);
            Property<String>("PLinkDeviceTypeName", 0x00010262, "");
            Property<Byte>("PLinkOrder", 0x000000EE, 0);
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<Byte>("FWPLinkOrder", 0x00010240, 0);
            Location();
            Child<CBeamFormingMicrophone>("BeamFormingMicrophone");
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

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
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

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public CBeamFormingMicrophone BeamFormingMicrophone
        {
            get { return Get<CBeamFormingMicrophone>("BeamFormingMicrophone"); }
            set { Set("BeamFormingMicrophone", value); }
        }
    }

    /// <summary>
    /// RoomR object BeamFormingMicrophone of protocol version 7.
    /// </summary>
    public class CBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.BeamFormingMicrophone; } }

        public CBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("BFMode", 0x00000062, 0);
            Property<Byte>("AutomaticLevelControlEnable", 0x00010000, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<UInt32>("DeviceID", 0x00010066, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<Byte>("HDEchoCancelEnable", 0x0001005E, 0);
            Property<Byte>("HDEchoCancelMode", 0x00000061, 0);
            Property<Byte>("LedBlinkMode", 0x00070007, 0);
            Property<Byte>("MixerSelection", 0x0000000D, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<String>("MuteOffCommand", 0x00010068, "");
            Property<String>("MuteOnCommand", 0x00010069, "");
            Property<Byte>("NonLinearProcessing", 0x00000011, 0);
            Location();
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CBFZone>("BFZone", 8);
            ChildArray<CFilter>("Filter", 4);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte BFMode
        {
            get { return Get<Byte>("BFMode"); }
            set { Set("BFMode", value); }
        }

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public CGate Gate
        {
            get { return Get<CGate>("Gate"); }
            set { Set("Gate", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return Get<CNoiseCancellation>("NoiseCancellation"); }
            set { Set("NoiseCancellation", value); }
        }

        public CBFZone[] BFZone
        {
            get { return Get<CBFZone[]>("BFZone"); }
            set { Set("BFZone", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object CP2GPIOExpanderDeviceProps of protocol version 7.
    /// </summary>
    public class CCP2GPIOExpanderDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.CP2GPIOExpanderDeviceProps; } }

        public CCP2GPIOExpanderDeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("FWPLinkOrder", 0x00010240, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<String>("PLinkDeviceTypeName", 0x00010262, "");
            Property<Byte>("PLinkOrder", 0x000000EE, 0);
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<UInt16>("VirtualConnectorIndex", 0x00010267, 0);
            Location();
            ChildArray<CGPIOPin>("GPIOPin");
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

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String PLinkDeviceTypeName
        {
            get { return Get<String>("PLinkDeviceTypeName"); }
            set { Set("PLinkDeviceTypeName", value); }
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

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public CGPIOPin[] GPIOPin
        {
            get { return Get<CGPIOPin[]>("GPIOPin"); }
            set { Set("GPIOPin", value); }
        }
    }

    /// <summary>
    /// RoomR object CP2USBExpanderDeviceProps of protocol version 7.
    /// </summary>
    public class CCP2USBExpanderDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.CP2USBExpanderDeviceProps; } }

        public CCP2USBExpanderDeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("FWPLinkOrder", 0x00010261, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<String>("PLinkDeviceTypeName", 0x00010262, "");
            Property<Byte>("PLinkOrder", 0x000000EE, 0);
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<UInt16>("VirtualConnectorIndex", 0x00010267, 0);
            Location();
            ChildArray<CUsbReceive>("UsbReceive");
            ChildArray<CUsbTransmit>("UsbTransmit");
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

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public String PLinkDeviceTypeName
        {
            get { return Get<String>("PLinkDeviceTypeName"); }
            set { Set("PLinkDeviceTypeName", value); }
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

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public CUsbReceive[] UsbReceive
        {
            get { return Get<CUsbReceive[]>("UsbReceive"); }
            set { Set("UsbReceive", value); }
        }

        public CUsbTransmit[] UsbTransmit
        {
            get { return Get<CUsbTransmit[]>("UsbTransmit"); }
            set { Set("UsbTransmit", value); }
        }
    }

    /// <summary>
    /// RoomR object Channel of protocol version 7.
    /// </summary>
    public class CChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Channel; } }

        public CChannel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x00010002, 0);
            Property<Decimal>("GainMin", 0x00010003, 0);
            Property<Byte>("Mute", 0x00010001, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object ChannelConnector of protocol version 7.
    /// </summary>
    public class CChannelConnector : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ChannelConnector; } }

        public CChannelConnector()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("DeviceCardID", 0x00070008, 0);
            Property<UInt16>("DeviceConnectorType", 0x00070009, 0);
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Property<Byte>("Index", 0x0001018F, 0);
            Property<UInt32>("PhysComponentID", 0x0007000A, 0);
            Property<UInt16>("PhysicalComponentType", 0x0007000B, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Property<UInt32>("HostPlinkDeviceID", 0x0007000C, 0);
            Location();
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

        public UInt16 PhysicalComponentType
        {
            get { return Get<UInt16>("PhysicalComponentType"); }
            set { Set("PhysicalComponentType", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public UInt32 HostPlinkDeviceID
        {
            get { return Get<UInt32>("HostPlinkDeviceID"); }
            set { Set("HostPlinkDeviceID", value); }
        }
    }

    /// <summary>
    /// RoomR object Command of protocol version 7.
    /// </summary>
    public class CCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Command; } }

        public CCommand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("CmdLength", 0x00070014, 0);
            Values<Byte>("Cmd", 0x00010114);
            Property<UInt16>("CmdID", 0x00070015, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public UInt16 CmdID
        {
            get { return Get<UInt16>("CmdID"); }
            set { Set("CmdID", value); }
        }
    }

    /// <summary>
    /// RoomR object CommandString of protocol version 7.
    /// </summary>
    public class CCommandString : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.CommandString; } }

        public CCommandString()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("CmdString", 0x00010116, "");
            Location();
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
    }

    /// <summary>
    /// RoomR object ComponentGroup of protocol version 7.
    /// </summary>
    public class CComponentGroup : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ComponentGroup; } }

        public CComponentGroup()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Boolean>("IsSelected", 0x000000A2, false);
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<UInt32>("RoutableComponentGrpType", 0x000100D8, 0);
            Location();
            ChildArray<CIDList>("MemberIDs");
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

        public Boolean IsSelected
        {
            get { return Get<Boolean>("IsSelected"); }
            set { Set("IsSelected", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public UInt32 RoutableComponentGrpType
        {
            get { return Get<UInt32>("RoutableComponentGrpType"); }
            set { Set("RoutableComponentGrpType", value); }
        }

        public CIDList[] MemberIDs
        {
            get { return Get<CIDList[]>("MemberIDs"); }
            set { Set("MemberIDs", value); }
        }
    }

    /// <summary>
    /// RoomR object Compressor of protocol version 7.
    /// </summary>
    public class CCompressor : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Compressor; } }

        public CCompressor()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt16>("Attack", 0x00010160, 0);
            Property<Byte>("CompressorGroup", 0x000000BB, 0);
            Property<Byte>("CompressorRatio", 0x00000021, 0);
            Property<Byte>("DelayEnable", 0x0001017C, 0);
            Property<Decimal>("DelayTime", 0x00000023, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Byte>("GateRatio", 0x00010026, 0);
            Property<UInt16>("Release", 0x00000022, 0);
            Property<Decimal>("Threshold", 0x00010053, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object Config of protocol version 7.
    /// </summary>
    public class CConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Config; } }

        public CConfig()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Location();
            ChildArray<COutputRef>("AECRefs");
            ChildArray<CBasicMicrophone>("BasicMicrophones");
            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            ChildArray<CCrosspoint>("Crosspoints");
            ChildArray<CDanteInput>("DanteInput");
            ChildArray<CDanteOutput>("DanteOutput");
            ChildArray<CEventAction>("EventActions");
            ChildArray<CFader>("Faders");
            ChildArray<CGatingGroupProps>("GatingGroupPropsObjs");
            ChildArray<CInput>("Inputs");
            ChildArray<CMicrophone>("Microphones");
            ChildArray<COutputGR>("OutputGRs");
            ChildArray<COutputRefCustomProps>("OutputRefCustomPropsArray");
            ChildArray<COutputRefProps>("OutputRefPropsArray");
            ChildArray<COutput>("Outputs");
            ChildArray<CProcBlock>("ProcBlocks");
            ChildArray<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<CTelcoReceive>("TelcoReceives");
            ChildArray<CTelcoTransmit>("TelcoTransmits");
            ChildArray<CUsbReceive>("UsbReceives");
            ChildArray<CUsbTransmit>("UsbTransmits");
            ChildArray<CVoipReceive>("VoipReceives");
            ChildArray<CVoipTransmit>("VoipTransmits");
            ChildArray<CAuxReceive>("AuxReceives");
            ChildArray<CAuxTransmit>("AuxTransmits");
            ChildArray<CDialogMicrophone>("DialogMicrophones");
            ChildArray<CVoipReceive>("SkypeReceives");
            ChildArray<CVoipTransmit>("SkypeTransmits");
            ChildArray<CUsbReceiveExp>("UsbReceiveExps");
            ChildArray<CUsbTransmitExp>("UsbTransmitExps");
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

        public COutputRef[] AECRefs
        {
            get { return Get<COutputRef[]>("AECRefs"); }
            set { Set("AECRefs", value); }
        }

        public CBasicMicrophone[] BasicMicrophones
        {
            get { return Get<CBasicMicrophone[]>("BasicMicrophones"); }
            set { Set("BasicMicrophones", value); }
        }

        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get { return Get<CBeamFormingMicrophone[]>("BeamFormingMicrophones"); }
            set { Set("BeamFormingMicrophones", value); }
        }

        public CConvergeMatrixEvent[] ConvergeMatrixEvents
        {
            get { return Get<CConvergeMatrixEvent[]>("ConvergeMatrixEvents"); }
            set { Set("ConvergeMatrixEvents", value); }
        }

        public CCrosspoint[] Crosspoints
        {
            get { return Get<CCrosspoint[]>("Crosspoints"); }
            set { Set("Crosspoints", value); }
        }

        public CDanteInput[] DanteInput
        {
            get { return Get<CDanteInput[]>("DanteInput"); }
            set { Set("DanteInput", value); }
        }

        public CDanteOutput[] DanteOutput
        {
            get { return Get<CDanteOutput[]>("DanteOutput"); }
            set { Set("DanteOutput", value); }
        }

        public CEventAction[] EventActions
        {
            get { return Get<CEventAction[]>("EventActions"); }
            set { Set("EventActions", value); }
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

        public COutputGR[] OutputGRs
        {
            get { return Get<COutputGR[]>("OutputGRs"); }
            set { Set("OutputGRs", value); }
        }

        public COutputRefCustomProps[] OutputRefCustomPropsArray
        {
            get { return Get<COutputRefCustomProps[]>("OutputRefCustomPropsArray"); }
            set { Set("OutputRefCustomPropsArray", value); }
        }

        public COutputRefProps[] OutputRefPropsArray
        {
            get { return Get<COutputRefProps[]>("OutputRefPropsArray"); }
            set { Set("OutputRefPropsArray", value); }
        }

        public COutput[] Outputs
        {
            get { return Get<COutput[]>("Outputs"); }
            set { Set("Outputs", value); }
        }

        public CProcBlock[] ProcBlocks
        {
            get { return Get<CProcBlock[]>("ProcBlocks"); }
            set { Set("ProcBlocks", value); }
        }

        public CSpeakerOutput[] SpeakerOutput
        {
            get { return Get<CSpeakerOutput[]>("SpeakerOutput"); }
            set { Set("SpeakerOutput", value); }
        }

        public CStandardMicrophone[] StandardMicrophone
        {
            get { return Get<CStandardMicrophone[]>("StandardMicrophone"); }
            set { Set("StandardMicrophone", value); }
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

        public CUsbReceive[] UsbReceives
        {
            get { return Get<CUsbReceive[]>("UsbReceives"); }
            set { Set("UsbReceives", value); }
        }

        public CUsbTransmit[] UsbTransmits
        {
            get { return Get<CUsbTransmit[]>("UsbTransmits"); }
            set { Set("UsbTransmits", value); }
        }

        public CVoipReceive[] VoipReceives
        {
            get { return Get<CVoipReceive[]>("VoipReceives"); }
            set { Set("VoipReceives", value); }
        }

        public CVoipTransmit[] VoipTransmits
        {
            get { return Get<CVoipTransmit[]>("VoipTransmits"); }
            set { Set("VoipTransmits", value); }
        }

        public CAuxReceive[] AuxReceives
        {
            get { return Get<CAuxReceive[]>("AuxReceives"); }
            set { Set("AuxReceives", value); }
        }

        public CAuxTransmit[] AuxTransmits
        {
            get { return Get<CAuxTransmit[]>("AuxTransmits"); }
            set { Set("AuxTransmits", value); }
        }

        public CDialogMicrophone[] DialogMicrophones
        {
            get { return Get<CDialogMicrophone[]>("DialogMicrophones"); }
            set { Set("DialogMicrophones", value); }
        }

        public CVoipReceive[] SkypeReceives
        {
            get { return Get<CVoipReceive[]>("SkypeReceives"); }
            set { Set("SkypeReceives", value); }
        }

        public CVoipTransmit[] SkypeTransmits
        {
            get { return Get<CVoipTransmit[]>("SkypeTransmits"); }
            set { Set("SkypeTransmits", value); }
        }

        public CUsbReceiveExp[] UsbReceiveExps
        {
            get { return Get<CUsbReceiveExp[]>("UsbReceiveExps"); }
            set { Set("UsbReceiveExps", value); }
        }

        public CUsbTransmitExp[] UsbTransmitExps
        {
            get { return Get<CUsbTransmitExp[]>("UsbTransmitExps"); }
            set { Set("UsbTransmitExps", value); }
        }
    }

    /// <summary>
    /// RoomR object Connection of protocol version 7.
    /// </summary>
    public class CConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Connection; } }

        public CConnection()
        {
            Property<UInt16>("CommandPort", 0x0007001B, 0);
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<UInt16>("FirmwarePort", 0x0007001C, 0);
            Property<UInt16>("MeterPort", 0x0007001D, 0);
            Property<String>("Password", 0x00010107, "");
            Property<Boolean>("SuccessStatus", 0x0007001E, false);
            Property<String>("UsrName", 0x0007001F, "");
            Location();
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
    /// RoomR object ConnectorsInUse of protocol version 7.
    /// </summary>
    public class CConnectorsInUse : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ConnectorsInUse; } }

        public CConnectorsInUse()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt64>("ConnectorBitFlags", 0x00070020, 0);
            Property<UInt16>("DeviceConnectorType", 0x00070021, 0);
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt64 ConnectorBitFlags
        {
            get { return Get<UInt64>("ConnectorBitFlags"); }
            set { Set("ConnectorBitFlags", value); }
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
    }

    /// <summary>
    /// RoomR object Controller of protocol version 7.
    /// </summary>
    public class CController : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Controller; } }

        public CController()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Property<Byte>("DevicePortIndex", 0x00070022, 0);
            Property<Decimal>("X", 0x00070023, 0);
            Property<Decimal>("Y", 0x00070024, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object ControllerAllocationObj of protocol version 7.
    /// </summary>
    public class CControllerAllocationObj : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ControllerAllocationObj; } }

        public CControllerAllocationObj()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Property<Byte>("PortIndex", 0x00070025, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object ConvMatrixEvtCommand of protocol version 7.
    /// </summary>
    public class CConvMatrixEvtCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ConvMatrixEvtCommand; } }

        public CConvMatrixEvtCommand()
        {
            Property<UInt16>("Index", 0x00010146, 0);
            Property<Boolean>("IsLocalTarget", 0x0001014B, false);
            Property<String>("TargetDevice", 0x00010147, "");
            Property<String>("TextCommand", 0x0001014C, "");
            Location();
            Child<CCommand>("Command");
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

        public CCommand Command
        {
            get { return Get<CCommand>("Command"); }
            set { Set("Command", value); }
        }
    }

    /// <summary>
    /// RoomR object ConvergeMatrixEvent of protocol version 7.
    /// </summary>
    public class CConvergeMatrixEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ConvergeMatrixEvent; } }

        public CConvergeMatrixEvent()
        {
            Property<String>("Description", 0x00010143, "");
            Property<UInt16>("EventID", 0x00010145, 0);
            Location();
            ChildArray<CConvMatrixEvtCommand>("ConvMatrixEvtCommands");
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
    }

    /// <summary>
    /// RoomR object Crosspoint of protocol version 7.
    /// </summary>
    public class CCrosspoint : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Crosspoint; } }

        public CCrosspoint()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Attenuation", 0x000000A5, 0);
            Property<UInt16>("CrosspointType", 0x000100A2, 0);
            Property<UInt32>("InputChannelID", 0x000100A0, 0);
            Property<UInt32>("InputRoutableType", 0x0001009E, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<UInt32>("OutputChannelID", 0x000100A1, 0);
            Property<UInt32>("OutputRoutableType", 0x0001009F, 0);
            Location();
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

        public UInt16 CrosspointType
        {
            get { return Get<UInt16>("CrosspointType"); }
            set { Set("CrosspointType", value); }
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

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public UInt32 OutputChannelID
        {
            get { return Get<UInt32>("OutputChannelID"); }
            set { Set("OutputChannelID", value); }
        }

        public UInt32 OutputRoutableType
        {
            get { return Get<UInt32>("OutputRoutableType"); }
            set { Set("OutputRoutableType", value); }
        }
    }

    /// <summary>
    /// RoomR object DanteCardInfo of protocol version 7.
    /// </summary>
    public class CDanteCardInfo : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DanteCardInfo; } }

        public CDanteCardInfo()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt16>("ChannelCount", 0x000000BD, 0);
            Property<String>("IPAddress", 0x00000024, "");
            Property<UInt16>("LinkStatus", 0x000000BA, 0);
            Property<String>("MacAddress", 0x00000076, "");
            Property<String>("SecondaryIPAddress", 0x0001014D, "");
            Property<UInt16>("SecondaryLinkStatus", 0x00010150, 0);
            Property<String>("SecondaryMacAddress", 0x0001014E, "");
            Location();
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
    }

    /// <summary>
    /// RoomR object DanteInput of protocol version 7.
    /// </summary>
    public class CDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DanteInput; } }

        public CDanteInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Location();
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
    }

    /// <summary>
    /// RoomR object DanteOutput of protocol version 7.
    /// </summary>
    public class CDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DanteOutput; } }

        public CDanteOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Location();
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
    }

    /// <summary>
    /// RoomR object DevCard of protocol version 7.
    /// </summary>
    public class CDevCard : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DevCard; } }

        public CDevCard()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt16>("DanteChannelCount", 0x00010179, 0);
            Property<UInt16>("DevCardType", 0x00010178, 0);
            Property<UInt16>("DeviceSlot", 0x00010177, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Location();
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
    /// RoomR object DeviceCardPair of protocol version 7.
    /// </summary>
    public class CDeviceCardPair : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DeviceCardPair; } }

        public CDeviceCardPair()
        {
            Property<UInt16>("CardTypeID", 0x00010135, 0);
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Location();
        }

        public UInt16 CardTypeID
        {
            get { return Get<UInt16>("CardTypeID"); }
            set { Set("CardTypeID", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }
    }

    /// <summary>
    /// RoomR object DeviceNetworkInfo of protocol version 7.
    /// </summary>
    public class CDeviceNetworkInfo : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DeviceNetworkInfo; } }

        public CDeviceNetworkInfo()
        {
            Property<String>("SerialNumber", 0x0000006C, "");
            Location();
            ChildArray<CEthernetValues>("EthernetValues");
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public CEthernetValues[] EthernetValues
        {
            get { return Get<CEthernetValues[]>("EthernetValues"); }
            set { Set("EthernetValues", value); }
        }
    }

    /// <summary>
    /// RoomR object DevicePoolResource of protocol version 7.
    /// </summary>
    public class CDevicePoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DevicePoolResource; } }

        public CDevicePoolResource()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt16>("DevicePoolResourceType", 0x0007002F, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Property<Byte>("Index", 0x0001018F, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object DeviceResource of protocol version 7.
    /// </summary>
    public class CDeviceResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DeviceResource; } }

        public CDeviceResource()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("DevicePoolResourceID", 0x000100DE, 0);
            Property<UInt32>("DeviceProductID", 0x0001018E, 0);
            Property<UInt16>("DeviceResourceType", 0x000100E0, 0);
            Property<UInt16>("IDofDevice", 0x000101FF, 0);
            Property<UInt32>("Index", 0x0001018F, 0);
            Property<Boolean>("IsEnabled", 0x0001019C, false);
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<UInt32>("SubroomID", 0x000100DF, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object Dialog20DeviceProps of protocol version 7.
    /// </summary>
    public class CDialog20DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Dialog20DeviceProps; } }

        public CDialog20DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("FWPLinkOrder", 0x00010240, 0);
            Property<Byte>("GPIOInputPin1State", 0x00070030, 0);
            Property<Byte>("GPIOInputPin2State", 0x00070031, 0);
            Property<Byte>("GPIOOutputPin1State", 0x00070032, 0);
            Property<Byte>("GPIOOutputPin2State", 0x00070033, 0);
            Property<Byte>("LEDMode", 0x00070034, 0);
            Property<Decimal>("MixedOutputLevel", 0x00070035, 0);
            Property<byte>("MixedOutputMute", 0x00070036, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<byte>("OLEDDisplayMode", 0x00070037, 0);
            Property<Byte>("OLEDTimeout", 0x00070038, 0);
            Property<String>("PLinkDeviceTypeName", 0x00010262, "");
            Property<Byte>("PLinkOrder", 0x000000EE, 0);
            Property<String>("ReceiverName", 0x00070039, "");
            Property<Byte>("RedundancyMode", 0x0007003A, 0);
            Property<Byte>("RFBandMode", 0x0007003B, 0);
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<Byte>("Slot1ChannelNumber", 0x0007003C, 0);
            Property<String>("Slot1Name", 0x0007003D, "");
            Property<byte>("Slot1TourMode", 0x0007003E, 0);
            Property<UInt16>("Slot1TourModeKey", 0x0007003F, 0);
            Property<Decimal>("Slot1TransmitterOutputLevel", 0x00070040, 0);
            Property<byte>("Slot1TransmitterOutputMute", 0x00070041, 0);
            Property<Byte>("Slot2ChannelNumber", 0x00070042, 0);
            Property<String>("Slot2Name", 0x00070043, "");
            Property<byte>("Slot2TourMode", 0x00070044, 0);
            Property<UInt16>("Slot2TourModeKey", 0x00070045, 0);
            Property<Decimal>("Slot2TransmitterOutputLevel", 0x00070046, 0);
            Property<byte>("Slot2TransmitterOutputMute", 0x00070047, 0);
            Property<UInt16>("VirtualConnectorIndex", 0x00010267, 0);
            Location();
            ChildArray<CDialog20Transmitter>("Dialog20Transmitter");
            ChildArray<CDialogMicrophone>("DialogMicrophone");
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

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public Byte GPIOInputPin1State
        {
            get { return Get<Byte>("GPIOInputPin1State"); }
            set { Set("GPIOInputPin1State", value); }
        }

        public Byte GPIOInputPin2State
        {
            get { return Get<Byte>("GPIOInputPin2State"); }
            set { Set("GPIOInputPin2State", value); }
        }

        public Byte GPIOOutputPin1State
        {
            get { return Get<Byte>("GPIOOutputPin1State"); }
            set { Set("GPIOOutputPin1State", value); }
        }

        public Byte GPIOOutputPin2State
        {
            get { return Get<Byte>("GPIOOutputPin2State"); }
            set { Set("GPIOOutputPin2State", value); }
        }

        public Byte LEDMode
        {
            get { return Get<Byte>("LEDMode"); }
            set { Set("LEDMode", value); }
        }

        public Decimal MixedOutputLevel
        {
            get { return Get<Decimal>("MixedOutputLevel"); }
            set { Set("MixedOutputLevel", value); }
        }

        public byte MixedOutputMute
        {
            get { return Get<byte>("MixedOutputMute"); }
            set { Set("MixedOutputMute", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public byte OLEDDisplayMode
        {
            get { return Get<byte>("OLEDDisplayMode"); }
            set { Set("OLEDDisplayMode", value); }
        }

        public Byte OLEDTimeout
        {
            get { return Get<Byte>("OLEDTimeout"); }
            set { Set("OLEDTimeout", value); }
        }

        public String PLinkDeviceTypeName
        {
            get { return Get<String>("PLinkDeviceTypeName"); }
            set { Set("PLinkDeviceTypeName", value); }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public String ReceiverName
        {
            get { return Get<String>("ReceiverName"); }
            set { Set("ReceiverName", value); }
        }

        public Byte RedundancyMode
        {
            get { return Get<Byte>("RedundancyMode"); }
            set { Set("RedundancyMode", value); }
        }

        public Byte RFBandMode
        {
            get { return Get<Byte>("RFBandMode"); }
            set { Set("RFBandMode", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public Byte Slot1ChannelNumber
        {
            get { return Get<Byte>("Slot1ChannelNumber"); }
            set { Set("Slot1ChannelNumber", value); }
        }

        public String Slot1Name
        {
            get { return Get<String>("Slot1Name"); }
            set { Set("Slot1Name", value); }
        }

        public byte Slot1TourMode
        {
            get { return Get<byte>("Slot1TourMode"); }
            set { Set("Slot1TourMode", value); }
        }

        public UInt16 Slot1TourModeKey
        {
            get { return Get<UInt16>("Slot1TourModeKey"); }
            set { Set("Slot1TourModeKey", value); }
        }

        public Decimal Slot1TransmitterOutputLevel
        {
            get { return Get<Decimal>("Slot1TransmitterOutputLevel"); }
            set { Set("Slot1TransmitterOutputLevel", value); }
        }

        public byte Slot1TransmitterOutputMute
        {
            get { return Get<byte>("Slot1TransmitterOutputMute"); }
            set { Set("Slot1TransmitterOutputMute", value); }
        }

        public Byte Slot2ChannelNumber
        {
            get { return Get<Byte>("Slot2ChannelNumber"); }
            set { Set("Slot2ChannelNumber", value); }
        }

        public String Slot2Name
        {
            get { return Get<String>("Slot2Name"); }
            set { Set("Slot2Name", value); }
        }

        public byte Slot2TourMode
        {
            get { return Get<byte>("Slot2TourMode"); }
            set { Set("Slot2TourMode", value); }
        }

        public UInt16 Slot2TourModeKey
        {
            get { return Get<UInt16>("Slot2TourModeKey"); }
            set { Set("Slot2TourModeKey", value); }
        }

        public Decimal Slot2TransmitterOutputLevel
        {
            get { return Get<Decimal>("Slot2TransmitterOutputLevel"); }
            set { Set("Slot2TransmitterOutputLevel", value); }
        }

        public byte Slot2TransmitterOutputMute
        {
            get { return Get<byte>("Slot2TransmitterOutputMute"); }
            set { Set("Slot2TransmitterOutputMute", value); }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public CDialog20Transmitter[] Dialog20Transmitter
        {
            get { return Get<CDialog20Transmitter[]>("Dialog20Transmitter"); }
            set { Set("Dialog20Transmitter", value); }
        }

        public CDialogMicrophone[] DialogMicrophone
        {
            get { return Get<CDialogMicrophone[]>("DialogMicrophone"); }
            set { Set("DialogMicrophone", value); }
        }
    }

    /// <summary>
    /// RoomR object Dialog20RunProps of protocol version 7.
    /// </summary>
    public class CDialog20RunProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Dialog20RunProps; } }

        public CDialog20RunProps()
        {
            Property<String>("MasterFWVersion", 0x00070048, "");
            Property<String>("MUXVersion", 0x00070049, "");
            Property<String>("PCB", 0x0007004A, "");
            Property<Byte>("ReceiverAlert", 0x0007004B, 0);
            Property<Byte>("ReceiverStatus", 0x0007004C, 0);
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<String>("SlaveFWVersion", 0x0007004D, "");
            Property<Byte>("Slot1Alerts", 0x0007004E, 0);
            Property<String>("Slot1FWVersion", 0x0007004F, "");
            Property<String>("Slot1Model", 0x00070050, "");
            Property<String>("Slot1PCBVersion", 0x00070051, "");
            Property<String>("Slot1SerialNumber", 0x00070052, "");
            Property<Byte>("Slot1SyncStatus", 0x00070053, 0);
            Property<Byte>("Slot2Alerts", 0x00070054, 0);
            Property<String>("Slot2FWVersion", 0x00070055, "");
            Property<String>("Slot2Model", 0x00070056, "");
            Property<String>("Slot2PCBVersion", 0x00070057, "");
            Property<String>("Slot2SerialNumber", 0x00070058, "");
            Property<Byte>("Slot2SyncStatus", 0x00070059, 0);
            Property<Int16>("Temperature", 0x0007005A, 0);
            Location();
        }

        public String MasterFWVersion
        {
            get { return Get<String>("MasterFWVersion"); }
            set { Set("MasterFWVersion", value); }
        }

        public String MUXVersion
        {
            get { return Get<String>("MUXVersion"); }
            set { Set("MUXVersion", value); }
        }

        public String PCB
        {
            get { return Get<String>("PCB"); }
            set { Set("PCB", value); }
        }

        public Byte ReceiverAlert
        {
            get { return Get<Byte>("ReceiverAlert"); }
            set { Set("ReceiverAlert", value); }
        }

        public Byte ReceiverStatus
        {
            get { return Get<Byte>("ReceiverStatus"); }
            set { Set("ReceiverStatus", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public String SlaveFWVersion
        {
            get { return Get<String>("SlaveFWVersion"); }
            set { Set("SlaveFWVersion", value); }
        }

        public Byte Slot1Alerts
        {
            get { return Get<Byte>("Slot1Alerts"); }
            set { Set("Slot1Alerts", value); }
        }

        public String Slot1FWVersion
        {
            get { return Get<String>("Slot1FWVersion"); }
            set { Set("Slot1FWVersion", value); }
        }

        public String Slot1Model
        {
            get { return Get<String>("Slot1Model"); }
            set { Set("Slot1Model", value); }
        }

        public String Slot1PCBVersion
        {
            get { return Get<String>("Slot1PCBVersion"); }
            set { Set("Slot1PCBVersion", value); }
        }

        public String Slot1SerialNumber
        {
            get { return Get<String>("Slot1SerialNumber"); }
            set { Set("Slot1SerialNumber", value); }
        }

        public Byte Slot1SyncStatus
        {
            get { return Get<Byte>("Slot1SyncStatus"); }
            set { Set("Slot1SyncStatus", value); }
        }

        public Byte Slot2Alerts
        {
            get { return Get<Byte>("Slot2Alerts"); }
            set { Set("Slot2Alerts", value); }
        }

        public String Slot2FWVersion
        {
            get { return Get<String>("Slot2FWVersion"); }
            set { Set("Slot2FWVersion", value); }
        }

        public String Slot2Model
        {
            get { return Get<String>("Slot2Model"); }
            set { Set("Slot2Model", value); }
        }

        public String Slot2PCBVersion
        {
            get { return Get<String>("Slot2PCBVersion"); }
            set { Set("Slot2PCBVersion", value); }
        }

        public String Slot2SerialNumber
        {
            get { return Get<String>("Slot2SerialNumber"); }
            set { Set("Slot2SerialNumber", value); }
        }

        public Byte Slot2SyncStatus
        {
            get { return Get<Byte>("Slot2SyncStatus"); }
            set { Set("Slot2SyncStatus", value); }
        }

        public Int16 Temperature
        {
            get { return Get<Int16>("Temperature"); }
            set { Set("Temperature", value); }
        }
    }

    /// <summary>
    /// RoomR object Dialog20Transmitter of protocol version 7.
    /// </summary>
    public class CDialog20Transmitter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Dialog20Transmitter; } }

        public CDialog20Transmitter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("BodyPackTXControlsLock", 0x0007005B, 0);
            Property<byte>("BoundaryButtonMode", 0x0007005C, 0);
            Property<Byte>("HandheldTXControlsLock", 0x0007005D, 0);
            Property<Byte>("LEDMode", 0x0007005E, 0);
            Property<byte>("LowCut", 0x0007005F, 0);
            Property<byte>("MuteMode", 0x00070060, 0);
            Property<byte>("PodiumButtonMode", 0x00070061, 0);
            Property<byte>("PowerSwitchMode", 0x00070062, 0);
            Property<byte>("RFStandbyMode", 0x00070063, 0);
            Property<byte>("TransmitRFPower", 0x00070064, 0);
            Property<byte>("TransmitterType", 0x00070065, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte BodyPackTXControlsLock
        {
            get { return Get<Byte>("BodyPackTXControlsLock"); }
            set { Set("BodyPackTXControlsLock", value); }
        }

        public byte BoundaryButtonMode
        {
            get { return Get<byte>("BoundaryButtonMode"); }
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

        public byte LowCut
        {
            get { return Get<byte>("LowCut"); }
            set { Set("LowCut", value); }
        }

        public byte MuteMode
        {
            get { return Get<byte>("MuteMode"); }
            set { Set("MuteMode", value); }
        }

        public byte PodiumButtonMode
        {
            get { return Get<byte>("PodiumButtonMode"); }
            set { Set("PodiumButtonMode", value); }
        }

        public byte PowerSwitchMode
        {
            get { return Get<byte>("PowerSwitchMode"); }
            set { Set("PowerSwitchMode", value); }
        }

        public byte RFStandbyMode
        {
            get { return Get<byte>("RFStandbyMode"); }
            set { Set("RFStandbyMode", value); }
        }

        public byte TransmitRFPower
        {
            get { return Get<byte>("TransmitRFPower"); }
            set { Set("TransmitRFPower", value); }
        }

        public byte TransmitterType
        {
            get { return Get<byte>("TransmitterType"); }
            set { Set("TransmitterType", value); }
        }
    }

    /// <summary>
    /// RoomR object DialogMicrophone of protocol version 7.
    /// </summary>
    public class CDialogMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.DialogMicrophone; } }

        public CDialogMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Byte>("HardwareMuteStatus", 0x00070066, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
            Child<CGate>("Gate");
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

        public Byte HardwareMuteStatus
        {
            get { return Get<Byte>("HardwareMuteStatus"); }
            set { Set("HardwareMuteStatus", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public CGate Gate
        {
            get { return Get<CGate>("Gate"); }
            set { Set("Gate", value); }
        }
    }

    /// <summary>
    /// RoomR object Divider of protocol version 7.
    /// </summary>
    public class CDivider : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Divider; } }

        public CDivider()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Decimal>("Bottom", 0x000100D6, 0);
            Property<Boolean>("DividerOpenOnHigh", 0x0007006F, false);
            Property<UInt32>("GPIOPinID", 0x000100D7, 0);
            Property<Decimal>("Left", 0x000100D3, 0);
            Property<Decimal>("Right", 0x000100D4, 0);
            Values<UInt32>("SubroomsToLeft", 0x00070070);
            Values<UInt32>("SubroomsToRight", 0x00070071);
            Property<Decimal>("Top", 0x000100D5, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object EQBand of protocol version 7.
    /// </summary>
    public class CEQBand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.EQBand; } }

        public CEQBand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Location();
            Child<CFilter>("EqFilter");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public decimal EqFilter
        {
            get { return Get<decimal>("EqFilter"); }
            set { Set("EqFilter", value); }
        }
    }

    /// <summary>
    /// RoomR object EthernetValues of protocol version 7.
    /// </summary>
    public class CEthernetValues : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.EthernetValues; } }

        public CEthernetValues()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Boolean>("DHCPEnable", 0x00070077, false);
            Property<String>("DNSAddress1", 0x00070078, "");
            Property<String>("DNSAddress2", 0x00070079, "");
            Property<Boolean>("DNSEnable", 0x0007007A, false);
            Property<String>("DomainName", 0x0000004F, "");
            Property<String>("Gateway", 0x0007007B, "");
            Property<String>("IPAddress", 0x00000024, "");
            Property<String>("SubnetMask", 0x0007007C, "");
            Property<String>("CurrentIP", 0x0007007D, "");
            Property<UInt16>("LinkStatus", 0x000000BA, 0);
            Property<String>("MacAddress", 0x00000076, "");
            Location();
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

        public String Gateway
        {
            get { return Get<String>("Gateway"); }
            set { Set("Gateway", value); }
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

        public String CurrentIP
        {
            get { return Get<String>("CurrentIP"); }
            set { Set("CurrentIP", value); }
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

    /// <summary>
    /// RoomR object EventAction of protocol version 7.
    /// </summary>
    public class CEventAction : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.EventAction; } }

        public CEventAction()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Cmd", 0x00010114, "");
            Property<UInt32>("EventID", 0x00010112, 0);
            Property<UInt16>("EventType", 0x00010113, 0);
            Location();
            Child<CCommand>("EventCommand");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Cmd
        {
            get { return Get<String>("Cmd"); }
            set { Set("Cmd", value); }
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

        public CCommand EventCommand
        {
            get { return Get<CCommand>("EventCommand"); }
            set { Set("EventCommand", value); }
        }
    }

    /// <summary>
    /// RoomR object ExpDanteInput of protocol version 7.
    /// </summary>
    public class CExpDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ExpDanteInput; } }

        public CExpDanteInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("SecondaryName", 0x0001016C, "");
            Location();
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
    }

    /// <summary>
    /// RoomR object ExpDanteOutput of protocol version 7.
    /// </summary>
    public class CExpDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ExpDanteOutput; } }

        public CExpDanteOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("SecondaryName", 0x0001016C, "");
            Location();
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
    }

    /// <summary>
    /// RoomR object FVAnnotation of protocol version 7.
    /// </summary>
    public class CFVAnnotation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.FVAnnotation; } }

        public CFVAnnotation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AnnotationType", 0x0007007E, 0);
            Property<String>("Content", 0x0007007F, "");
            Property<UInt32>("RelatedObjectID", 0x00070080, 0);
            Property<String>("Title", 0x00070081, "");
            Location();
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
    /// RoomR object FVData of protocol version 7.
    /// </summary>
    public class CFVData : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.FVData; } }

        public CFVData()
        {
            Property<UInt32>("ConfigurationID", 0x00070082, 0);
            Property<Decimal>("FlowCanvasExtentHeight", 0x00070083, 0);
            Property<Decimal>("FlowCanvasExtentWidth", 0x00070084, 0);
            Property<Boolean>("IsUsedDefaultTemplate", 0x00070085, false);
            Property<UInt32>("NextAnnotationID", 0x00070086, 0);
            Location();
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

        public UInt32 ConfigurationID
        {
            get { return Get<UInt32>("ConfigurationID"); }
            set { Set("ConfigurationID", value); }
        }

        public Decimal FlowCanvasExtentHeight
        {
            get { return Get<Decimal>("FlowCanvasExtentHeight"); }
            set { Set("FlowCanvasExtentHeight", value); }
        }

        public Decimal FlowCanvasExtentWidth
        {
            get { return Get<Decimal>("FlowCanvasExtentWidth"); }
            set { Set("FlowCanvasExtentWidth", value); }
        }

        public Boolean IsUsedDefaultTemplate
        {
            get { return Get<Boolean>("IsUsedDefaultTemplate"); }
            set { Set("IsUsedDefaultTemplate", value); }
        }

        public UInt32 NextAnnotationID
        {
            get { return Get<UInt32>("NextAnnotationID"); }
            set { Set("NextAnnotationID", value); }
        }

        public CFVPosition[] AnnotationDetailPositions
        {
            get { return Get<CFVPosition[]>("AnnotationDetailPositions"); }
            set { Set("AnnotationDetailPositions", value); }
        }

        public CFVPosition[] CanvasAnnotationPositions
        {
            get { return Get<CFVPosition[]>("CanvasAnnotationPositions"); }
            set { Set("CanvasAnnotationPositions", value); }
        }

        public CFVAnnotation[] CanvasAnnotations
        {
            get { return Get<CFVAnnotation[]>("CanvasAnnotations"); }
            set { Set("CanvasAnnotations", value); }
        }

        public CFVAnnotation[] ChannelAnnotations
        {
            get { return Get<CFVAnnotation[]>("ChannelAnnotations"); }
            set { Set("ChannelAnnotations", value); }
        }

        public CFVPosition[] FlowPositionGatingGroups
        {
            get { return Get<CFVPosition[]>("FlowPositionGatingGroups"); }
            set { Set("FlowPositionGatingGroups", value); }
        }

        public CFVPosition[] FlowPositionInOutGroups
        {
            get { return Get<CFVPosition[]>("FlowPositionInOutGroups"); }
            set { Set("FlowPositionInOutGroups", value); }
        }

        public CFVPosition[] FlowPositionInOuts
        {
            get { return Get<CFVPosition[]>("FlowPositionInOuts"); }
            set { Set("FlowPositionInOuts", value); }
        }

        public CFVPosition[] FlowPositionInputGroups
        {
            get { return Get<CFVPosition[]>("FlowPositionInputGroups"); }
            set { Set("FlowPositionInputGroups", value); }
        }

        public CFVPosition[] FlowPositionInputs
        {
            get { return Get<CFVPosition[]>("FlowPositionInputs"); }
            set { Set("FlowPositionInputs", value); }
        }

        public CFVPosition[] FlowPositionOutputGroups
        {
            get { return Get<CFVPosition[]>("FlowPositionOutputGroups"); }
            set { Set("FlowPositionOutputGroups", value); }
        }

        public CFVPosition[] FlowPositionOutputs
        {
            get { return Get<CFVPosition[]>("FlowPositionOutputs"); }
            set { Set("FlowPositionOutputs", value); }
        }

        public CFVAnnotation[] GatingGroupAnnotations
        {
            get { return Get<CFVAnnotation[]>("GatingGroupAnnotations"); }
            set { Set("GatingGroupAnnotations", value); }
        }

        public CFVLock[] GatingGroupLocks
        {
            get { return Get<CFVLock[]>("GatingGroupLocks"); }
            set { Set("GatingGroupLocks", value); }
        }

        public CFVAnnotation[] GroupAnnotations
        {
            get { return Get<CFVAnnotation[]>("GroupAnnotations"); }
            set { Set("GroupAnnotations", value); }
        }

        public CFVLock[] RoutableLocks
        {
            get { return Get<CFVLock[]>("RoutableLocks"); }
            set { Set("RoutableLocks", value); }
        }
    }

    /// <summary>
    /// RoomR object FVLock of protocol version 7.
    /// </summary>
    public class CFVLock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.FVLock; } }

        public CFVLock()
        {
            Property<Boolean>("IsLocked", 0x00010214, false);
            Property<UInt32>("ObjectID", 0x00010213, 0);
            Location();
        }

        public Boolean IsLocked
        {
            get { return Get<Boolean>("IsLocked"); }
            set { Set("IsLocked", value); }
        }

        public UInt32 ObjectID
        {
            get { return Get<UInt32>("ObjectID"); }
            set { Set("ObjectID", value); }
        }
    }

    /// <summary>
    /// RoomR object FVPosition of protocol version 7.
    /// </summary>
    public class CFVPosition : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.FVPosition; } }

        public CFVPosition()
        {
            Property<UInt32>("PositionObjectID", 0x00070087, 0);
            Property<Decimal>("X", 0x00070088, 0);
            Property<Decimal>("Y", 0x00070089, 0);
            Location();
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
    /// RoomR object Fader of protocol version 7.
    /// </summary>
    public class CFader : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Fader; } }

        public CFader()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object FeedbackElimination of protocol version 7.
    /// </summary>
    public class CFeedbackElimination : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.FeedbackElimination; } }

        public CFeedbackElimination()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Int16>("DynamicNodeCount", 0x000101A0, 0);
            Property<Byte>("FeedbackBandwidth", 0x00000057, 0);
            Property<Byte>("FeedbackDepth", 0x00000058, 0);
            Property<Decimal>("FeedbackElimGainLevel", 0x0001019D, 0);
            Property<Int16>("FeedbackElimNodes", 0x0001019E, 0);
            Property<Byte>("FeedbackEnable", 0x0001004F, 0);
            Property<Decimal>("FeedbackGain", 0x00010051, 0);
            Property<Byte>("FeedbackMode", 0x00000055, 0);
            Property<Byte>("FeedbackRingEnable", 0x00010050, 0);
            Property<Byte>("FeedbackSetupComplete", 0x00070091, 0);
            Property<Int16>("FixedNodeCount", 0x0001019F, 0);
            Property<Byte>("NumberFixedFeedbackNodes", 0x00000056, 0);
            Location();
            ChildArray<CFeedbackNotch>("FeedbackNotch");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Int16 DynamicNodeCount
        {
            get { return Get<Int16>("DynamicNodeCount"); }
            set { Set("DynamicNodeCount", value); }
        }

        public Byte FeedbackBandwidth
        {
            get { return Get<Byte>("FeedbackBandwidth"); }
            set { Set("FeedbackBandwidth", value); }
        }

        public Byte FeedbackDepth
        {
            get { return Get<Byte>("FeedbackDepth"); }
            set { Set("FeedbackDepth", value); }
        }

        public Decimal FeedbackElimGainLevel
        {
            get { return Get<Decimal>("FeedbackElimGainLevel"); }
            set { Set("FeedbackElimGainLevel", value); }
        }

        public Int16 FeedbackElimNodes
        {
            get { return Get<Int16>("FeedbackElimNodes"); }
            set { Set("FeedbackElimNodes", value); }
        }

        public Byte FeedbackEnable
        {
            get { return Get<Byte>("FeedbackEnable"); }
            set { Set("FeedbackEnable", value); }
        }

        public Decimal FeedbackGain
        {
            get { return Get<Decimal>("FeedbackGain"); }
            set { Set("FeedbackGain", value); }
        }

        public Byte FeedbackMode
        {
            get { return Get<Byte>("FeedbackMode"); }
            set { Set("FeedbackMode", value); }
        }

        public Byte FeedbackRingEnable
        {
            get { return Get<Byte>("FeedbackRingEnable"); }
            set { Set("FeedbackRingEnable", value); }
        }

        public Byte FeedbackSetupComplete
        {
            get { return Get<Byte>("FeedbackSetupComplete"); }
            set { Set("FeedbackSetupComplete", value); }
        }

        public Int16 FixedNodeCount
        {
            get { return Get<Int16>("FixedNodeCount"); }
            set { Set("FixedNodeCount", value); }
        }

        public Byte NumberFixedFeedbackNodes
        {
            get { return Get<Byte>("NumberFixedFeedbackNodes"); }
            set { Set("NumberFixedFeedbackNodes", value); }
        }

        public CFeedbackNotch[] FeedbackNotch
        {
            get { return Get<CFeedbackNotch[]>("FeedbackNotch"); }
            set { Set("FeedbackNotch", value); }
        }
    }

    /// <summary>
    /// RoomR object FeedbackNotch of protocol version 7.
    /// </summary>
    public class CFeedbackNotch : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.FeedbackNotch; } }

        public CFeedbackNotch()
        {
            Property<Byte>("FixedNode", 0x00070092, 0);
            Property<Byte>("Index", 0x0001018F, 0);
            Location();
            Child<CFilter>("Filter");
        }

        public Byte FixedNode
        {
            get { return Get<Byte>("FixedNode"); }
            set { Set("FixedNode", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public CFilter Filter
        {
            get { return Get<CFilter>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object Filter of protocol version 7.
    /// </summary>
    public class CFilter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Filter; } }

        public CFilter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Bandwidth", 0x00070094, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Decimal>("FilterGain", 0x00070095, 0);
            Property<Byte>("FilterSlope", 0x00070096, 0);
            Property<Byte>("FilterSubType", 0x00070097, 0);
            Property<Byte>("FilterType", 0x00070098, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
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
    }

    /// <summary>
    /// RoomR object GLink of protocol version 7.
    /// </summary>
    public class CGLink : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GLink; } }

        public CGLink()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }
    }

    /// <summary>
    /// RoomR object GPIOPin of protocol version 7.
    /// </summary>
    public class CGPIOPin : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GPIOPin; } }

        public CGPIOPin()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("PinNumber", 0x00010102, 0);
            Property<Int32>("DID", 0x00010250, 0);
            Property<UInt16>("GPIOPinType", 0x00010104, 0);
            Property<String>("GPIOPort", 0x00010101, "");
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Property<Byte>("PinState", 0x000700A1, 0);
            Property<UInt32>("SubroomID", 0x00000108, 0);
            Property<UInt32>("HostPlinkDeviceID", 0x000700A2, 0);
            Location();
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

        public Byte PinNumber
        {
            get { return Get<Byte>("PinNumber"); }
            set { Set("PinNumber", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public UInt32 HostPlinkDeviceID
        {
            get { return Get<UInt32>("HostPlinkDeviceID"); }
            set { Set("HostPlinkDeviceID", value); }
        }
    }

    /// <summary>
    /// RoomR object GPIOProps of protocol version 7.
    /// </summary>
    public class CGPIOProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GPIOProps; } }

        public CGPIOProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("HighCommand", 0x000700A3, "");
            Property<String>("LowCommand", 0x000700A4, "");
            Location();
            Child<CCommand>("HighBinaryCommand");
            Child<CCommand>("LowBinaryCommand");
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
    }

    /// <summary>
    /// RoomR object GRDevice of protocol version 7.
    /// </summary>
    public class CGRDevice : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GRDevice; } }

        public CGRDevice()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt16>("DanteChannelCount", 0x00010179, 0);
            Property<UInt16>("DanteCustEvtDestinationPort", 0x000101E5, 0);
            Property<UInt16>("DanteCustEvtListenPort", 0x000101E4, 0);
            Property<String>("DanteCustEvtMulticastIPAddress", 0x000101E6, "");
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<String>("DeviceVersion", 0x00010124, "");
            Property<UInt32>("ErrorLogMask", 0x00000070, 0);
            Property<Byte>("ExpansionCardType", 0x000000B9, 0);
            Property<String>("HostDSPVersion", 0x00010128, "");
            Property<Byte>("Index", 0x0001018F, 0);
            Values<String>("IPMask", 0x00010180);
            Property<String>("MacAddress", 0x00000076, "");
            Property<UInt32>("ObjectID", 0x00010213, 0);
            Property<Byte>("Redundant", 0x000700A5, 0);
            Property<Byte>("SafetyMute", 0x000700A6, 0);
            Property<String>("SatDSPVersion", 0x00010125, "");
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<String>("TelcoDSPVersion", 0x00010187, "");
            Property<Byte>("TelnetEnable", 0x00000146, 0);
            Property<UInt16>("TelnetPort", 0x000000F9, 0);
            Property<String>("VirtualDID", 0x00010161, "");
            Property<String>("AmpDSPVersion", 0x00010183, "");
            Property<Byte>("CountryCode", 0x0000006F, 0);
            Location();
            Child<CEthernetValues>("EthernetValuesObject");
            Child<CVersion>("FpgaVersion");
            Child<CRedundantDevInfo>("RedundantDevInfo");
            Child<CSerialPort>("SerialPort");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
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

        public String HostDSPVersion
        {
            get { return Get<String>("HostDSPVersion"); }
            set { Set("HostDSPVersion", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public String[] IPMask
        {
            get { return Get<String[]>("IPMask"); }
            set { Set("IPMask", value); }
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

        public UInt16 TelnetPort
        {
            get { return Get<UInt16>("TelnetPort"); }
            set { Set("TelnetPort", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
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

        public CEthernetValues EthernetValuesObject
        {
            get { return Get<CEthernetValues>("EthernetValuesObject"); }
            set { Set("EthernetValuesObject", value); }
        }

        public string FpgaVersion
        {
            get { return Get<string>("FpgaVersion"); }
            set { Set("FpgaVersion", value); }
        }

        public CRedundantDevInfo RedundantDevInfo
        {
            get { return Get<CRedundantDevInfo>("RedundantDevInfo"); }
            set { Set("RedundantDevInfo", value); }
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
    }

    /// <summary>
    /// RoomR object Gate of protocol version 7.
    /// </summary>
    public class CGate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Gate; } }

        public CGate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AdaptiveAmbientEnable", 0x00010006, 0);
            Property<Decimal>("AmbientLevel", 0x0000000E, 0);
            Property<Byte>("ChairmanOverrideEnable", 0x00010007, 0);
            Property<Byte>("DecayRate", 0x0000000C, 0);
            Property<Decimal>("GateHold", 0x000700A7, 0);
            Property<Byte>("GateMode", 0x000700A8, 0);
            Property<Byte>("GateRatio", 0x00010026, 0);
            Property<Decimal>("OffAttenuation", 0x0000000B, 0);
            Property<Byte>("OverrideEnable", 0x000700A9, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object GatePresence of protocol version 7.
    /// </summary>
    public class CGatePresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GatePresence; } }

        public CGatePresence()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("PresenceValue", 0x000000C1, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object GatingGroup of protocol version 7.
    /// </summary>
    public class CGatingGroup : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GatingGroup; } }

        public CGatingGroup()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("DevResPoolID", 0x000700AC, 0);
            Property<UInt32>("SubroomID", 0x00000108, 0);
            Property<Byte>("Index", 0x0001018F, 0);
            Location();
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

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }
    }

    /// <summary>
    /// RoomR object GatingGroupProps of protocol version 7.
    /// </summary>
    public class CGatingGroupProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GatingGroupProps; } }

        public CGatingGroupProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("FirstMicPriorityEnable", 0x0001009A, 0);
            Property<UInt32>("GatingGroupID", 0x0001009B, 0);
            Property<UInt32>("GatingGroupIndex", 0x000700AD, 0);
            Property<Byte>("GatingGroupMode", 0x0000007E, 0);
            Property<UInt32>("LastMic", 0x0000007C, 0);
            Property<Byte>("MaxMics", 0x0000007D, 0);
            Property<Boolean>("NOM", 0x000101EA, false);
            Location();
            ChildArray<CIDList>("MicIDs");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte FirstMicPriorityEnable
        {
            get { return Get<Byte>("FirstMicPriorityEnable"); }
            set { Set("FirstMicPriorityEnable", value); }
        }

        public UInt32 GatingGroupID
        {
            get { return Get<UInt32>("GatingGroupID"); }
            set { Set("GatingGroupID", value); }
        }

        public UInt32 GatingGroupIndex
        {
            get { return Get<UInt32>("GatingGroupIndex"); }
            set { Set("GatingGroupIndex", value); }
        }

        public Byte GatingGroupMode
        {
            get { return Get<Byte>("GatingGroupMode"); }
            set { Set("GatingGroupMode", value); }
        }

        public UInt32 LastMic
        {
            get { return Get<UInt32>("LastMic"); }
            set { Set("LastMic", value); }
        }

        public Byte MaxMics
        {
            get { return Get<Byte>("MaxMics"); }
            set { Set("MaxMics", value); }
        }

        public Boolean NOM
        {
            get { return Get<Boolean>("NOM"); }
            set { Set("NOM", value); }
        }

        public CIDList[] MicIDs
        {
            get { return Get<CIDList[]>("MicIDs"); }
            set { Set("MicIDs", value); }
        }
    }

    /// <summary>
    /// RoomR object GlobalSystem of protocol version 7.
    /// </summary>
    public class CGlobalSystem : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GlobalSystem; } }

        public CGlobalSystem()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("BuildingString", 0x000700C1, "");
            Property<String>("CityString", 0x000700C2, "");
            Property<String>("CompanyString", 0x000700C3, "");
            Property<String>("CountryString", 0x000700C4, "");
            Property<String>("RegionString", 0x000700C5, "");
            Property<String>("StateString", 0x000700C6, "");
            Location();
            Child<CSNMPSettings>("SNMP");
            ChildArray<CCommand>("CommandList");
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
    }

    /// <summary>
    /// RoomR object GraphicEqualizer of protocol version 7.
    /// </summary>
    public class CGraphicEqualizer : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.GraphicEqualizer; } }

        public CGraphicEqualizer()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("EqAction", 0x000700CC, 0);
            Location();
            ChildArray<CEQBand>("EQBand");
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
    }

    /// <summary>
    /// RoomR object HuddleDeviceProps of protocol version 7.
    /// </summary>
    public class CHuddleDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.HuddleDeviceProps; } }

        public CHuddleDeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("AmpDSPVersion", 0x00010183, "");
            Property<Byte>("CountryCode", 0x0000006F, 0);
            Property<String>("CurrentIPAddress", 0x0001025B, "");
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<Int32>("DID", 0x00010250, 0);
            Property<UInt32>("ErrorLogMask", 0x00000070, 0);
            Property<String>("HostDSPVersion", 0x00010128, "");
            Property<Byte>("Index", 0x0001018F, 0);
            Values<String>("IPMask", 0x00010180);
            Property<String>("MacAddress", 0x00000076, "");
            Property<UInt32>("ObjectID", 0x00010213, 0);
            Property<UInt16>("ProductID", 0x00010197, 0);
            Property<String>("SatDSPVersion", 0x00010125, "");
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<UInt16>("TelnetPort", 0x000000F9, 0);
            Property<String>("VirtualDID", 0x00010161, "");
            Location();
            Child<CVersion>("FpgaVersion");
            ChildArray<CEthernetValues>("EthernetValues");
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

        public String CurrentIPAddress
        {
            get { return Get<String>("CurrentIPAddress"); }
            set { Set("CurrentIPAddress", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public Int32 DID
        {
            get { return Get<Int32>("DID"); }
            set { Set("DID", value); }
        }

        public UInt32 ErrorLogMask
        {
            get { return Get<UInt32>("ErrorLogMask"); }
            set { Set("ErrorLogMask", value); }
        }

        public String HostDSPVersion
        {
            get { return Get<String>("HostDSPVersion"); }
            set { Set("HostDSPVersion", value); }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public String[] IPMask
        {
            get { return Get<String[]>("IPMask"); }
            set { Set("IPMask", value); }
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

        public UInt16 ProductID
        {
            get { return Get<UInt16>("ProductID"); }
            set { Set("ProductID", value); }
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

        public UInt16 TelnetPort
        {
            get { return Get<UInt16>("TelnetPort"); }
            set { Set("TelnetPort", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public string FpgaVersion
        {
            get { return Get<string>("FpgaVersion"); }
            set { Set("FpgaVersion", value); }
        }

        public CEthernetValues[] EthernetValues
        {
            get { return Get<CEthernetValues[]>("EthernetValues"); }
            set { Set("EthernetValues", value); }
        }
    }

    /// <summary>
    /// RoomR object IDList of protocol version 7.
    /// </summary>
    public class CIDList : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.IDList; } }

        public CIDList()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }
    }

    /// <summary>
    /// RoomR object IDPair of protocol version 7.
    /// </summary>
    public class CIDPair : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.IDPair; } }

        public CIDPair()
        {
            Property<UInt32>("ID_One", 0x000700D4, 0);
            Property<UInt32>("ID_Two", 0x000700D5, 0);
            Location();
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
    /// RoomR object Input of protocol version 7.
    /// </summary>
    public class CInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Input; } }

        public CInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("CoarseGain", 0x000100A5, 0);
            Property<Byte>("Polarity", 0x0000005F, 0);
            Location();
            Child<CAutomaticGainControl>("AGC");
            ChildArray<CFilter>("Filter", 4);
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public CAutomaticGainControl AGC
        {
            get { return Get<CAutomaticGainControl>("AGC"); }
            set { Set("AGC", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object KernelRoomChannel of protocol version 7.
    /// </summary>
    public class CKernelRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.KernelRoomChannel; } }

        public CKernelRoomChannel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("KernelRoomChannelID", 0x000700DC, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object Limiter of protocol version 7.
    /// </summary>
    public class CLimiter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Limiter; } }

        public CLimiter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010059, 0);
            Property<Byte>("EnableSoftClip", 0x00010165, 0);
            Property<Decimal>("Threshold", 0x0001005A, 0);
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
    }

    /// <summary>
    /// RoomR object LogicalComponent of protocol version 7.
    /// </summary>
    public class CLogicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.LogicalComponent; } }

        public CLogicalComponent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("PhysicalComponentID", 0x000100D9, 0);
            Property<UInt32>("PlinkDeviceID", 0x000700DD, 0);
            Property<UInt32>("PlinkVirtualConnectorIndex", 0x000700DE, 0);
            Property<UInt32>("PlinkProductID", 0x000700DF, 0);
            Property<UInt32>("CardID", 0x0001017A, 0);
            Property<UInt16>("CardIndex", 0x0001017B, 0);
            Property<Int16>("DanteConnectorNumber", 0x000100DA, 0);
            Property<UInt16>("DanteIndex", 0x00010155, 0);
            Property<UInt16>("DeviceConnectorIndex", 0x00010140, 0);
            Property<UInt16>("DeviceType", 0x0001013D, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Property<Boolean>("IsEnabled", 0x000000B8, false);
            Property<UInt32>("LogicalComponentType", 0x000100DB, 0);
            Property<String>("SecondaryName", 0x0001016C, "");
            Location();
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

        public UInt32 PhysicalComponentID
        {
            get { return Get<UInt32>("PhysicalComponentID"); }
            set { Set("PhysicalComponentID", value); }
        }

        public UInt32 PlinkDeviceID
        {
            get { return Get<UInt32>("PlinkDeviceID"); }
            set { Set("PlinkDeviceID", value); }
        }

        public UInt32 PlinkVirtualConnectorIndex
        {
            get { return Get<UInt32>("PlinkVirtualConnectorIndex"); }
            set { Set("PlinkVirtualConnectorIndex", value); }
        }

        public UInt32 PlinkProductID
        {
            get { return Get<UInt32>("PlinkProductID"); }
            set { Set("PlinkProductID", value); }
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

        public UInt32 LogicalComponentType
        {
            get { return Get<UInt32>("LogicalComponentType"); }
            set { Set("LogicalComponentType", value); }
        }

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }
    }

    /// <summary>
    /// RoomR object Macro of protocol version 7.
    /// </summary>
    public class CMacro : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Macro; } }

        public CMacro()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Description", 0x00010115, "");
            Location();
            ChildArray<CCommand>("BinaryCommands");
            ChildArray<CCommandString>("CommandStrings");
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
    }

    /// <summary>
    /// RoomR object Meter of protocol version 7.
    /// </summary>
    public class CMeter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Meter; } }

        public CMeter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("ChannelPresence", 0x000700F0, 0);
            Property<Decimal>("Level", 0x00010055, 0);
            Property<Byte>("MeterGranularity", 0x000700F1, 0);
            Property<Byte>("MeterType", 0x000700F2, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object Microphone of protocol version 7.
    /// </summary>
    public class CMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Microphone; } }

        public CMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AgcAlcMode", 0x000700F6, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<UInt32>("ChannelSourceID", 0x000700F7, 0);
            Property<Byte>("CoarseGain", 0x000100A5, 0);
            Property<Byte>("EchoCancelEnable", 0x00010008, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<Byte>("MixerSelection", 0x0000000D, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("NonLinearProcessing", 0x00000011, 0);
            Property<Byte>("PhantomPowerEnable", 0x000100A3, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0x00010009, 0);
            Property<Byte>("PushToTalkEnable", 0x0001000A, 0);
            Property<Decimal>("PushToTalkThreshold", 0x0001000B, 0);
            Property<Byte>("ReferenceSelectionChannel", 0x0000000F, 0);
            Property<Byte>("ReferenceSelectionObject", 0x00000010, 0);
            Location();
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            Child<CSignalGenerator>("SignalGenerator");
            ChildArray<CFilter>("Filter", 4);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public CAutomaticGainControl AGC
        {
            get { return Get<CAutomaticGainControl>("AGC"); }
            set { Set("AGC", value); }
        }

        public CGate Gate
        {
            get { return Get<CGate>("Gate"); }
            set { Set("Gate", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return Get<CNoiseCancellation>("NoiseCancellation"); }
            set { Set("NoiseCancellation", value); }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return Get<CSignalGenerator>("SignalGenerator"); }
            set { Set("SignalGenerator", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object NoiseCancellation of protocol version 7.
    /// </summary>
    public class CNoiseCancellation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.NoiseCancellation; } }

        public CNoiseCancellation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010095, 0);
            Property<Byte>("NoiseCancellationLevel", 0x00000012, 0);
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

        public Byte NoiseCancellationLevel
        {
            get { return Get<Byte>("NoiseCancellationLevel"); }
            set { Set("NoiseCancellationLevel", value); }
        }
    }

    /// <summary>
    /// RoomR object NoiseCancellation2 of protocol version 7.
    /// </summary>
    public class CNoiseCancellation2 : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.NoiseCancellation2; } }

        public CNoiseCancellation2()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010254, 0);
            Property<Byte>("NoiseCancellationLevel", 0x00010255, 0);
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

        public Byte NoiseCancellationLevel
        {
            get { return Get<Byte>("NoiseCancellationLevel"); }
            set { Set("NoiseCancellationLevel", value); }
        }
    }

    /// <summary>
    /// RoomR object NoiseGate of protocol version 7.
    /// </summary>
    public class CNoiseGate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.NoiseGate; } }

        public CNoiseGate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010052, 0);
            Property<Byte>("NoiseGateFilter", 0x0000005B, 0);
            Property<Byte>("NoiseGateMode", 0x00000059, 0);
            Property<Byte>("NoiseGateTimer", 0x0000005A, 0);
            Property<Decimal>("Threshold", 0x00010053, 0);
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
    }

    /// <summary>
    /// RoomR object Output of protocol version 7.
    /// </summary>
    public class COutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Output; } }

        public COutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<Byte>("MicLineSwitch", 0x000700FE, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("Polarity", 0x0000005F, 0);
            Property<UInt32>("ChannelDeliveryID", 0x000700FF, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Location();
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            ChildArray<CFilter>("Filter", 4);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public UInt32 ChannelDeliveryID
        {
            get { return Get<UInt32>("ChannelDeliveryID"); }
            set { Set("ChannelDeliveryID", value); }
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

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return Get<CGraphicEqualizer>("GraphicEqualizer"); }
            set { Set("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return Get<CLimiter>("Limiter"); }
            set { Set("Limiter", value); }
        }

        public CCompressor Compressor
        {
            get { return Get<CCompressor>("Compressor"); }
            set { Set("Compressor", value); }
        }

        public CDelay Delay
        {
            get { return Get<CDelay>("Delay"); }
            set { Set("Delay", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputGR of protocol version 7.
    /// </summary>
    public class COutputGR : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.OutputGR; } }

        public COutputGR()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<Byte>("MicLineSwitch", 0x00070100, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("NumberOpenMicsEnable", 0x00070101, 0);
            Property<Byte>("Polarity", 0x0000005F, 0);
            Location();
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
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

        public Byte MicLineSwitch
        {
            get { return Get<Byte>("MicLineSwitch"); }
            set { Set("MicLineSwitch", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public CCompressor Compressor
        {
            get { return Get<CCompressor>("Compressor"); }
            set { Set("Compressor", value); }
        }

        public CDelay Delay
        {
            get { return Get<CDelay>("Delay"); }
            set { Set("Delay", value); }
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return Get<CGraphicEqualizer>("GraphicEqualizer"); }
            set { Set("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return Get<CLimiter>("Limiter"); }
            set { Set("Limiter", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRef of protocol version 7.
    /// </summary>
    public class COutputRef : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.OutputRef; } }

        public COutputRef()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("CustomRefIndex", 0x00070102, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Property<UInt32>("OutputLogicalCompID", 0x00070103, 0);
            Property<UInt32>("OutputPhysCompID", 0x00070104, 0);
            Property<UInt32>("OutputRefCustomTrackerID", 0x00070105, 0);
            Property<Byte>("OutputRefType", 0x00070106, 0);
            Property<UInt16>("ProductID", 0x00010197, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object OutputRefCpt of protocol version 7.
    /// </summary>
    public class COutputRefCpt : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.OutputRefCpt; } }

        public COutputRefCpt()
        {
            Property<UInt32>("InputChannelID", 0x000100A0, 0);
            Property<UInt32>("InputRoutableType", 0x0001009E, 0);
            Property<Byte>("OutputRefCrosspointType", 0x00070107, 0);
            Property<Byte>("Route", 0x00070108, 0);
            Location();
            Child<CLocationID>("OutputRefPropsLocID");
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
            get { return Get<CLocationID>("OutputRefPropsLocID"); }
            set { Set("OutputRefPropsLocID", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCustomProps of protocol version 7.
    /// </summary>
    public class COutputRefCustomProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.OutputRefCustomProps; } }

        public COutputRefCustomProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("OutputRefID", 0x00070109, 0);
            Location();
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("ExclusionOutputRefCpts");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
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

        public CLocationID OutputChannelLocationID
        {
            get { return Get<CLocationID>("OutputChannelLocationID"); }
            set { Set("OutputChannelLocationID", value); }
        }

        public COutputRefCpt[] ExclusionOutputRefCpts
        {
            get { return Get<COutputRefCpt[]>("ExclusionOutputRefCpts"); }
            set { Set("ExclusionOutputRefCpts", value); }
        }

        public COutputRefCpt[] MicRefOutputRefCpts
        {
            get { return Get<COutputRefCpt[]>("MicRefOutputRefCpts"); }
            set { Set("MicRefOutputRefCpts", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCustomTracker of protocol version 7.
    /// </summary>
    public class COutputRefCustomTracker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.OutputRefCustomTracker; } }

        public COutputRefCustomTracker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("CustomRefIndex", 0x0007010A, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Property<UInt32>("PhysicalComponentID", 0x000100D9, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Location();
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

        public UInt32 PhysicalComponentID
        {
            get { return Get<UInt32>("PhysicalComponentID"); }
            set { Set("PhysicalComponentID", value); }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }
    }

    /// <summary>
    /// RoomR object OutputRefProps of protocol version 7.
    /// </summary>
    public class COutputRefProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.OutputRefProps; } }

        public COutputRefProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("OutputRefID", 0x0007010B, 0);
            Location();
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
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

        public CLocationID OutputChannelLocationID
        {
            get { return Get<CLocationID>("OutputChannelLocationID"); }
            set { Set("OutputChannelLocationID", value); }
        }

        public COutputRefCpt[] MicRefOutputRefCpts
        {
            get { return Get<COutputRefCpt[]>("MicRefOutputRefCpts"); }
            set { Set("MicRefOutputRefCpts", value); }
        }
    }

    /// <summary>
    /// RoomR object PLinkDeviceAllocation of protocol version 7.
    /// </summary>
    public class CPLinkDeviceAllocation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PLinkDeviceAllocation; } }

        public CPLinkDeviceAllocation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<UInt32>("PLinkDeviceID", 0x0007010C, 0);
            Property<UInt32>("DeviceID", 0x00010134, 0);
            Property<Byte>("Index", 0x0001018F, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public UInt32 PLinkDeviceID
        {
            get { return Get<UInt32>("PLinkDeviceID"); }
            set { Set("PLinkDeviceID", value); }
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
    }

    /// <summary>
    /// RoomR object PartitionState of protocol version 7.
    /// </summary>
    public class CPartitionState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PartitionState; } }

        public CPartitionState()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("CurrentState", 0x00070116, 0);
            Property<UInt32>("LastAudioConfigID", 0x00070117, 0);
            Property<String>("LastAudioConfigName", 0x00070118, "");
            Location();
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
    /// RoomR object PhoneBook of protocol version 7.
    /// </summary>
    public class CPhoneBook : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PhoneBook; } }

        public CPhoneBook()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Location();
            ChildArray<CPhoneBookEntry>("PhoneBookEntry");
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
    }

    /// <summary>
    /// RoomR object PhoneBookEntry of protocol version 7.
    /// </summary>
    public class CPhoneBookEntry : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PhoneBookEntry; } }

        public CPhoneBookEntry()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Boolean>("HasValidData", 0x00070125, false);
            Property<String>("PhoneNumber", 0x00070126, "");
            Property<Byte>("SpeedDial", 0x00070127, 0);
            Location();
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

        public String PhoneNumber
        {
            get { return Get<String>("PhoneNumber"); }
            set { Set("PhoneNumber", value); }
        }

        public Byte SpeedDial
        {
            get { return Get<Byte>("SpeedDial"); }
            set { Set("SpeedDial", value); }
        }
    }

    /// <summary>
    /// RoomR object PhysicalComponent of protocol version 7.
    /// </summary>
    public class CPhysicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PhysicalComponent; } }

        public CPhysicalComponent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("CardID", 0x0001017A, 0);
            Property<UInt16>("CardIndex", 0x0001017B, 0);
            Property<Boolean>("DanteCard", 0x00070128, false);
            Property<Int16>("DanteConnectorNumber", 0x000100DA, 0);
            Property<UInt16>("DanteIndex", 0x00010155, 0);
            Property<UInt16>("DeviceConnectorIndex", 0x00010140, 0);
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<UInt32>("IDofDevice", 0x00010176, 0);
            Property<Boolean>("IsEnabled", 0x0001019C, false);
            Property<UInt16>("PhysicalComponentType", 0x00070129, 0);
            Property<UInt32>("PLinkDeviceID", 0x0007012A, 0);
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<String>("SecondaryName", 0x0001016C, "");
            Property<Decimal>("X", 0x0007012B, 0);
            Property<Decimal>("Y", 0x0007012C, 0);
            Property<UInt32>("PlinkProductID", 0x0007012D, 0);
            Property<UInt32>("PlinkVirtualConnectorIndex", 0x0007012E, 0);
            Location();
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

        public UInt16 PhysicalComponentType
        {
            get { return Get<UInt16>("PhysicalComponentType"); }
            set { Set("PhysicalComponentType", value); }
        }

        public UInt32 PLinkDeviceID
        {
            get { return Get<UInt32>("PLinkDeviceID"); }
            set { Set("PLinkDeviceID", value); }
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

        public UInt32 PlinkProductID
        {
            get { return Get<UInt32>("PlinkProductID"); }
            set { Set("PlinkProductID", value); }
        }

        public UInt32 PlinkVirtualConnectorIndex
        {
            get { return Get<UInt32>("PlinkVirtualConnectorIndex"); }
            set { Set("PlinkVirtualConnectorIndex", value); }
        }
    }

    /// <summary>
    /// RoomR object PhysicalRoom of protocol version 7.
    /// </summary>
    public class CPhysicalRoom : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.PhysicalRoom; } }

        public CPhysicalRoom()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt16>("Height", 0x00000098, 0);
            Property<Boolean>("IsSystemRoom", 0x000000A1, false);
            Property<UInt32>("NextDividerID", 0x00010204, 0);
            Property<UInt32>("NextGatingGroupID", 0x00010206, 0);
            Property<UInt32>("NextOutputRefID", 0x00010302, 0);
            Property<UInt32>("NextPhysicalComponentID", 0x00010203, 0);
            Property<UInt32>("NextRoutableID", 0x00010205, 0);
            Property<UInt32>("NextScheduledEventID", 0x00010207, 0);
            Property<UInt32>("NextSubroomID", 0x00010202, 0);
            Property<Byte>("OrderIndex", 0x00010201, 0);
            Property<UInt16>("Width", 0x00000097, 0);
            Location();
            ChildArray<CPhysicalComponent>("PhysicalComponents");
            ChildArray<CLogicalComponent>("LogicalComponents");
            ChildArray<CSubroom>("Subrooms");
            ChildArray<CCommand>("Commands");
            ChildArray<CComponentGroup>("ComponentGroups");
            ChildArray<CController>("Controllers");
            ChildArray<CDeviceResource>("DeviceResources");
            ChildArray<CDivider>("Dividers");
            ChildArray<CEventAction>("EventAction");
            ChildArray<CGatingGroup>("GatingGroups");
            ChildArray<CGPIOPin>("GPIOControlPins");
            ChildArray<CGPIOPin>("GPIOStatusPins");
            ChildArray<CMacro>("Macros");
            ChildArray<CIDPair>("MicDanteLinks");
            ChildArray<COutputRef>("OutputRefs");
            ChildArray<CRoomChannel>("RoomChannels");
            ChildArray<CTimedEvent>("TimedEvents");
            ChildArray<CVirtualReference>("VirtualReferences");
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

        public UInt32 NextDividerID
        {
            get { return Get<UInt32>("NextDividerID"); }
            set { Set("NextDividerID", value); }
        }

        public UInt32 NextGatingGroupID
        {
            get { return Get<UInt32>("NextGatingGroupID"); }
            set { Set("NextGatingGroupID", value); }
        }

        public UInt32 NextOutputRefID
        {
            get { return Get<UInt32>("NextOutputRefID"); }
            set { Set("NextOutputRefID", value); }
        }

        public UInt32 NextPhysicalComponentID
        {
            get { return Get<UInt32>("NextPhysicalComponentID"); }
            set { Set("NextPhysicalComponentID", value); }
        }

        public UInt32 NextRoutableID
        {
            get { return Get<UInt32>("NextRoutableID"); }
            set { Set("NextRoutableID", value); }
        }

        public UInt32 NextScheduledEventID
        {
            get { return Get<UInt32>("NextScheduledEventID"); }
            set { Set("NextScheduledEventID", value); }
        }

        public UInt32 NextSubroomID
        {
            get { return Get<UInt32>("NextSubroomID"); }
            set { Set("NextSubroomID", value); }
        }

        public Byte OrderIndex
        {
            get { return Get<Byte>("OrderIndex"); }
            set { Set("OrderIndex", value); }
        }

        public UInt16 Width
        {
            get { return Get<UInt16>("Width"); }
            set { Set("Width", value); }
        }

        public CPhysicalComponent[] PhysicalComponents
        {
            get { return Get<CPhysicalComponent[]>("PhysicalComponents"); }
            set { Set("PhysicalComponents", value); }
        }

        public CLogicalComponent[] LogicalComponents
        {
            get { return Get<CLogicalComponent[]>("LogicalComponents"); }
            set { Set("LogicalComponents", value); }
        }

        public CSubroom[] Subrooms
        {
            get { return Get<CSubroom[]>("Subrooms"); }
            set { Set("Subrooms", value); }
        }

        public CCommand[] Commands
        {
            get { return Get<CCommand[]>("Commands"); }
            set { Set("Commands", value); }
        }

        public CComponentGroup[] ComponentGroups
        {
            get { return Get<CComponentGroup[]>("ComponentGroups"); }
            set { Set("ComponentGroups", value); }
        }

        public CController[] Controllers
        {
            get { return Get<CController[]>("Controllers"); }
            set { Set("Controllers", value); }
        }

        public CDeviceResource[] DeviceResources
        {
            get { return Get<CDeviceResource[]>("DeviceResources"); }
            set { Set("DeviceResources", value); }
        }

        public CDivider[] Dividers
        {
            get { return Get<CDivider[]>("Dividers"); }
            set { Set("Dividers", value); }
        }

        public CEventAction[] EventAction
        {
            get { return Get<CEventAction[]>("EventAction"); }
            set { Set("EventAction", value); }
        }

        public CGatingGroup[] GatingGroups
        {
            get { return Get<CGatingGroup[]>("GatingGroups"); }
            set { Set("GatingGroups", value); }
        }

        public CGPIOPin[] GPIOControlPins
        {
            get { return Get<CGPIOPin[]>("GPIOControlPins"); }
            set { Set("GPIOControlPins", value); }
        }

        public CGPIOPin[] GPIOStatusPins
        {
            get { return Get<CGPIOPin[]>("GPIOStatusPins"); }
            set { Set("GPIOStatusPins", value); }
        }

        public CMacro[] Macros
        {
            get { return Get<CMacro[]>("Macros"); }
            set { Set("Macros", value); }
        }

        public CIDPair[] MicDanteLinks
        {
            get { return Get<CIDPair[]>("MicDanteLinks"); }
            set { Set("MicDanteLinks", value); }
        }

        public COutputRef[] OutputRefs
        {
            get { return Get<COutputRef[]>("OutputRefs"); }
            set { Set("OutputRefs", value); }
        }

        public CRoomChannel[] RoomChannels
        {
            get { return Get<CRoomChannel[]>("RoomChannels"); }
            set { Set("RoomChannels", value); }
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
    }

    /// <summary>
    /// RoomR object Preset of protocol version 7.
    /// </summary>
    public class CPreset : CConfig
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
    }

    /// <summary>
    /// RoomR object ProcBlock of protocol version 7.
    /// </summary>
    public class CProcBlock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ProcBlock; } }

        public CProcBlock()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Location();
            Child<CCompressor>("CompressorObject");
            Child<CDelay>("DelayObject");
            Child<CFeedbackElimination>("FeedbackElimination");
            ChildArray<CFilter>("Filter", 4);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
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

        public CCompressor CompressorObject
        {
            get { return Get<CCompressor>("CompressorObject"); }
            set { Set("CompressorObject", value); }
        }

        public CDelay DelayObject
        {
            get { return Get<CDelay>("DelayObject"); }
            set { Set("DelayObject", value); }
        }

        public CFeedbackElimination FeedbackElimination
        {
            get { return Get<CFeedbackElimination>("FeedbackElimination"); }
            set { Set("FeedbackElimination", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object ProjectNote of protocol version 7.
    /// </summary>
    public class CProjectNote : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.ProjectNote; } }

        public CProjectNote()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Author", 0x00010203, "");
            Property<String>("NoteDateTime", 0x00010206, "");
            Property<String>("NoteText", 0x00010204, "");
            Location();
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

        public String NoteDateTime
        {
            get { return Get<String>("NoteDateTime"); }
            set { Set("NoteDateTime", value); }
        }

        public String NoteText
        {
            get { return Get<String>("NoteText"); }
            set { Set("NoteText", value); }
        }
    }

    /// <summary>
    /// RoomR object RedundantDevInfo of protocol version 7.
    /// </summary>
    public class CRedundantDevInfo : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.RedundantDevInfo; } }

        public CRedundantDevInfo()
        {
            Location();
            Child<CEthernetValues>("EthernetValues");
        }

        public CEthernetValues EthernetValues
        {
            get { return Get<CEthernetValues>("EthernetValues"); }
            set { Set("EthernetValues", value); }
        }
    }

    /// <summary>
    /// RoomR object RoomChannel of protocol version 7.
    /// </summary>
    public class CRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.RoomChannel; } }

        public CRoomChannel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Boolean>("IsChannelOwner", 0x000000A3, false);
            Property<UInt32>("KernelChannelID", 0x000100DC, 0);
            Property<UInt32>("PropertyID", 0x0000009E, 0);
            Property<UInt16>("RoomChannelType", 0x000100DD, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object RoomState of protocol version 7.
    /// </summary>
    public class CRoomState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.RoomState; } }

        public CRoomState()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Values<UInt32>("ResourceTypes", 0x00070139);
            Property<UInt32>("CurrentState", 0x0007013A, 0);
            Location();
            ChildArray<CPartitionState>("PartitionState");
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

        public UInt32[] ResourceTypes
        {
            get { return Get<UInt32[]>("ResourceTypes"); }
            set { Set("ResourceTypes", value); }
        }

        public UInt32 CurrentState
        {
            get { return Get<UInt32>("CurrentState"); }
            set { Set("CurrentState", value); }
        }

        public CPartitionState[] PartitionState
        {
            get { return Get<CPartitionState[]>("PartitionState"); }
            set { Set("PartitionState", value); }
        }
    }

    /// <summary>
    /// RoomR object RoomStateTable of protocol version 7.
    /// </summary>
    public class CRoomStateTable : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.RoomStateTable; } }

        public CRoomStateTable()
        {
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("Status", 0x00000090, 0);
            Property<UInt16>("Count", 0x000100B2, 0);
            Location();
            ChildArray<CRoomState>("RoomState");
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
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
            get { return Get<CRoomState[]>("RoomState"); }
            set { Set("RoomState", value); }
        }
    }

    /// <summary>
    /// RoomR object SMTP of protocol version 7.
    /// </summary>
    public class CSMTP : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SMTP; } }

        public CSMTP()
        {
            Property<String>("EmailGroup", 0x0007013F, "");
            Property<String>("EmailRoute", 0x00070140, "");
            Property<Boolean>("UseSMTP", 0x00070141, false);
            Location();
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
    /// RoomR object SNMPSettings of protocol version 7.
    /// </summary>
    public class CSNMPSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SNMPSettings; } }

        public CSNMPSettings()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AuthenticationEnable", 0x00070142, 0);
            Property<String>("Context", 0x00070143, "");
            Property<String>("ManagerIP", 0x00070144, "");
            Property<Int32>("ManagerPort", 0x00070145, 0);
            Property<Byte>("PrivacyEnable", 0x00070146, 0);
            Property<String>("PrivateCommunity", 0x00070147, "");
            Property<String>("PublicCommunity", 0x00070148, "");
            Values<Byte>("SNMPPrivacyKey", 0x00070149);
            Values<Byte>("SNMPUserAuthorizationKey", 0x0007014A);
            Values<Byte>("SNMPUserId", 0x0007014B);
            Property<String>("UserName", 0x00010141, "");
            Location();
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
    }

    /// <summary>
    /// RoomR object SerialPort of protocol version 7.
    /// </summary>
    public class CSerialPort : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SerialPort; } }

        public CSerialPort()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("BaudRate", 0x0007014C, 0);
            Property<Byte>("DataBits", 0x0007014D, 0);
            Property<Byte>("Echo", 0x0007014E, 0);
            Property<Byte>("FlowControl", 0x0007014F, 0);
            Property<Byte>("Parity", 0x00070150, 0);
            Property<Byte>("StopBits", 0x00070151, 0);
            Location();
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

        public Byte DataBits
        {
            get { return Get<Byte>("DataBits"); }
            set { Set("DataBits", value); }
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

    /// <summary>
    /// RoomR object SignalGenerator of protocol version 7.
    /// </summary>
    public class CSignalGenerator : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SignalGenerator; } }

        public CSignalGenerator()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Amplitude", 0x00010251, 0);
            Property<Byte>("Enable", 0x00010048, 0);
            Property<Decimal>("Frequency", 0x0000001D, 0);
            Property<Byte>("SignalGeneratorType", 0x00000050, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object SoundMask of protocol version 7.
    /// </summary>
    public class CSoundMask : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SoundMask; } }

        public CSoundMask()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Enable", 0x00010054, 0);
            Property<Decimal>("Level", 0x00010055, 0);
            Property<Byte>("SoundMaskMode", 0x0000005C, 0);
            Property<UInt16>("SoundMaskTimer", 0x0000005D, 0);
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
    }

    /// <summary>
    /// RoomR object SpeakerOutput of protocol version 7.
    /// </summary>
    public class CSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SpeakerOutput; } }

        public CSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("Polarity", 0x0000005F, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Location();
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            ChildArray<CFilter>("Filter", 4);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return Get<CGraphicEqualizer>("GraphicEqualizer"); }
            set { Set("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return Get<CLimiter>("Limiter"); }
            set { Set("Limiter", value); }
        }

        public CCompressor Compressor
        {
            get { return Get<CCompressor>("Compressor"); }
            set { Set("Compressor", value); }
        }

        public CDelay Delay
        {
            get { return Get<CDelay>("Delay"); }
            set { Set("Delay", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object StackSettings of protocol version 7.
    /// </summary>
    public class CStackSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.StackSettings; } }

        public CStackSettings()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("NTP_Server1", 0x0001010A, "");
            Property<String>("NTP_Server2", 0x0001010B, "");
            Property<String>("Password", 0x00010107, "");
            Property<Byte>("SafetyMute", 0x00070179, 0);
            Property<String>("StackName", 0x00010130, "");
            Property<String>("TimeZone", 0x0001010C, "");
            Property<Boolean>("UseDaylightSavings", 0x00010109, false);
            Property<Boolean>("UseNetworkTime", 0x00010108, false);
            Property<String>("UserName", 0x00010141, "");
            Location();
            Child<CSMTP>("SMTP");
            Child<CSNMPSettings>("SNMPSettings");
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

        public CSMTP SMTP
        {
            get { return Get<CSMTP>("SMTP"); }
            set { Set("SMTP", value); }
        }

        public CSNMPSettings SNMPSettings
        {
            get { return Get<CSNMPSettings>("SNMPSettings"); }
            set { Set("SNMPSettings", value); }
        }
    }

    /// <summary>
    /// RoomR object StandardMicrophone of protocol version 7.
    /// </summary>
    public class CStandardMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.StandardMicrophone; } }

        public CStandardMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<Byte>("MixerSelection", 0x0000000D, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("PhantomPowerEnable", 0x000100A3, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0x00010009, 0);
            Property<Byte>("ReferenceSelectionChannel", 0x0000000F, 0);
            Property<Byte>("ReferenceSelectionObject", 0x00000010, 0);
            Property<Byte>("AgcAlcMode", 0x0007017A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<UInt32>("ChannelSourceID", 0x0007017B, 0);
            Property<Byte>("CoarseGain", 0x000100A5, 0);
            Location();
            Child<CGate>("Gate");
            Child<CSignalGenerator>("SignalGenerator");
            Child<CAutomaticGainControl>("AGC");
            ChildArray<CFilter>("Filter", 4);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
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

        public CGate Gate
        {
            get { return Get<CGate>("Gate"); }
            set { Set("Gate", value); }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return Get<CSignalGenerator>("SignalGenerator"); }
            set { Set("SignalGenerator", value); }
        }

        public CAutomaticGainControl AGC
        {
            get { return Get<CAutomaticGainControl>("AGC"); }
            set { Set("AGC", value); }
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object Subroom of protocol version 7.
    /// </summary>
    public class CSubroom : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Subroom; } }

        public CSubroom()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Decimal>("Bottom", 0x000100CA, 0);
            Property<UInt32>("DefaultAudioConfigID", 0x0007017C, 0);
            Property<Boolean>("IsAtomicSubroom", 0x0007017D, false);
            Property<Boolean>("IsBaseSubroom", 0x000100CE, false);
            Property<Decimal>("Left", 0x000100CB, 0);
            Property<UInt32>("NextAudioConfigID", 0x000100CC, 0);
            Property<UInt32>("NextPresetID", 0x000100CD, 0);
            Property<Decimal>("Right", 0x000100C9, 0);
            Property<Decimal>("Top", 0x000100C8, 0);
            Location();
            ChildArray<CAudioConfiguration>("AudioConfigurations");
            ChildArray<CFVData>("FlowViewDataObjs");
            ChildArray<CPreset>("Presets");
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

        public Boolean IsBaseSubroom
        {
            get { return Get<Boolean>("IsBaseSubroom"); }
            set { Set("IsBaseSubroom", value); }
        }

        public Decimal Left
        {
            get { return Get<Decimal>("Left"); }
            set { Set("Left", value); }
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

        public Decimal Right
        {
            get { return Get<Decimal>("Right"); }
            set { Set("Right", value); }
        }

        public Decimal Top
        {
            get { return Get<Decimal>("Top"); }
            set { Set("Top", value); }
        }

        public CAudioConfiguration[] AudioConfigurations
        {
            get { return Get<CAudioConfiguration[]>("AudioConfigurations"); }
            set { Set("AudioConfigurations", value); }
        }

        public CFVData[] FlowViewDataObjs
        {
            get { return Get<CFVData[]>("FlowViewDataObjs"); }
            set { Set("FlowViewDataObjs", value); }
        }

        public CPreset[] Presets
        {
            get { return Get<CPreset[]>("Presets"); }
            set { Set("Presets", value); }
        }
    }

    /// <summary>
    /// RoomR object SundanceKernel of protocol version 7.
    /// </summary>
    public class CSundanceKernel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SundanceKernel; } }

        public CSundanceKernel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Location();
            Child<CGRDevice>("Device");
            Child<CTimedEvents>("TimedEvents");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CGPIOPin>("GPIOPin");
            ChildArray<CMacro>("Macro");
            ChildArray<COutputGR>("OutputGR");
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

        public CTimedEvents TimedEvents
        {
            get { return Get<CTimedEvents>("TimedEvents"); }
            set { Set("TimedEvents", value); }
        }

        public CBasicMicrophone[] BasicMicrophone
        {
            get { return Get<CBasicMicrophone[]>("BasicMicrophone"); }
            set { Set("BasicMicrophone", value); }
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
    }

    /// <summary>
    /// RoomR object SystemPoolResource of protocol version 7.
    /// </summary>
    public class CSystemPoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.SystemPoolResource; } }

        public CSystemPoolResource()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Index", 0x0001018F, 0);
            Property<UInt32>("PhysRoomID", 0x00010103, 0);
            Property<Byte>("SystemPoolResourceType", 0x00070183, 0);
            Location();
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
    /// RoomR object TelcoConfig of protocol version 7.
    /// </summary>
    public class CTelcoConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.TelcoConfig; } }

        public CTelcoConfig()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AutoAnswerRings", 0x00000014, 0);
            Property<Byte>("AutoAnswerEnable", 0x000101D2, 0);
            Property<Byte>("AutoDisconnect", 0x000101D4, 0);
            Property<Byte>("CountryCode", 0x0000006F, 0);
            Property<Decimal>("DialToneLevel", 0x0001024C, 0);
            Property<Decimal>("DTMFLevel", 0x000101D8, 0);
            Property<UInt16>("HookFlashDuration", 0x000101D7, 0);
            Property<String>("LocalNumber", 0x000101E0, "");
            Property<Byte>("RingCadence", 0x000101DD, 0);
            Property<Byte>("RingerEnable", 0x000101D9, 0);
            Property<Decimal>("RingerLevel", 0x000101DA, 0);
            Property<Byte>("RingerSelection", 0x000101D5, 0);
            Property<Byte>("RingOffTime", 0x000101DF, 0);
            Property<Byte>("RingOnTime", 0x000101DE, 0);
            Property<Byte>("TelcoAdaptMode", 0x000101D6, 0);
            Property<Decimal>("AudibleConnectLevel", 0x00010000, 0);
            Property<Byte>("AudibleHookIndicationEnable", 0x000101DB, 0);
            Property<Decimal>("AudibleHookIndicationLevel", 0x000101DC, 0);
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AutoAnswerRings
        {
            get { return Get<Byte>("AutoAnswerRings"); }
            set { Set("AutoAnswerRings", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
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

        public Decimal DialToneLevel
        {
            get { return Get<Decimal>("DialToneLevel"); }
            set { Set("DialToneLevel", value); }
        }

        public Decimal DTMFLevel
        {
            get { return Get<Decimal>("DTMFLevel"); }
            set { Set("DTMFLevel", value); }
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

        public Byte TelcoAdaptMode
        {
            get { return Get<Byte>("TelcoAdaptMode"); }
            set { Set("TelcoAdaptMode", value); }
        }

        public Decimal AudibleConnectLevel
        {
            get { return Get<Decimal>("AudibleConnectLevel"); }
            set { Set("AudibleConnectLevel", value); }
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
    }

    /// <summary>
    /// RoomR object TelcoReceive of protocol version 7.
    /// </summary>
    public class CTelcoReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.TelcoReceive; } }

        public CTelcoReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("AutomaticLevelControlEnable", 0x00010000, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Byte>("ClearEffectEnable", 0x00070188, 0);
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x00070189, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Property<Byte>("ReceiveBoostEnable", 0x0007018A, 0);
            Property<Decimal>("ReceiveBoostLevel", 0x0007018B, 0);
            Location();
            Child<CNoiseCancellation>("NoiseCancellation");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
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

        public CNoiseCancellation NoiseCancellation
        {
            get { return Get<CNoiseCancellation>("NoiseCancellation"); }
            set { Set("NoiseCancellation", value); }
        }
    }

    /// <summary>
    /// RoomR object TelcoTransmit of protocol version 7.
    /// </summary>
    public class CTelcoTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.TelcoTransmit; } }

        public CTelcoTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object TimedEvent of protocol version 7.
    /// </summary>
    public class CTimedEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.TimedEvent; } }

        public CTimedEvent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Description", 0x000100E7, "");
            Property<String>("EndDate", 0x0007018C, "");
            Property<UInt16>("EndTime", 0x0007018D, 0);
            Property<UInt16>("EventType", 0x00010113, 0);
            Property<Boolean>("HasExpirationTime", 0x0007018E, false);
            Property<Boolean>("HasValidData", 0x0007018F, false);
            Property<UInt16>("MonthlyRecurrenceType", 0x00070190, 0);
            Property<Byte>("NumberOccurrences", 0x00070191, 0);
            Property<Byte>("RepeatCount", 0x00070192, 0);
            Property<String>("StartDate", 0x00070193, "");
            Property<UInt16>("StartTime", 0x00070194, 0);
            Property<Byte>("WeekdayRecurrence", 0x00070195, 0);
            Property<Byte>("WeeklyRecurrence", 0x00070196, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object TimedEvents of protocol version 7.
    /// </summary>
    public class CTimedEvents : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.TimedEvents; } }

        public CTimedEvents()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Location();
            ChildArray<CTimedEvent>("TimedEvent");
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
    }

    /// <summary>
    /// RoomR object TimpDeviceProps of protocol version 7.
    /// </summary>
    public class CTimpDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.TimpDeviceProps; } }

        public CTimpDeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("ObjectID", 0x0000008F, 0);
            Property<String>("AmpDSPVersion", 0x00010183, "");
            Property<Byte>("CountryCode", 0x0000006F, 0);
            Property<String>("CurrentIPAddress", 0x0001025B, "");
            Property<UInt16>("DanteChannelCount", 0x0001018C, 0);
            Property<UInt16>("DanteCustEvtDestinationPort", 0x000101E5, 0);
            Property<UInt16>("DanteCustEvtListenPort", 0x000101E4, 0);
            Property<String>("DanteCustEvtMulticastIPAddress", 0x000101E6, "");
            Property<UInt16>("DeviceType", 0x00010182, 0);
            Property<Int32>("DID", 0x00010250, 0);
            Property<UInt32>("ErrorLogMask", 0x00000070, 0);
            Property<Byte>("ExpansionCardType", 0x000000B9, 0);
            Property<String>("FpgaVersion", 0x00010184, "");
            Property<String>("HostDSPVersion", 0x00010185, "");
            Property<Byte>("Index", 0x00000099, 0);
            Values<String>("IPMask", 0x00010180, 8);
            Property<String>("MacAddress", 0x00000076, "");
            Property<UInt16>("ProductID", 0x00010197, 0);
            Property<String>("SatDSPVersion", 0x00010186, "");
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<String>("TelcoDSPVersion", 0x00010187, "");
            Property<Byte>("TelcoEnable", 0x0001017E, 0);
            Property<UInt16>("TelcoPort", 0x0001017F, 0);
            Property<UInt16>("TelnetPort", 0x000000F9, 0);
            Property<String>("VirtualDID", 0x0001018B, "");
            Property<Int32>("VoipLanPort", 0x000102C2, 0);
            Property<UInt32>("VoipSetupType", 0x0001027F, 0);
            Property<Boolean>("VoipSipLogEnable", 0x000102C8, false);
            Location();
            Child<CDanteCardInfo>("DanteCardInfo");
            Child<CSerialPort>("SerialPort");
            Child<CTelcoConfig>("TelcoConfig");
            Child<CVoipBase>("VoipBase");
            Child<CVoipSkypeBase>("VoipSkypeBase");
            Child<CVoipVlan>("VoipVlan");
            ChildArray<CEthernetValues>("EthernetValues", 6);
            ChildArray<CGPIOPin>("GPIOPin");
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

        public String CurrentIPAddress
        {
            get { return Get<String>("CurrentIPAddress"); }
            set { Set("CurrentIPAddress", value); }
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

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public Int32 DID
        {
            get { return Get<Int32>("DID"); }
            set { Set("DID", value); }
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

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public String[] IPMask
        {
            get { return Get<String[]>("IPMask"); }
            set { Set("IPMask", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public UInt16 ProductID
        {
            get { return Get<UInt16>("ProductID"); }
            set { Set("ProductID", value); }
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

        public UInt16 TelnetPort
        {
            get { return Get<UInt16>("TelnetPort"); }
            set { Set("TelnetPort", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public Int32 VoipLanPort
        {
            get { return Get<Int32>("VoipLanPort"); }
            set { Set("VoipLanPort", value); }
        }

        public UInt32 VoipSetupType
        {
            get { return Get<UInt32>("VoipSetupType"); }
            set { Set("VoipSetupType", value); }
        }

        public Boolean VoipSipLogEnable
        {
            get { return Get<Boolean>("VoipSipLogEnable"); }
            set { Set("VoipSipLogEnable", value); }
        }

        public CDanteCardInfo DanteCardInfo
        {
            get { return Get<CDanteCardInfo>("DanteCardInfo"); }
            set { Set("DanteCardInfo", value); }
        }

        public CSerialPort SerialPort
        {
            get { return Get<CSerialPort>("SerialPort"); }
            set { Set("SerialPort", value); }
        }

        public CTelcoConfig TelcoConfig
        {
            get { return Get<CTelcoConfig>("TelcoConfig"); }
            set { Set("TelcoConfig", value); }
        }

        public CVoipBase VoipBase
        {
            get { return Get<CVoipBase>("VoipBase"); }
            set { Set("VoipBase", value); }
        }

        public CVoipSkypeBase VoipSkypeBase
        {
            get { return Get<CVoipSkypeBase>("VoipSkypeBase"); }
            set { Set("VoipSkypeBase", value); }
        }

        public CVoipVlan VoipVlan
        {
            get { return Get<CVoipVlan>("VoipVlan"); }
            set { Set("VoipVlan", value); }
        }

        public CEthernetValues[] EthernetValues
        {
            get { return Get<CEthernetValues[]>("EthernetValues"); }
            set { Set("EthernetValues", value); }
        }

        public CGPIOPin[] GPIOPin
        {
            get { return Get<CGPIOPin[]>("GPIOPin"); }
            set { Set("GPIOPin", value); }
        }
    }

    /// <summary>
    /// RoomR object UsbReceive of protocol version 7.
    /// </summary>
    public class CUsbReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.UsbReceive; } }

        public CUsbReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00010030, 0);
            Property<Decimal>("GainMax", 0x00010031, 0);
            Property<Decimal>("GainMin", 0x00010032, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x0001002F, 0);
            Location();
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object UsbTransmit of protocol version 7.
    /// </summary>
    public class CUsbTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.UsbTransmit; } }

        public CUsbTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object UserDefinedProjectProperty of protocol version 7.
    /// </summary>
    public class CUserDefinedProjectProperty : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.UserDefinedProjectProperty; } }

        public CUserDefinedProjectProperty()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Index", 0x0001018F, 0);
            Property<String>("PropertyName", 0x0007019B, "");
            Property<String>("PropertyValue", 0x0007019C, "");
            Location();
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
    /// RoomR object VTable of protocol version 7.
    /// </summary>
    public class CVTable : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VTable; } }

        public CVTable()
        {
            Property<String>("Name", 0x00000000, "");
            Property<UInt16>("AuthenticationPort", 0x000100B3, 0);
            Property<UInt16>("Count", 0x000100B2, 0);
            Property<UInt32>("Status", 0x00000090, 0);
            Location();
            ChildArray<CVTableDevice>("VTableDevice");
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public UInt16 AuthenticationPort
        {
            get { return Get<UInt16>("AuthenticationPort"); }
            set { Set("AuthenticationPort", value); }
        }

        public UInt16 Count
        {
            get { return Get<UInt16>("Count"); }
            set { Set("Count", value); }
        }

        public UInt32 Status
        {
            get { return Get<UInt32>("Status"); }
            set { Set("Status", value); }
        }

        public CVTableDevice[] VTableDevice
        {
            get { return Get<CVTableDevice[]>("VTableDevice"); }
            set { Set("VTableDevice", value); }
        }
    }

    /// <summary>
    /// RoomR object VTableDevice of protocol version 7.
    /// </summary>
    public class CVTableDevice : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VTableDevice; } }

        public CVTableDevice()
        {
            Property<String>("Name", 0x00000000, "");
            Property<UInt16>("DeviceType", 0x000100B5, 0);
            Property<String>("FamilyID", 0x000000CA, "");
            Property<Byte>("GLinkOrder", 0x000100B4, 0);
            Property<String>("IPAddress", 0x00000024, "");
            Property<String>("MacAddress", 0x00000076, "");
            Property<Byte>("NumberAVBs", 0x000100B8, 0);
            Property<Byte>("NumberBeamFormers", 0x000100B6, 0);
            Property<Byte>("NumberCobraNets", 0x000100B7, 0);
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<String>("Version", 0x000000A6, "");
            Property<String>("VirtualDID", 0x00010161, "");
            Property<Boolean>("LocateLED", 0x000000EB, false);
            Property<UInt32>("OriginalType", 0x000102D5, 0);
            Property<Boolean>("USBDevice", 0x000000E6, false);
            Location();
            Child<CIDNode>("IDNode");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
            ChildArray<CVTablePlink>("VTablePlink");
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public String FamilyID
        {
            get { return Get<String>("FamilyID"); }
            set { Set("FamilyID", value); }
        }

        public Byte GLinkOrder
        {
            get { return Get<Byte>("GLinkOrder"); }
            set { Set("GLinkOrder", value); }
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

        public Byte NumberAVBs
        {
            get { return Get<Byte>("NumberAVBs"); }
            set { Set("NumberAVBs", value); }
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

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public String Version
        {
            get { return Get<String>("Version"); }
            set { Set("Version", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public Boolean LocateLED
        {
            get { return Get<Boolean>("LocateLED"); }
            set { Set("LocateLED", value); }
        }

        public UInt32 OriginalType
        {
            get { return Get<UInt32>("OriginalType"); }
            set { Set("OriginalType", value); }
        }

        public Boolean USBDevice
        {
            get { return Get<Boolean>("USBDevice"); }
            set { Set("USBDevice", value); }
        }

        public CIDNode IDNode
        {
            get { return Get<CIDNode>("IDNode"); }
            set { Set("IDNode", value); }
        }

        public CDanteCardInfo[] DanteCardInfo
        {
            get { return Get<CDanteCardInfo[]>("DanteCardInfo"); }
            set { Set("DanteCardInfo", value); }
        }

        public CVTablePlink[] VTablePlink
        {
            get { return Get<CVTablePlink[]>("VTablePlink"); }
            set { Set("VTablePlink", value); }
        }
    }

    /// <summary>
    /// RoomR object VTablePlink of protocol version 7.
    /// </summary>
    public class CVTablePlink : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VTablePlink; } }

        public CVTablePlink()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("FamilyID", 0x000000CA, "");
            Property<Byte>("PLinkOrder", 0x000000EE, 0);
            Property<String>("SerialNumber", 0x0000006C, "");
            Property<UInt32>("Type", 0x00000092, 0);
            Property<String>("Version", 0x000000A6, "");
            Property<Byte>("FWPLinkOrder", 0x00010240, 0);
            Location();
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

        public String FamilyID
        {
            get { return Get<String>("FamilyID"); }
            set { Set("FamilyID", value); }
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

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }
    }

    /// <summary>
    /// RoomR object Version of protocol version 7.
    /// </summary>
    public class CVersion : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Version; } }

        public CVersion()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Build", 0x0001006D, 0);
            Property<Byte>("Major", 0x0001006A, 0);
            Property<Byte>("Minor", 0x0001006B, 0);
            Property<Byte>("Revision", 0x0001006C, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object VirtualReference of protocol version 7.
    /// </summary>
    public class CVirtualReference : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VirtualReference; } }

        public CVirtualReference()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("VirtualReferenceOutput", 0x000701A3, 0);
            Location();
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
    }

    /// <summary>
    /// RoomR object VoipBase of protocol version 7.
    /// </summary>
    public class CVoipBase : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipBase; } }

        public CVoipBase()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Byte>("Codec722Priority", 0x000701A4, 0);
            Property<Byte>("CodecALawPriority", 0x000701A5, 0);
            Values<Byte>("CodecPriority", 0x00000030);
            Property<Byte>("CodecULawPriority", 0x000701A6, 0);
            Property<String>("CurrentVLanIPAddress", 0x000701A7, "");
            Property<Byte>("DebugLevel", 0x000701A8, 0);
            Property<String>("DialPlan", 0x000701A9, "");
            Property<UInt32>("DialToneDuration_inMSec", 0x000701AA, 0);
            Property<UInt32>("DigitMapLongTimer", 0x000701AB, 0);
            Property<UInt32>("DigitMapShortTimer", 0x000701AC, 0);
            Property<UInt32>("DigitMapStartTimeout", 0x000701AD, 0);
            Property<Byte>("DtmfRelay", 0x000701AE, 0);
            Property<UInt16>("DtmfRelayDynamicPayload", 0x000701AF, 0);
            Property<UInt32>("RegistrationExpire_inSec", 0x000701B0, 0);
            Property<Byte>("RtpDscpPacketTagging", 0x000701B1, 0);
            Property<UInt32>("RtpRange", 0x000701B2, 0);
            Property<UInt32>("RtpStartPort", 0x000701B3, 0);
            Property<UInt32>("RtpVLanPriority", 0x000701B4, 0);
            Property<Boolean>("Secondary_Enable", 0x000701B5, false);
            Property<UInt32>("SessionTimerMinimumAllowed", 0x000701B6, 0);
            Property<Boolean>("SessionTimerRefreshByUpdate", 0x000701B7, false);
            Property<UInt32>("SessionTimerSessionExpires", 0x000701B8, 0);
            Property<Byte>("SipDscpPacketTagging", 0x000701B9, 0);
            Property<UInt32>("UnRegistrationExpire_inSec", 0x000701BA, 0);
            Location();
            ChildArray<CVoipConnection>("VoipConnections");
            ChildArray<CVoipPhone>("VoipPhone");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Byte Codec722Priority
        {
            get { return Get<Byte>("Codec722Priority"); }
            set { Set("Codec722Priority", value); }
        }

        public Byte CodecALawPriority
        {
            get { return Get<Byte>("CodecALawPriority"); }
            set { Set("CodecALawPriority", value); }
        }

        public Byte[] CodecPriority
        {
            get { return Get<Byte[]>("CodecPriority"); }
            set { Set("CodecPriority", value); }
        }

        public Byte CodecULawPriority
        {
            get { return Get<Byte>("CodecULawPriority"); }
            set { Set("CodecULawPriority", value); }
        }

        public String CurrentVLanIPAddress
        {
            get { return Get<String>("CurrentVLanIPAddress"); }
            set { Set("CurrentVLanIPAddress", value); }
        }

        public Byte DebugLevel
        {
            get { return Get<Byte>("DebugLevel"); }
            set { Set("DebugLevel", value); }
        }

        public String DialPlan
        {
            get { return Get<String>("DialPlan"); }
            set { Set("DialPlan", value); }
        }

        public UInt32 DialToneDuration_inMSec
        {
            get { return Get<UInt32>("DialToneDuration_inMSec"); }
            set { Set("DialToneDuration_inMSec", value); }
        }

        public UInt32 DigitMapLongTimer
        {
            get { return Get<UInt32>("DigitMapLongTimer"); }
            set { Set("DigitMapLongTimer", value); }
        }

        public UInt32 DigitMapShortTimer
        {
            get { return Get<UInt32>("DigitMapShortTimer"); }
            set { Set("DigitMapShortTimer", value); }
        }

        public UInt32 DigitMapStartTimeout
        {
            get { return Get<UInt32>("DigitMapStartTimeout"); }
            set { Set("DigitMapStartTimeout", value); }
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

        public UInt32 RegistrationExpire_inSec
        {
            get { return Get<UInt32>("RegistrationExpire_inSec"); }
            set { Set("RegistrationExpire_inSec", value); }
        }

        public Byte RtpDscpPacketTagging
        {
            get { return Get<Byte>("RtpDscpPacketTagging"); }
            set { Set("RtpDscpPacketTagging", value); }
        }

        public UInt32 RtpRange
        {
            get { return Get<UInt32>("RtpRange"); }
            set { Set("RtpRange", value); }
        }

        public UInt32 RtpStartPort
        {
            get { return Get<UInt32>("RtpStartPort"); }
            set { Set("RtpStartPort", value); }
        }

        public UInt32 RtpVLanPriority
        {
            get { return Get<UInt32>("RtpVLanPriority"); }
            set { Set("RtpVLanPriority", value); }
        }

        public Boolean Secondary_Enable
        {
            get { return Get<Boolean>("Secondary_Enable"); }
            set { Set("Secondary_Enable", value); }
        }

        public UInt32 SessionTimerMinimumAllowed
        {
            get { return Get<UInt32>("SessionTimerMinimumAllowed"); }
            set { Set("SessionTimerMinimumAllowed", value); }
        }

        public Boolean SessionTimerRefreshByUpdate
        {
            get { return Get<Boolean>("SessionTimerRefreshByUpdate"); }
            set { Set("SessionTimerRefreshByUpdate", value); }
        }

        public UInt32 SessionTimerSessionExpires
        {
            get { return Get<UInt32>("SessionTimerSessionExpires"); }
            set { Set("SessionTimerSessionExpires", value); }
        }

        public Byte SipDscpPacketTagging
        {
            get { return Get<Byte>("SipDscpPacketTagging"); }
            set { Set("SipDscpPacketTagging", value); }
        }

        public UInt32 UnRegistrationExpire_inSec
        {
            get { return Get<UInt32>("UnRegistrationExpire_inSec"); }
            set { Set("UnRegistrationExpire_inSec", value); }
        }

        public CVoipConnection[] VoipConnections
        {
            get { return Get<CVoipConnection[]>("VoipConnections"); }
            set { Set("VoipConnections", value); }
        }

        public CVoipPhone[] VoipPhone
        {
            get { return Get<CVoipPhone[]>("VoipPhone"); }
            set { Set("VoipPhone", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipConnection of protocol version 7.
    /// </summary>
    public class CVoipConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipConnection; } }

        public CVoipConnection()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Boolean>("ObpEnable", 0x000701BB, false);
            Property<String>("OutboundProxyAddress", 0x000701BC, "");
            Property<UInt32>("OutboundProxyPort", 0x000701BD, 0);
            Property<String>("RegistarAddress", 0x000701BE, "");
            Property<UInt32>("RegistarPort", 0x000701BF, 0);
            Property<UInt32>("StackTcpPort", 0x000701C0, 0);
            Property<UInt32>("StackUdpPort", 0x000701C1, 0);
            Property<Byte>("TransportType", 0x000701C2, 0);
            Property<String>("UserDomain", 0x000701C3, "");
            Location();
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean ObpEnable
        {
            get { return Get<Boolean>("ObpEnable"); }
            set { Set("ObpEnable", value); }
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

        public Byte TransportType
        {
            get { return Get<Byte>("TransportType"); }
            set { Set("TransportType", value); }
        }

        public String UserDomain
        {
            get { return Get<String>("UserDomain"); }
            set { Set("UserDomain", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipPhone of protocol version 7.
    /// </summary>
    public class CVoipPhone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipPhone; } }

        public CVoipPhone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Boolean>("UAEnable", 0x000701C4, false);
            Property<String>("DisplayName", 0x000701C5, "");
            Property<String>("PrimaryPassword", 0x000701C6, "");
            Property<Byte>("PrimaryTransportType", 0x000701C7, 0);
            Property<String>("PrimaryUserName", 0x000701C8, "");
            Property<String>("SecondaryPassword", 0x000701C9, "");
            Property<Byte>("SecondaryTransportType", 0x000701CA, 0);
            Property<String>("SecondaryUserName", 0x000701CB, "");
            Property<Byte>("DoNotDistrub", 0x000701CC, 0);
            Property<Byte>("ActiveRingtone", 0x000701CD, 0);
            Property<Byte>("AutoAnswerEnable", 0x00010000, 0);
            Location();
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

        public String PrimaryPassword
        {
            get { return Get<String>("PrimaryPassword"); }
            set { Set("PrimaryPassword", value); }
        }

        public Byte PrimaryTransportType
        {
            get { return Get<Byte>("PrimaryTransportType"); }
            set { Set("PrimaryTransportType", value); }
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

        public Byte SecondaryTransportType
        {
            get { return Get<Byte>("SecondaryTransportType"); }
            set { Set("SecondaryTransportType", value); }
        }

        public String SecondaryUserName
        {
            get { return Get<String>("SecondaryUserName"); }
            set { Set("SecondaryUserName", value); }
        }

        public Byte DoNotDistrub
        {
            get { return Get<Byte>("DoNotDistrub"); }
            set { Set("DoNotDistrub", value); }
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
    }

    /// <summary>
    /// RoomR object VoipReceive of protocol version 7.
    /// </summary>
    public class CVoipReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipReceive; } }

        public CVoipReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<UInt32>("ModelID", 0x000101FC, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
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

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipSkypeBase of protocol version 7.
    /// </summary>
    public class CVoipSkypeBase : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipSkypeBase; } }

        public CVoipSkypeBase()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Boolean>("AutoDetectServer", 0x00010274, false);
            Property<Boolean>("EnableLogging", 0x00010279, false);
            Property<String>("ExternalAddress", 0x00010277, "");
            Property<UInt32>("ExternalPort", 0x00010278, 0);
            Property<String>("InternalAddress", 0x00010275, "");
            Property<UInt32>("InternalPort", 0x00010276, 0);
            Property<UInt16>("LogLevel", 0x0001027A, 0);
            Location();
            ChildArray<CVoipSkypePhone>("VoipSkypePhone");
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public Boolean AutoDetectServer
        {
            get { return Get<Boolean>("AutoDetectServer"); }
            set { Set("AutoDetectServer", value); }
        }

        public Boolean EnableLogging
        {
            get { return Get<Boolean>("EnableLogging"); }
            set { Set("EnableLogging", value); }
        }

        public String ExternalAddress
        {
            get { return Get<String>("ExternalAddress"); }
            set { Set("ExternalAddress", value); }
        }

        public UInt32 ExternalPort
        {
            get { return Get<UInt32>("ExternalPort"); }
            set { Set("ExternalPort", value); }
        }

        public String InternalAddress
        {
            get { return Get<String>("InternalAddress"); }
            set { Set("InternalAddress", value); }
        }

        public UInt32 InternalPort
        {
            get { return Get<UInt32>("InternalPort"); }
            set { Set("InternalPort", value); }
        }

        public UInt16 LogLevel
        {
            get { return Get<UInt16>("LogLevel"); }
            set { Set("LogLevel", value); }
        }

        public CVoipSkypePhone[] VoipSkypePhone
        {
            get { return Get<CVoipSkypePhone[]>("VoipSkypePhone"); }
            set { Set("VoipSkypePhone", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipSkypePhone of protocol version 7.
    /// </summary>
    public class CVoipSkypePhone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipSkypePhone; } }

        public CVoipSkypePhone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AutoAnswerEnable", 0x00010000, 0);
            Property<String>("DomainName", 0x0000004F, "");
            Property<String>("Email", 0x000701CE, "");
            Property<String>("Password", 0x00010107, "");
            Property<String>("UserName", 0x00010141, "");
            Location();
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

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public String DomainName
        {
            get { return Get<String>("DomainName"); }
            set { Set("DomainName", value); }
        }

        public String Email
        {
            get { return Get<String>("Email"); }
            set { Set("Email", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public String UserName
        {
            get { return Get<String>("UserName"); }
            set { Set("UserName", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipTransmit of protocol version 7.
    /// </summary>
    public class CVoipTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipTransmit; } }

        public CVoipTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("ChannelName", 0x000000C3, "");
            Property<String>("ChannelSecondaryName", 0x000000C4, "");
            Property<Decimal>("Gain", 0x00000002, 0);
            Property<Decimal>("GainMin", 0x000000C6, 0);
            Property<Decimal>("GainMax", 0x000000C7, 0);
            Property<UInt32>("ModelID", 0x000000E8, 0);
            Property<Byte>("Mute", 0x000000C5, 0);
            Location();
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

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public UInt32 ModelID
        {
            get { return Get<UInt32>("ModelID"); }
            set { Set("ModelID", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }
    }

    /// <summary>
    /// RoomR object VoipVlan of protocol version 7.
    /// </summary>
    public class CVoipVlan : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.VoipVlan; } }

        public CVoipVlan()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<Boolean>("LLDP_MED", 0x000701CF, false);
            Property<Byte>("SipVlanPriority", 0x000701D0, 0);
            Property<Boolean>("UseVoIPVLAN", 0x000701D1, false);
            Property<UInt32>("VoipVlanId", 0x000701D2, 0);
            Location();
            ChildArray<CEthernetValues>("EthernetValues", 1);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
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

        public CEthernetValues[] EthernetValues
        {
            get { return Get<CEthernetValues[]>("EthernetValues"); }
            set { Set("EthernetValues", value); }
        }
    }
}
