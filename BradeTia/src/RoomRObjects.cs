using System;
using System.Linq;

namespace BradeTia
{
    /// <summary>
    /// RoomR object AdaptiveVolume of protocol version 8.
    /// </summary>
    public class CAdaptiveVolume : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCAdaptiveVolume;
            }
        }

        public CAdaptiveVolume()
        {
            Property<uint>("ID", 0);
            Property<byte>("AdaptiveVolumeRatio", 0);
            Property<byte>("Enable", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("Threshold", 0m);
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

        public byte AdaptiveVolumeRatio
        {
            get
            {
                return Get<byte>("AdaptiveVolumeRatio");
            }
            set
            {
                Set("AdaptiveVolumeRatio", value);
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

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal Threshold
        {
            get
            {
                return Get<decimal>("Threshold");
            }
            set
            {
                Set("Threshold", value);
            }
        }
    }

    /// <summary>
    /// RoomR object AudioConfiguration of protocol version 8: a CConfig with its own payload type.
    /// </summary>
    public class CAudioConfiguration : CConfig
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCAudioConfiguration;
            }
        }
    }

    /// <summary>
    /// RoomR object AudioPresence of protocol version 8.
    /// </summary>
    public class CAudioPresence : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCAudioPresence;
            }
        }

        public CAudioPresence()
        {
            Property<uint>("ID", 0);
            Property<byte>("PresenceValue", 0);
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

        public byte PresenceValue
        {
            get
            {
                return Get<byte>("PresenceValue");
            }
            set
            {
                Set("PresenceValue", value);
            }
        }
    }

    /// <summary>
    /// RoomR object AutomaticGainControl of protocol version 8.
    /// </summary>
    public class CAutomaticGainControl : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCAutomaticGainControl;
            }
        }

        public CAutomaticGainControl()
        {
            Property<uint>("ID", 0);
            Property<ushort>("Attack", 0);
            Property<byte>("Enable", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("Target", 0m);
            Property<decimal>("Threshold", 0m);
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

        public ushort Attack
        {
            get
            {
                return Get<ushort>("Attack");
            }
            set
            {
                Set("Attack", value);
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

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal Target
        {
            get
            {
                return Get<decimal>("Target");
            }
            set
            {
                Set("Target", value);
            }
        }

        public decimal Threshold
        {
            get
            {
                return Get<decimal>("Threshold");
            }
            set
            {
                Set("Threshold", value);
            }
        }
    }

    /// <summary>
    /// RoomR object AuxReceive of protocol version 8.
    /// </summary>
    public class CAuxReceive : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCAuxReceive;
            }
        }

        public CAuxReceive()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object AuxTransmit of protocol version 8.
    /// </summary>
    public class CAuxTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCAuxTransmit;
            }
        }

        public CAuxTransmit()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object BFZone of protocol version 8.
    /// </summary>
    public class CBFZone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCBFZone;
            }
        }

        public CBFZone()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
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
    }

    /// <summary>
    /// RoomR object BasicMicrophone of protocol version 8.
    /// </summary>
    public class CBasicMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCBasicMicrophone;
            }
        }

        public CBasicMicrophone()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("AGCEnable", 0);
            Property<string>("ChannelSecondaryName", "");
            Property<byte>("CoarseGain", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("PhantomPowerEnable", 0);
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CFilter>("Filter", 4);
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

        public byte AGCEnable
        {
            get
            {
                return Get<byte>("AGCEnable");
            }
            set
            {
                Set("AGCEnable", value);
            }
        }

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public byte CoarseGain
        {
            get
            {
                return Get<byte>("CoarseGain");
            }
            set
            {
                Set("CoarseGain", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte PhantomPowerEnable
        {
            get
            {
                return Get<byte>("PhantomPowerEnable");
            }
            set
            {
                Set("PhantomPowerEnable", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CAutomaticGainControl AGC
        {
            get
            {
                return GetChild<CAutomaticGainControl>("AGC");
            }
            set
            {
                SetChild("AGC", value);
            }
        }

        public CGate Gate
        {
            get
            {
                return GetChild<CGate>("Gate");
            }
            set
            {
                SetChild("Gate", value);
            }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get
            {
                return GetChild<CNoiseCancellation>("NoiseCancellation");
            }
            set
            {
                SetChild("NoiseCancellation", value);
            }
        }

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object BeamForm2DeviceProps of protocol version 8.
    /// </summary>
    public class CBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCBeamForm2DeviceProps;
            }
        }

        public CBeamForm2DeviceProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<short>("BeamConfiguration", 0);
            Property<byte>("FWPLinkOrder", 0);
            Property<uint>("ModelID", 0);
            Property<string>("PLinkDeviceTypeName", "");
            Property<byte>("PLinkOrder", 0);
            Property<string>("SerialNumber", "");
            Property<ushort>("VirtualConnectorIndex", 0);
            Child<CBeamFormingMicrophone>("BeamFormingMicrophone");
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

        public short BeamConfiguration
        {
            get
            {
                return Get<short>("BeamConfiguration");
            }
            set
            {
                Set("BeamConfiguration", value);
            }
        }

        public byte FWPLinkOrder
        {
            get
            {
                return Get<byte>("FWPLinkOrder");
            }
            set
            {
                Set("FWPLinkOrder", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public string PLinkDeviceTypeName
        {
            get
            {
                return Get<string>("PLinkDeviceTypeName");
            }
            set
            {
                Set("PLinkDeviceTypeName", value);
            }
        }

        public byte PLinkOrder
        {
            get
            {
                return Get<byte>("PLinkOrder");
            }
            set
            {
                Set("PLinkOrder", value);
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

        public ushort VirtualConnectorIndex
        {
            get
            {
                return Get<ushort>("VirtualConnectorIndex");
            }
            set
            {
                Set("VirtualConnectorIndex", value);
            }
        }

        public CBeamFormingMicrophone BeamFormingMicrophone
        {
            get
            {
                return GetChild<CBeamFormingMicrophone>("BeamFormingMicrophone");
            }
            set
            {
                SetChild("BeamFormingMicrophone", value);
            }
        }
    }

    /// <summary>
    /// RoomR object BeamFormingMicrophone of protocol version 8.
    /// </summary>
    public class CBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCBeamFormingMicrophone;
            }
        }

        public CBeamFormingMicrophone()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("AutomaticLevelControlEnable", 0);
            Property<byte>("BFMode", 0);
            Property<string>("ChannelSecondaryName", "");
            Property<uint>("DeviceID", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<byte>("HDEchoCancelEnable", 0);
            Property<byte>("HDEchoCancelMode", 0);
            Property<byte>("LedBlinkMode", 0);
            Property<byte>("MixerSelection", 0);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<string>("MuteOffCommand", "");
            Property<string>("MuteOnCommand", "");
            Property<byte>("NonLinearProcessing", 0);
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CBFZone>("BFZone", 8);
            ChildArray<CFilter>("Filter", 4);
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

        public byte AutomaticLevelControlEnable
        {
            get
            {
                return Get<byte>("AutomaticLevelControlEnable");
            }
            set
            {
                Set("AutomaticLevelControlEnable", value);
            }
        }

        public byte BFMode
        {
            get
            {
                return Get<byte>("BFMode");
            }
            set
            {
                Set("BFMode", value);
            }
        }

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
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

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public byte HDEchoCancelEnable
        {
            get
            {
                return Get<byte>("HDEchoCancelEnable");
            }
            set
            {
                Set("HDEchoCancelEnable", value);
            }
        }

        public byte HDEchoCancelMode
        {
            get
            {
                return Get<byte>("HDEchoCancelMode");
            }
            set
            {
                Set("HDEchoCancelMode", value);
            }
        }

        public byte LedBlinkMode
        {
            get
            {
                return Get<byte>("LedBlinkMode");
            }
            set
            {
                Set("LedBlinkMode", value);
            }
        }

        public byte MixerSelection
        {
            get
            {
                return Get<byte>("MixerSelection");
            }
            set
            {
                Set("MixerSelection", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public string MuteOffCommand
        {
            get
            {
                return Get<string>("MuteOffCommand");
            }
            set
            {
                Set("MuteOffCommand", value);
            }
        }

        public string MuteOnCommand
        {
            get
            {
                return Get<string>("MuteOnCommand");
            }
            set
            {
                Set("MuteOnCommand", value);
            }
        }

        public byte NonLinearProcessing
        {
            get
            {
                return Get<byte>("NonLinearProcessing");
            }
            set
            {
                Set("NonLinearProcessing", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CGate Gate
        {
            get
            {
                return GetChild<CGate>("Gate");
            }
            set
            {
                SetChild("Gate", value);
            }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get
            {
                return GetChild<CNoiseCancellation>("NoiseCancellation");
            }
            set
            {
                SetChild("NoiseCancellation", value);
            }
        }

        public CBFZone[] BFZone
        {
            get
            {
                return GetArray<CBFZone>("BFZone");
            }
            set
            {
                SetArray("BFZone", value);
            }
        }

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object CP2GPIOExpanderDeviceProps of protocol version 8.
    /// </summary>
    public class CCP2GPIOExpanderDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCCP2GPIOExpanderDeviceProps;
            }
        }

        public CCP2GPIOExpanderDeviceProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("FWPLinkOrder", 0);
            Property<uint>("ModelID", 0);
            Property<string>("PLinkDeviceTypeName", "");
            Property<byte>("PLinkOrder", 0);
            Property<string>("SerialNumber", "");
            Property<ushort>("VirtualConnectorIndex", 0);
            ChildArray<CGPIOPin>("GPIOPin");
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

        public byte FWPLinkOrder
        {
            get
            {
                return Get<byte>("FWPLinkOrder");
            }
            set
            {
                Set("FWPLinkOrder", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public string PLinkDeviceTypeName
        {
            get
            {
                return Get<string>("PLinkDeviceTypeName");
            }
            set
            {
                Set("PLinkDeviceTypeName", value);
            }
        }

        public byte PLinkOrder
        {
            get
            {
                return Get<byte>("PLinkOrder");
            }
            set
            {
                Set("PLinkOrder", value);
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

        public ushort VirtualConnectorIndex
        {
            get
            {
                return Get<ushort>("VirtualConnectorIndex");
            }
            set
            {
                Set("VirtualConnectorIndex", value);
            }
        }

        public CGPIOPin[] GPIOPin
        {
            get
            {
                return GetArray<CGPIOPin>("GPIOPin");
            }
            set
            {
                SetArray("GPIOPin", value);
            }
        }
    }

    /// <summary>
    /// RoomR object CP2USBExpanderDeviceProps of protocol version 8.
    /// </summary>
    public class CCP2USBExpanderDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCCP2USBExpanderDeviceProps;
            }
        }

        public CCP2USBExpanderDeviceProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("FWPLinkOrder", 0);
            Property<uint>("ModelID", 0);
            Property<string>("PLinkDeviceTypeName", "");
            Property<byte>("PLinkOrder", 0);
            Property<string>("SerialNumber", "");
            Property<ushort>("VirtualConnectorIndex", 0);
            ChildArray<CUsbReceive>("UsbReceive");
            ChildArray<CUsbTransmit>("UsbTransmit");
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

        public byte FWPLinkOrder
        {
            get
            {
                return Get<byte>("FWPLinkOrder");
            }
            set
            {
                Set("FWPLinkOrder", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public string PLinkDeviceTypeName
        {
            get
            {
                return Get<string>("PLinkDeviceTypeName");
            }
            set
            {
                Set("PLinkDeviceTypeName", value);
            }
        }

        public byte PLinkOrder
        {
            get
            {
                return Get<byte>("PLinkOrder");
            }
            set
            {
                Set("PLinkOrder", value);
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

        public ushort VirtualConnectorIndex
        {
            get
            {
                return Get<ushort>("VirtualConnectorIndex");
            }
            set
            {
                Set("VirtualConnectorIndex", value);
            }
        }

        public CUsbReceive[] UsbReceive
        {
            get
            {
                return GetArray<CUsbReceive>("UsbReceive");
            }
            set
            {
                SetArray("UsbReceive", value);
            }
        }

        public CUsbTransmit[] UsbTransmit
        {
            get
            {
                return GetArray<CUsbTransmit>("UsbTransmit");
            }
            set
            {
                SetArray("UsbTransmit", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Channel of protocol version 8.
    /// </summary>
    public class CChannel : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCChannel;
            }
        }

        public CChannel()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object ChannelConnector of protocol version 8.
    /// </summary>
    public class CChannelConnector : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCChannelConnector;
            }
        }

        public CChannelConnector()
        {
            Property<uint>("ID", 0);
            Property<uint>("DeviceCardID", 0);
            Property<ushort>("DeviceConnectorType", 0);
            Property<uint>("DeviceID", 0);
            Property<uint>("HostPlinkDeviceID", 0);
            Property<byte>("Index", 0);
            Property<uint>("PhysComponentID", 0);
            Property<uint>("PhysRoomID", 0);
            Property<ushort>("PhysicalComponentType", 0);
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

        public uint DeviceCardID
        {
            get
            {
                return Get<uint>("DeviceCardID");
            }
            set
            {
                Set("DeviceCardID", value);
            }
        }

        public ushort DeviceConnectorType
        {
            get
            {
                return Get<ushort>("DeviceConnectorType");
            }
            set
            {
                Set("DeviceConnectorType", value);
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

        public uint HostPlinkDeviceID
        {
            get
            {
                return Get<uint>("HostPlinkDeviceID");
            }
            set
            {
                Set("HostPlinkDeviceID", value);
            }
        }

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public uint PhysComponentID
        {
            get
            {
                return Get<uint>("PhysComponentID");
            }
            set
            {
                Set("PhysComponentID", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }

        public ushort PhysicalComponentType
        {
            get
            {
                return Get<ushort>("PhysicalComponentType");
            }
            set
            {
                Set("PhysicalComponentType", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Command of protocol version 8.
    /// </summary>
    public class CCommand : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCCommand;
            }
        }

        public CCommand()
        {
            Property<uint>("ID", 0);
            Property<byte[]>("Cmd", new byte[0]);
            Property<ushort>("CmdID", 0);
            Property<uint>("CmdLength", 0);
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

        public byte[] Cmd
        {
            get
            {
                return Get<byte[]>("Cmd");
            }
            set
            {
                Set("Cmd", value);
            }
        }

        public ushort CmdID
        {
            get
            {
                return Get<ushort>("CmdID");
            }
            set
            {
                Set("CmdID", value);
            }
        }

        public uint CmdLength
        {
            get
            {
                return Get<uint>("CmdLength");
            }
            set
            {
                Set("CmdLength", value);
            }
        }

        /// <summary>
        /// The XML form of the content, which the file converter reads when it is set; it is
        /// not part of the payload.
        /// </summary>
        public System.Xml.Linq.XElement XCmd { get; set; }
    }

    /// <summary>
    /// RoomR object CommandString of protocol version 8.
    /// </summary>
    public class CCommandString : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCCommandString;
            }
        }

        public CCommandString()
        {
            Property<uint>("ID", 0);
            Property<string>("CmdString", "");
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

        public string CmdString
        {
            get
            {
                return Get<string>("CmdString");
            }
            set
            {
                Set("CmdString", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ComponentGroup of protocol version 8.
    /// </summary>
    public class CComponentGroup : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCComponentGroup;
            }
        }

        public CComponentGroup()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<bool>("IsSelected", false);
            Property<uint>("PropertyID", 0);
            Property<uint>("RoutableComponentGrpType", 0);
            ChildArray<CIDList>("MemberIDs");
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

        public bool IsSelected
        {
            get
            {
                return Get<bool>("IsSelected");
            }
            set
            {
                Set("IsSelected", value);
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

        public uint RoutableComponentGrpType
        {
            get
            {
                return Get<uint>("RoutableComponentGrpType");
            }
            set
            {
                Set("RoutableComponentGrpType", value);
            }
        }

        public CIDList[] MemberIDs
        {
            get
            {
                return GetArray<CIDList>("MemberIDs");
            }
            set
            {
                SetArray("MemberIDs", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Compressor of protocol version 8.
    /// </summary>
    public class CCompressor : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCCompressor;
            }
        }

        public CCompressor()
        {
            Property<uint>("ID", 0);
            Property<ushort>("Attack", 0);
            Property<byte>("CompressorGroup", 0);
            Property<byte>("CompressorRatio", 0);
            Property<byte>("DelayEnable", 0);
            Property<decimal>("DelayTime", 0m);
            Property<byte>("Enable", 0);
            Property<decimal>("Gain", 0m);
            Property<byte>("GateRatio", 0);
            Property<ushort>("Release", 0);
            Property<decimal>("Threshold", 0m);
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

        public ushort Attack
        {
            get
            {
                return Get<ushort>("Attack");
            }
            set
            {
                Set("Attack", value);
            }
        }

        public byte CompressorGroup
        {
            get
            {
                return Get<byte>("CompressorGroup");
            }
            set
            {
                Set("CompressorGroup", value);
            }
        }

        public byte CompressorRatio
        {
            get
            {
                return Get<byte>("CompressorRatio");
            }
            set
            {
                Set("CompressorRatio", value);
            }
        }

        public byte DelayEnable
        {
            get
            {
                return Get<byte>("DelayEnable");
            }
            set
            {
                Set("DelayEnable", value);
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

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public byte GateRatio
        {
            get
            {
                return Get<byte>("GateRatio");
            }
            set
            {
                Set("GateRatio", value);
            }
        }

        public ushort Release
        {
            get
            {
                return Get<ushort>("Release");
            }
            set
            {
                Set("Release", value);
            }
        }

        public decimal Threshold
        {
            get
            {
                return Get<decimal>("Threshold");
            }
            set
            {
                Set("Threshold", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Config of protocol version 8.
    /// </summary>
    public class CConfig : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCConfig;
            }
        }

        public CConfig()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            ChildArray<COutputRef>("AECRefs");
            ChildArray<CAuxReceive>("AuxReceives");
            ChildArray<CAuxTransmit>("AuxTransmits");
            ChildArray<CBasicMicrophone>("BasicMicrophones");
            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            ChildArray<CCrosspoint>("Crosspoints");
            ChildArray<CDanteInput>("DanteInput");
            ChildArray<CDanteOutput>("DanteOutput");
            ChildArray<CDialogMicrophone>("DialogMicrophones");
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
            ChildArray<CVoipReceive>("SkypeReceives");
            ChildArray<CVoipTransmit>("SkypeTransmits");
            ChildArray<CSpeakerOutput>("SpeakerOutput");
            ChildArray<CStandardMicrophone>("StandardMicrophone");
            ChildArray<CTelcoReceive>("TelcoReceives");
            ChildArray<CTelcoTransmit>("TelcoTransmits");
            ChildArray<CUsbReceiveExp>("UsbReceiveExps");
            ChildArray<CUsbReceive>("UsbReceives");
            ChildArray<CUsbTransmitExp>("UsbTransmitExps");
            ChildArray<CUsbTransmit>("UsbTransmits");
            ChildArray<CVoipReceive>("VoipReceives");
            ChildArray<CVoipTransmit>("VoipTransmits");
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

        public COutputRef[] AECRefs
        {
            get
            {
                return GetArray<COutputRef>("AECRefs");
            }
            set
            {
                SetArray("AECRefs", value);
            }
        }

        public CAuxReceive[] AuxReceives
        {
            get
            {
                return GetArray<CAuxReceive>("AuxReceives");
            }
            set
            {
                SetArray("AuxReceives", value);
            }
        }

        public CAuxTransmit[] AuxTransmits
        {
            get
            {
                return GetArray<CAuxTransmit>("AuxTransmits");
            }
            set
            {
                SetArray("AuxTransmits", value);
            }
        }

        public CBasicMicrophone[] BasicMicrophones
        {
            get
            {
                return GetArray<CBasicMicrophone>("BasicMicrophones");
            }
            set
            {
                SetArray("BasicMicrophones", value);
            }
        }

        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get
            {
                return GetArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            }
            set
            {
                SetArray("BeamFormingMicrophones", value);
            }
        }

        public CConvergeMatrixEvent[] ConvergeMatrixEvents
        {
            get
            {
                return GetArray<CConvergeMatrixEvent>("ConvergeMatrixEvents");
            }
            set
            {
                SetArray("ConvergeMatrixEvents", value);
            }
        }

        public CCrosspoint[] Crosspoints
        {
            get
            {
                return GetArray<CCrosspoint>("Crosspoints");
            }
            set
            {
                SetArray("Crosspoints", value);
            }
        }

        public CDanteInput[] DanteInput
        {
            get
            {
                return GetArray<CDanteInput>("DanteInput");
            }
            set
            {
                SetArray("DanteInput", value);
            }
        }

        public CDanteOutput[] DanteOutput
        {
            get
            {
                return GetArray<CDanteOutput>("DanteOutput");
            }
            set
            {
                SetArray("DanteOutput", value);
            }
        }

        public CDialogMicrophone[] DialogMicrophones
        {
            get
            {
                return GetArray<CDialogMicrophone>("DialogMicrophones");
            }
            set
            {
                SetArray("DialogMicrophones", value);
            }
        }

        public CEventAction[] EventActions
        {
            get
            {
                return GetArray<CEventAction>("EventActions");
            }
            set
            {
                SetArray("EventActions", value);
            }
        }

        public CFader[] Faders
        {
            get
            {
                return GetArray<CFader>("Faders");
            }
            set
            {
                SetArray("Faders", value);
            }
        }

        public CGatingGroupProps[] GatingGroupPropsObjs
        {
            get
            {
                return GetArray<CGatingGroupProps>("GatingGroupPropsObjs");
            }
            set
            {
                SetArray("GatingGroupPropsObjs", value);
            }
        }

        public CInput[] Inputs
        {
            get
            {
                return GetArray<CInput>("Inputs");
            }
            set
            {
                SetArray("Inputs", value);
            }
        }

        public CMicrophone[] Microphones
        {
            get
            {
                return GetArray<CMicrophone>("Microphones");
            }
            set
            {
                SetArray("Microphones", value);
            }
        }

        public COutputGR[] OutputGRs
        {
            get
            {
                return GetArray<COutputGR>("OutputGRs");
            }
            set
            {
                SetArray("OutputGRs", value);
            }
        }

        public COutputRefCustomProps[] OutputRefCustomPropsArray
        {
            get
            {
                return GetArray<COutputRefCustomProps>("OutputRefCustomPropsArray");
            }
            set
            {
                SetArray("OutputRefCustomPropsArray", value);
            }
        }

        public COutputRefProps[] OutputRefPropsArray
        {
            get
            {
                return GetArray<COutputRefProps>("OutputRefPropsArray");
            }
            set
            {
                SetArray("OutputRefPropsArray", value);
            }
        }

        public COutput[] Outputs
        {
            get
            {
                return GetArray<COutput>("Outputs");
            }
            set
            {
                SetArray("Outputs", value);
            }
        }

        public CProcBlock[] ProcBlocks
        {
            get
            {
                return GetArray<CProcBlock>("ProcBlocks");
            }
            set
            {
                SetArray("ProcBlocks", value);
            }
        }

        public CVoipReceive[] SkypeReceives
        {
            get
            {
                return GetArray<CVoipReceive>("SkypeReceives");
            }
            set
            {
                SetArray("SkypeReceives", value);
            }
        }

        public CVoipTransmit[] SkypeTransmits
        {
            get
            {
                return GetArray<CVoipTransmit>("SkypeTransmits");
            }
            set
            {
                SetArray("SkypeTransmits", value);
            }
        }

        public CSpeakerOutput[] SpeakerOutput
        {
            get
            {
                return GetArray<CSpeakerOutput>("SpeakerOutput");
            }
            set
            {
                SetArray("SpeakerOutput", value);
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

        public CTelcoReceive[] TelcoReceives
        {
            get
            {
                return GetArray<CTelcoReceive>("TelcoReceives");
            }
            set
            {
                SetArray("TelcoReceives", value);
            }
        }

        public CTelcoTransmit[] TelcoTransmits
        {
            get
            {
                return GetArray<CTelcoTransmit>("TelcoTransmits");
            }
            set
            {
                SetArray("TelcoTransmits", value);
            }
        }

        public CUsbReceiveExp[] UsbReceiveExps
        {
            get
            {
                return GetArray<CUsbReceiveExp>("UsbReceiveExps");
            }
            set
            {
                SetArray("UsbReceiveExps", value);
            }
        }

        public CUsbReceive[] UsbReceives
        {
            get
            {
                return GetArray<CUsbReceive>("UsbReceives");
            }
            set
            {
                SetArray("UsbReceives", value);
            }
        }

        public CUsbTransmitExp[] UsbTransmitExps
        {
            get
            {
                return GetArray<CUsbTransmitExp>("UsbTransmitExps");
            }
            set
            {
                SetArray("UsbTransmitExps", value);
            }
        }

        public CUsbTransmit[] UsbTransmits
        {
            get
            {
                return GetArray<CUsbTransmit>("UsbTransmits");
            }
            set
            {
                SetArray("UsbTransmits", value);
            }
        }

        public CVoipReceive[] VoipReceives
        {
            get
            {
                return GetArray<CVoipReceive>("VoipReceives");
            }
            set
            {
                SetArray("VoipReceives", value);
            }
        }

        public CVoipTransmit[] VoipTransmits
        {
            get
            {
                return GetArray<CVoipTransmit>("VoipTransmits");
            }
            set
            {
                SetArray("VoipTransmits", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Connection of protocol version 8.
    /// </summary>
    public class CConnection : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCConnection;
            }
        }

        public CConnection()
        {
            Property<uint>("ID", 0);
            Property<ushort>("CommandPort", 0);
            Property<uint>("DeviceID", 0);
            Property<ushort>("DeviceType", 0);
            Property<ushort>("FirmwarePort", 0);
            Property<ushort>("MeterPort", 0);
            Property<string>("Password", "");
            Property<bool>("SuccessStatus", true);
            Property<string>("UsrName", "");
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

        public ushort CommandPort
        {
            get
            {
                return Get<ushort>("CommandPort");
            }
            set
            {
                Set("CommandPort", value);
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

        public ushort FirmwarePort
        {
            get
            {
                return Get<ushort>("FirmwarePort");
            }
            set
            {
                Set("FirmwarePort", value);
            }
        }

        public ushort MeterPort
        {
            get
            {
                return Get<ushort>("MeterPort");
            }
            set
            {
                Set("MeterPort", value);
            }
        }

        public string Password
        {
            get
            {
                return Get<string>("Password");
            }
            set
            {
                Set("Password", value);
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

        public string UsrName
        {
            get
            {
                return Get<string>("UsrName");
            }
            set
            {
                Set("UsrName", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ConnectorsInUse of protocol version 8.
    /// </summary>
    public class CConnectorsInUse : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCConnectorsInUse;
            }
        }

        public CConnectorsInUse()
        {
            Property<uint>("ID", 0);
            Property<ulong>("ConnectorBitFlags", 0);
            Property<ushort>("DeviceConnectorType", 0);
            Property<uint>("DeviceID", 0);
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

        public ulong ConnectorBitFlags
        {
            get
            {
                return Get<ulong>("ConnectorBitFlags");
            }
            set
            {
                Set("ConnectorBitFlags", value);
            }
        }

        public ushort DeviceConnectorType
        {
            get
            {
                return Get<ushort>("DeviceConnectorType");
            }
            set
            {
                Set("DeviceConnectorType", value);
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
    }

    /// <summary>
    /// RoomR object Controller of protocol version 8.
    /// </summary>
    public class CController : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCController;
            }
        }

        public CController()
        {
            Property<uint>("ID", 0);
            Property<uint>("DeviceID", 0);
            Property<byte>("DevicePortIndex", 0);
            Property<decimal>("X", 0m);
            Property<decimal>("Y", 0m);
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

        public byte DevicePortIndex
        {
            get
            {
                return Get<byte>("DevicePortIndex");
            }
            set
            {
                Set("DevicePortIndex", value);
            }
        }

        public decimal X
        {
            get
            {
                return Get<decimal>("X");
            }
            set
            {
                Set("X", value);
            }
        }

        public decimal Y
        {
            get
            {
                return Get<decimal>("Y");
            }
            set
            {
                Set("Y", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ControllerAllocationObj of protocol version 8.
    /// </summary>
    public class CControllerAllocationObj : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCControllerAllocationObj;
            }
        }

        public CControllerAllocationObj()
        {
            Property<uint>("ID", 0);
            Property<uint>("IDofDevice", 0);
            Property<uint>("PhysRoomID", 0);
            Property<byte>("PortIndex", 0);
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

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }

        public byte PortIndex
        {
            get
            {
                return Get<byte>("PortIndex");
            }
            set
            {
                Set("PortIndex", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ConvMatrixEvtCommand of protocol version 8.
    /// </summary>
    public class CConvMatrixEvtCommand : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCConvMatrixEvtCommand;
            }
        }

        public CConvMatrixEvtCommand()
        {
            Property<uint>("ID", 0);
            Property<ushort>("Index", 0);
            Property<bool>("IsLocalTarget", false);
            Property<string>("TargetDevice", "");
            Property<string>("TextCommand", "");
            Child<CCommand>("Command");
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

        public ushort Index
        {
            get
            {
                return Get<ushort>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public bool IsLocalTarget
        {
            get
            {
                return Get<bool>("IsLocalTarget");
            }
            set
            {
                Set("IsLocalTarget", value);
            }
        }

        public string TargetDevice
        {
            get
            {
                return Get<string>("TargetDevice");
            }
            set
            {
                Set("TargetDevice", value);
            }
        }

        public string TextCommand
        {
            get
            {
                return Get<string>("TextCommand");
            }
            set
            {
                Set("TextCommand", value);
            }
        }

        public CCommand Command
        {
            get
            {
                return GetChild<CCommand>("Command");
            }
            set
            {
                SetChild("Command", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ConvergeMatrixEvent of protocol version 8.
    /// </summary>
    public class CConvergeMatrixEvent : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCConvergeMatrixEvent;
            }
        }

        public CConvergeMatrixEvent()
        {
            Property<uint>("ID", 0);
            Property<string>("Description", "");
            Property<ushort>("EventID", 0);
            ChildArray<CConvMatrixEvtCommand>("ConvMatrixEvtCommands");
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

        public string Description
        {
            get
            {
                return Get<string>("Description");
            }
            set
            {
                Set("Description", value);
            }
        }

        public ushort EventID
        {
            get
            {
                return Get<ushort>("EventID");
            }
            set
            {
                Set("EventID", value);
            }
        }

        public CConvMatrixEvtCommand[] ConvMatrixEvtCommands
        {
            get
            {
                return GetArray<CConvMatrixEvtCommand>("ConvMatrixEvtCommands");
            }
            set
            {
                SetArray("ConvMatrixEvtCommands", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Crosspoint of protocol version 8.
    /// </summary>
    public class CCrosspoint : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCCrosspoint;
            }
        }

        public CCrosspoint()
        {
            Property<uint>("ID", 0);
            Property<decimal>("Attenuation", 0m);
            Property<ushort>("CrosspointType", 0);
            Property<uint>("InputChannelID", 0);
            Property<uint>("InputRoutableType", 0);
            Property<byte>("Mute", 0);
            Property<uint>("OutputChannelID", 0);
            Property<uint>("OutputRoutableType", 0);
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

        public decimal Attenuation
        {
            get
            {
                return Get<decimal>("Attenuation");
            }
            set
            {
                Set("Attenuation", value);
            }
        }

        public ushort CrosspointType
        {
            get
            {
                return Get<ushort>("CrosspointType");
            }
            set
            {
                Set("CrosspointType", value);
            }
        }

        public uint InputChannelID
        {
            get
            {
                return Get<uint>("InputChannelID");
            }
            set
            {
                Set("InputChannelID", value);
            }
        }

        public uint InputRoutableType
        {
            get
            {
                return Get<uint>("InputRoutableType");
            }
            set
            {
                Set("InputRoutableType", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public uint OutputChannelID
        {
            get
            {
                return Get<uint>("OutputChannelID");
            }
            set
            {
                Set("OutputChannelID", value);
            }
        }

        public uint OutputRoutableType
        {
            get
            {
                return Get<uint>("OutputRoutableType");
            }
            set
            {
                Set("OutputRoutableType", value);
            }
        }
    }

    /// <summary>
    /// RoomR object DanteCardInfo of protocol version 8.
    /// </summary>
    public class CDanteCardInfo : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDanteCardInfo;
            }
        }

        public CDanteCardInfo()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<ushort>("ChannelCount", 0);
            Property<string>("IPAddress", "");
            Property<ushort>("LinkStatus", 0);
            Property<string>("MacAddress", "");
            Property<string>("SecondaryIPAddress", "");
            Property<ushort>("SecondaryLinkStatus", 0);
            Property<string>("SecondaryMacAddress", "");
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

        public ushort ChannelCount
        {
            get
            {
                return Get<ushort>("ChannelCount");
            }
            set
            {
                Set("ChannelCount", value);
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

        public ushort LinkStatus
        {
            get
            {
                return Get<ushort>("LinkStatus");
            }
            set
            {
                Set("LinkStatus", value);
            }
        }

        public string MacAddress
        {
            get
            {
                return Get<string>("MacAddress");
            }
            set
            {
                Set("MacAddress", value);
            }
        }

        public string SecondaryIPAddress
        {
            get
            {
                return Get<string>("SecondaryIPAddress");
            }
            set
            {
                Set("SecondaryIPAddress", value);
            }
        }

        public ushort SecondaryLinkStatus
        {
            get
            {
                return Get<ushort>("SecondaryLinkStatus");
            }
            set
            {
                Set("SecondaryLinkStatus", value);
            }
        }

        public string SecondaryMacAddress
        {
            get
            {
                return Get<string>("SecondaryMacAddress");
            }
            set
            {
                Set("SecondaryMacAddress", value);
            }
        }
    }

    /// <summary>
    /// RoomR object DanteInput of protocol version 8.
    /// </summary>
    public class CDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDanteInput;
            }
        }

        public CDanteInput()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<uint>("ModelID", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object DanteOutput of protocol version 8.
    /// </summary>
    public class CDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDanteOutput;
            }
        }

        public CDanteOutput()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<uint>("ModelID", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object Delay of protocol version 8.
    /// </summary>
    public class CDelay : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDelay;
            }
        }

        public CDelay()
        {
            Property<uint>("ID", 0);
            Property<decimal>("DelayTiming", 0m);
            Property<byte>("Enable", (byte)0);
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

        public decimal DelayTiming
        {
            get
            {
                return Get<decimal>("DelayTiming");
            }
            set
            {
                Set("DelayTiming", value);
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
    }

    /// <summary>
    /// RoomR object DevCard of protocol version 8.
    /// </summary>
    public class CDevCard : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDevCard;
            }
        }

        public CDevCard()
        {
            Property<uint>("ID", 0);
            Property<ushort>("DanteChannelCount", (ushort)0);
            Property<ushort>("DevCardType", (ushort)0);
            Property<ushort>("DeviceSlot", (ushort)0);
            Property<uint>("IDofDevice", (uint)0);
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

        public ushort DanteChannelCount
        {
            get
            {
                return Get<ushort>("DanteChannelCount");
            }
            set
            {
                Set("DanteChannelCount", value);
            }
        }

        public ushort DevCardType
        {
            get
            {
                return Get<ushort>("DevCardType");
            }
            set
            {
                Set("DevCardType", value);
            }
        }

        public ushort DeviceSlot
        {
            get
            {
                return Get<ushort>("DeviceSlot");
            }
            set
            {
                Set("DeviceSlot", value);
            }
        }

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }
    }

    /// <summary>
    /// RoomR object DeviceCardPair of protocol version 8.
    /// </summary>
    public class CDeviceCardPair : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDeviceCardPair;
            }
        }

        public CDeviceCardPair()
        {
            Property<uint>("ID", 0);
            Property<ushort>("CardTypeID", (ushort)0);
            Property<uint>("DeviceID", (uint)0);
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

        public ushort CardTypeID
        {
            get
            {
                return Get<ushort>("CardTypeID");
            }
            set
            {
                Set("CardTypeID", value);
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
    }

    /// <summary>
    /// RoomR object DeviceNetworkInfo of protocol version 8.
    /// </summary>
    public class CDeviceNetworkInfo : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDeviceNetworkInfo;
            }
        }

        public CDeviceNetworkInfo()
        {
            Property<uint>("ID", 0);
            ChildArray<CEthernetValues>("EthernetValues");
            Property<string>("SerialNumber", "");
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

        public CEthernetValues[] EthernetValues
        {
            get
            {
                return GetArray<CEthernetValues>("EthernetValues");
            }
            set
            {
                SetArray("EthernetValues", value);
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
    }

    /// <summary>
    /// RoomR object DevicePoolResource of protocol version 8.
    /// </summary>
    public class CDevicePoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDevicePoolResource;
            }
        }

        public CDevicePoolResource()
        {
            Property<uint>("ID", 0);
            Property<ushort>("DevicePoolResourceType", (ushort)0);
            Property<uint>("IDofDevice", (uint)0);
            Property<byte>("Index", (byte)0);
            Property<uint>("PhysRoomID", (uint)0);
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

        public ushort DevicePoolResourceType
        {
            get
            {
                return Get<ushort>("DevicePoolResourceType");
            }
            set
            {
                Set("DevicePoolResourceType", value);
            }
        }

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object DeviceResource of protocol version 8.
    /// </summary>
    public class CDeviceResource : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDeviceResource;
            }
        }

        public CDeviceResource()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("DevicePoolResourceID", 0);
            Property<uint>("DeviceProductID", 0);
            Property<ushort>("DeviceResourceType", 0);
            Property<ushort>("IDofDevice", 0);
            Property<uint>("Index", 0);
            Property<bool>("IsEnabled", false);
            Property<uint>("PropertyID", 0);
            Property<uint>("SubroomID", 0);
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

        public uint DevicePoolResourceID
        {
            get
            {
                return Get<uint>("DevicePoolResourceID");
            }
            set
            {
                Set("DevicePoolResourceID", value);
            }
        }

        public uint DeviceProductID
        {
            get
            {
                return Get<uint>("DeviceProductID");
            }
            set
            {
                Set("DeviceProductID", value);
            }
        }

        public ushort DeviceResourceType
        {
            get
            {
                return Get<ushort>("DeviceResourceType");
            }
            set
            {
                Set("DeviceResourceType", value);
            }
        }

        public ushort IDofDevice
        {
            get
            {
                return Get<ushort>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public uint Index
        {
            get
            {
                return Get<uint>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return Get<bool>("IsEnabled");
            }
            set
            {
                Set("IsEnabled", value);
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

        public uint SubroomID
        {
            get
            {
                return Get<uint>("SubroomID");
            }
            set
            {
                Set("SubroomID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Dialog20DeviceProps of protocol version 8.
    /// </summary>
    public class CDialog20DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDialog20DeviceProps;
            }
        }

        public CDialog20DeviceProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("FWPLinkOrder", 0);
            Property<byte>("GPIOInputPin1State", 0);
            Property<byte>("GPIOInputPin2State", 0);
            Property<byte>("GPIOOutputPin1State", 0);
            Property<byte>("GPIOOutputPin2State", 0);
            Property<byte>("LEDMode", 0);
            Property<decimal>("MixedOutputLevel", 0m);
            Property<byte>("MixedOutputMute", 0);
            Property<uint>("ModelID", 0);
            Property<byte>("OLEDDisplayMode", 0);
            Property<byte>("OLEDTimeout", 0);
            Property<string>("PLinkDeviceTypeName", "");
            Property<byte>("PLinkOrder", 0);
            Property<byte>("RFBandMode", 0);
            Property<string>("ReceiverName", "");
            Property<byte>("RedundancyMode", 0);
            Property<string>("SerialNumber", "");
            Property<byte>("Slot1ChannelNumber", 0);
            Property<string>("Slot1Name", "");
            Property<byte>("Slot1TourMode", 0);
            Property<ushort>("Slot1TourModeKey", 0);
            Property<decimal>("Slot1TransmitterOutputLevel", 0m);
            Property<byte>("Slot1TransmitterOutputMute", 0);
            Property<byte>("Slot2ChannelNumber", 0);
            Property<string>("Slot2Name", "");
            Property<byte>("Slot2TourMode", 0);
            Property<ushort>("Slot2TourModeKey", 0);
            Property<decimal>("Slot2TransmitterOutputLevel", 0m);
            Property<byte>("Slot2TransmitterOutputMute", 0);
            Property<ushort>("VirtualConnectorIndex", 0);
            ChildArray<CDialog20Transmitter>("Dialog20Transmitter");
            ChildArray<CDialogMicrophone>("DialogMicrophone");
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

        public byte FWPLinkOrder
        {
            get
            {
                return Get<byte>("FWPLinkOrder");
            }
            set
            {
                Set("FWPLinkOrder", value);
            }
        }

        public byte GPIOInputPin1State
        {
            get
            {
                return Get<byte>("GPIOInputPin1State");
            }
            set
            {
                Set("GPIOInputPin1State", value);
            }
        }

        public byte GPIOInputPin2State
        {
            get
            {
                return Get<byte>("GPIOInputPin2State");
            }
            set
            {
                Set("GPIOInputPin2State", value);
            }
        }

        public byte GPIOOutputPin1State
        {
            get
            {
                return Get<byte>("GPIOOutputPin1State");
            }
            set
            {
                Set("GPIOOutputPin1State", value);
            }
        }

        public byte GPIOOutputPin2State
        {
            get
            {
                return Get<byte>("GPIOOutputPin2State");
            }
            set
            {
                Set("GPIOOutputPin2State", value);
            }
        }

        public byte LEDMode
        {
            get
            {
                return Get<byte>("LEDMode");
            }
            set
            {
                Set("LEDMode", value);
            }
        }

        public decimal MixedOutputLevel
        {
            get
            {
                return Get<decimal>("MixedOutputLevel");
            }
            set
            {
                Set("MixedOutputLevel", value);
            }
        }

        public byte MixedOutputMute
        {
            get
            {
                return Get<byte>("MixedOutputMute");
            }
            set
            {
                Set("MixedOutputMute", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte OLEDDisplayMode
        {
            get
            {
                return Get<byte>("OLEDDisplayMode");
            }
            set
            {
                Set("OLEDDisplayMode", value);
            }
        }

        public byte OLEDTimeout
        {
            get
            {
                return Get<byte>("OLEDTimeout");
            }
            set
            {
                Set("OLEDTimeout", value);
            }
        }

        public string PLinkDeviceTypeName
        {
            get
            {
                return Get<string>("PLinkDeviceTypeName");
            }
            set
            {
                Set("PLinkDeviceTypeName", value);
            }
        }

        public byte PLinkOrder
        {
            get
            {
                return Get<byte>("PLinkOrder");
            }
            set
            {
                Set("PLinkOrder", value);
            }
        }

        public byte RFBandMode
        {
            get
            {
                return Get<byte>("RFBandMode");
            }
            set
            {
                Set("RFBandMode", value);
            }
        }

        public string ReceiverName
        {
            get
            {
                return Get<string>("ReceiverName");
            }
            set
            {
                Set("ReceiverName", value);
            }
        }

        public byte RedundancyMode
        {
            get
            {
                return Get<byte>("RedundancyMode");
            }
            set
            {
                Set("RedundancyMode", value);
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

        public byte Slot1ChannelNumber
        {
            get
            {
                return Get<byte>("Slot1ChannelNumber");
            }
            set
            {
                Set("Slot1ChannelNumber", value);
            }
        }

        public string Slot1Name
        {
            get
            {
                return Get<string>("Slot1Name");
            }
            set
            {
                Set("Slot1Name", value);
            }
        }

        public byte Slot1TourMode
        {
            get
            {
                return Get<byte>("Slot1TourMode");
            }
            set
            {
                Set("Slot1TourMode", value);
            }
        }

        public ushort Slot1TourModeKey
        {
            get
            {
                return Get<ushort>("Slot1TourModeKey");
            }
            set
            {
                Set("Slot1TourModeKey", value);
            }
        }

        public decimal Slot1TransmitterOutputLevel
        {
            get
            {
                return Get<decimal>("Slot1TransmitterOutputLevel");
            }
            set
            {
                Set("Slot1TransmitterOutputLevel", value);
            }
        }

        public byte Slot1TransmitterOutputMute
        {
            get
            {
                return Get<byte>("Slot1TransmitterOutputMute");
            }
            set
            {
                Set("Slot1TransmitterOutputMute", value);
            }
        }

        public byte Slot2ChannelNumber
        {
            get
            {
                return Get<byte>("Slot2ChannelNumber");
            }
            set
            {
                Set("Slot2ChannelNumber", value);
            }
        }

        public string Slot2Name
        {
            get
            {
                return Get<string>("Slot2Name");
            }
            set
            {
                Set("Slot2Name", value);
            }
        }

        public byte Slot2TourMode
        {
            get
            {
                return Get<byte>("Slot2TourMode");
            }
            set
            {
                Set("Slot2TourMode", value);
            }
        }

        public ushort Slot2TourModeKey
        {
            get
            {
                return Get<ushort>("Slot2TourModeKey");
            }
            set
            {
                Set("Slot2TourModeKey", value);
            }
        }

        public decimal Slot2TransmitterOutputLevel
        {
            get
            {
                return Get<decimal>("Slot2TransmitterOutputLevel");
            }
            set
            {
                Set("Slot2TransmitterOutputLevel", value);
            }
        }

        public byte Slot2TransmitterOutputMute
        {
            get
            {
                return Get<byte>("Slot2TransmitterOutputMute");
            }
            set
            {
                Set("Slot2TransmitterOutputMute", value);
            }
        }

        public ushort VirtualConnectorIndex
        {
            get
            {
                return Get<ushort>("VirtualConnectorIndex");
            }
            set
            {
                Set("VirtualConnectorIndex", value);
            }
        }

        public CDialog20Transmitter[] Dialog20Transmitter
        {
            get
            {
                return GetArray<CDialog20Transmitter>("Dialog20Transmitter");
            }
            set
            {
                SetArray("Dialog20Transmitter", value);
            }
        }

        public CDialogMicrophone[] DialogMicrophone
        {
            get
            {
                return GetArray<CDialogMicrophone>("DialogMicrophone");
            }
            set
            {
                SetArray("DialogMicrophone", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Dialog20RunProps of protocol version 8.
    /// </summary>
    public class CDialog20RunProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDialog20RunProps;
            }
        }

        public CDialog20RunProps()
        {
            Property<uint>("ID", 0);
            Property<string>("MUXVersion", "");
            Property<string>("MasterFWVersion", "");
            Property<string>("PCB", "");
            Property<byte>("ReceiverAlert", 0);
            Property<byte>("ReceiverStatus", 0);
            Property<string>("SerialNumber", "");
            Property<string>("SlaveFWVersion", "");
            Property<byte>("Slot1Alerts", 0);
            Property<string>("Slot1FWVersion", "");
            Property<string>("Slot1Model", "");
            Property<string>("Slot1PCBVersion", "");
            Property<string>("Slot1SerialNumber", "");
            Property<byte>("Slot1SyncStatus", 0);
            Property<byte>("Slot2Alerts", 0);
            Property<string>("Slot2FWVersion", "");
            Property<string>("Slot2Model", "");
            Property<string>("Slot2PCBVersion", "");
            Property<string>("Slot2SerialNumber", "");
            Property<byte>("Slot2SyncStatus", 0);
            Property<short>("Temperature", 0);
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

        public string MUXVersion
        {
            get
            {
                return Get<string>("MUXVersion");
            }
            set
            {
                Set("MUXVersion", value);
            }
        }

        public string MasterFWVersion
        {
            get
            {
                return Get<string>("MasterFWVersion");
            }
            set
            {
                Set("MasterFWVersion", value);
            }
        }

        public string PCB
        {
            get
            {
                return Get<string>("PCB");
            }
            set
            {
                Set("PCB", value);
            }
        }

        public byte ReceiverAlert
        {
            get
            {
                return Get<byte>("ReceiverAlert");
            }
            set
            {
                Set("ReceiverAlert", value);
            }
        }

        public byte ReceiverStatus
        {
            get
            {
                return Get<byte>("ReceiverStatus");
            }
            set
            {
                Set("ReceiverStatus", value);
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

        public string SlaveFWVersion
        {
            get
            {
                return Get<string>("SlaveFWVersion");
            }
            set
            {
                Set("SlaveFWVersion", value);
            }
        }

        public byte Slot1Alerts
        {
            get
            {
                return Get<byte>("Slot1Alerts");
            }
            set
            {
                Set("Slot1Alerts", value);
            }
        }

        public string Slot1FWVersion
        {
            get
            {
                return Get<string>("Slot1FWVersion");
            }
            set
            {
                Set("Slot1FWVersion", value);
            }
        }

        public string Slot1Model
        {
            get
            {
                return Get<string>("Slot1Model");
            }
            set
            {
                Set("Slot1Model", value);
            }
        }

        public string Slot1PCBVersion
        {
            get
            {
                return Get<string>("Slot1PCBVersion");
            }
            set
            {
                Set("Slot1PCBVersion", value);
            }
        }

        public string Slot1SerialNumber
        {
            get
            {
                return Get<string>("Slot1SerialNumber");
            }
            set
            {
                Set("Slot1SerialNumber", value);
            }
        }

        public byte Slot1SyncStatus
        {
            get
            {
                return Get<byte>("Slot1SyncStatus");
            }
            set
            {
                Set("Slot1SyncStatus", value);
            }
        }

        public byte Slot2Alerts
        {
            get
            {
                return Get<byte>("Slot2Alerts");
            }
            set
            {
                Set("Slot2Alerts", value);
            }
        }

        public string Slot2FWVersion
        {
            get
            {
                return Get<string>("Slot2FWVersion");
            }
            set
            {
                Set("Slot2FWVersion", value);
            }
        }

        public string Slot2Model
        {
            get
            {
                return Get<string>("Slot2Model");
            }
            set
            {
                Set("Slot2Model", value);
            }
        }

        public string Slot2PCBVersion
        {
            get
            {
                return Get<string>("Slot2PCBVersion");
            }
            set
            {
                Set("Slot2PCBVersion", value);
            }
        }

        public string Slot2SerialNumber
        {
            get
            {
                return Get<string>("Slot2SerialNumber");
            }
            set
            {
                Set("Slot2SerialNumber", value);
            }
        }

        public byte Slot2SyncStatus
        {
            get
            {
                return Get<byte>("Slot2SyncStatus");
            }
            set
            {
                Set("Slot2SyncStatus", value);
            }
        }

        public short Temperature
        {
            get
            {
                return Get<short>("Temperature");
            }
            set
            {
                Set("Temperature", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Dialog20Transmitter of protocol version 8.
    /// </summary>
    public class CDialog20Transmitter : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDialog20Transmitter;
            }
        }

        public CDialog20Transmitter()
        {
            Property<uint>("ID", 0);
            Property<byte>("BodyPackTXControlsLock", 0);
            Property<byte>("BoundaryButtonMode", 0);
            Property<byte>("HandheldTXControlsLock", 0);
            Property<byte>("LEDMode", 0);
            Property<byte>("LowCut", 0);
            Property<byte>("MuteMode", 0);
            Property<byte>("PodiumButtonMode", 0);
            Property<byte>("PowerSwitchMode", 0);
            Property<byte>("RFStandbyMode", 0);
            Property<byte>("TransmitRFPower", 0);
            Property<byte>("TransmitterType", 0);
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

        public byte BodyPackTXControlsLock
        {
            get
            {
                return Get<byte>("BodyPackTXControlsLock");
            }
            set
            {
                Set("BodyPackTXControlsLock", value);
            }
        }

        public byte BoundaryButtonMode
        {
            get
            {
                return Get<byte>("BoundaryButtonMode");
            }
            set
            {
                Set("BoundaryButtonMode", value);
            }
        }

        public byte HandheldTXControlsLock
        {
            get
            {
                return Get<byte>("HandheldTXControlsLock");
            }
            set
            {
                Set("HandheldTXControlsLock", value);
            }
        }

        public byte LEDMode
        {
            get
            {
                return Get<byte>("LEDMode");
            }
            set
            {
                Set("LEDMode", value);
            }
        }

        public byte LowCut
        {
            get
            {
                return Get<byte>("LowCut");
            }
            set
            {
                Set("LowCut", value);
            }
        }

        public byte MuteMode
        {
            get
            {
                return Get<byte>("MuteMode");
            }
            set
            {
                Set("MuteMode", value);
            }
        }

        public byte PodiumButtonMode
        {
            get
            {
                return Get<byte>("PodiumButtonMode");
            }
            set
            {
                Set("PodiumButtonMode", value);
            }
        }

        public byte PowerSwitchMode
        {
            get
            {
                return Get<byte>("PowerSwitchMode");
            }
            set
            {
                Set("PowerSwitchMode", value);
            }
        }

        public byte RFStandbyMode
        {
            get
            {
                return Get<byte>("RFStandbyMode");
            }
            set
            {
                Set("RFStandbyMode", value);
            }
        }

        public byte TransmitRFPower
        {
            get
            {
                return Get<byte>("TransmitRFPower");
            }
            set
            {
                Set("TransmitRFPower", value);
            }
        }

        public byte TransmitterType
        {
            get
            {
                return Get<byte>("TransmitterType");
            }
            set
            {
                Set("TransmitterType", value);
            }
        }
    }

    /// <summary>
    /// RoomR object DialogMicrophone of protocol version 8.
    /// </summary>
    public class CDialogMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDialogMicrophone;
            }
        }

        public CDialogMicrophone()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<byte>("HardwareMuteStatus", 0);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Child<CGate>("Gate");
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public byte HardwareMuteStatus
        {
            get
            {
                return Get<byte>("HardwareMuteStatus");
            }
            set
            {
                Set("HardwareMuteStatus", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CGate Gate
        {
            get
            {
                return GetChild<CGate>("Gate");
            }
            set
            {
                SetChild("Gate", value);
            }
        }
    }

    /// <summary>
    /// RoomR object EQBand of protocol version 8.
    /// </summary>
    public class CEQBand : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCEQBand;
            }
        }

        public CEQBand()
        {
            Property<uint>("ID", 0);
            Property<decimal>("EqFilter", 0m);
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

        public decimal EqFilter
        {
            get
            {
                return Get<decimal>("EqFilter");
            }
            set
            {
                Set("EqFilter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object EthernetValues of protocol version 8.
    /// </summary>
    public class CEthernetValues : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCEthernetValues;
            }
        }

        public CEthernetValues()
        {
            Property<uint>("ID", 0);
            Property<string>("CurrentIP", "");
            Property<bool>("DHCPEnable", false);
            Property<string>("DNSAddress1", "");
            Property<string>("DNSAddress2", "");
            Property<bool>("DNSEnable", false);
            Property<string>("DomainName", "");
            Property<string>("Gateway", "");
            Property<string>("IPAddress", "");
            Property<ushort>("LinkStatus", 0);
            Property<string>("MacAddress", "");
            Property<string>("SubnetMask", "");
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

        public string CurrentIP
        {
            get
            {
                return Get<string>("CurrentIP");
            }
            set
            {
                Set("CurrentIP", value);
            }
        }

        public bool DHCPEnable
        {
            get
            {
                return Get<bool>("DHCPEnable");
            }
            set
            {
                Set("DHCPEnable", value);
            }
        }

        public string DNSAddress1
        {
            get
            {
                return Get<string>("DNSAddress1");
            }
            set
            {
                Set("DNSAddress1", value);
            }
        }

        public string DNSAddress2
        {
            get
            {
                return Get<string>("DNSAddress2");
            }
            set
            {
                Set("DNSAddress2", value);
            }
        }

        public bool DNSEnable
        {
            get
            {
                return Get<bool>("DNSEnable");
            }
            set
            {
                Set("DNSEnable", value);
            }
        }

        public string DomainName
        {
            get
            {
                return Get<string>("DomainName");
            }
            set
            {
                Set("DomainName", value);
            }
        }

        public string Gateway
        {
            get
            {
                return Get<string>("Gateway");
            }
            set
            {
                Set("Gateway", value);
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

        public ushort LinkStatus
        {
            get
            {
                return Get<ushort>("LinkStatus");
            }
            set
            {
                Set("LinkStatus", value);
            }
        }

        public string MacAddress
        {
            get
            {
                return Get<string>("MacAddress");
            }
            set
            {
                Set("MacAddress", value);
            }
        }

        public string SubnetMask
        {
            get
            {
                return Get<string>("SubnetMask");
            }
            set
            {
                Set("SubnetMask", value);
            }
        }
    }

    /// <summary>
    /// RoomR object EventAction of protocol version 8.
    /// </summary>
    public class CEventAction : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCEventAction;
            }
        }

        public CEventAction()
        {
            Property<uint>("ID", 0);
            Property<string>("Cmd", "");
            Property<uint>("EventID", 0);
            Property<ushort>("EventType", 0);
            Child<CCommand>("EventCommand");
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

        public string Cmd
        {
            get
            {
                return Get<string>("Cmd");
            }
            set
            {
                Set("Cmd", value);
            }
        }

        public uint EventID
        {
            get
            {
                return Get<uint>("EventID");
            }
            set
            {
                Set("EventID", value);
            }
        }

        public ushort EventType
        {
            get
            {
                return Get<ushort>("EventType");
            }
            set
            {
                Set("EventType", value);
            }
        }

        public CCommand EventCommand
        {
            get
            {
                return GetChild<CCommand>("EventCommand");
            }
            set
            {
                SetChild("EventCommand", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ExpDanteInput of protocol version 8.
    /// </summary>
    public class CExpDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCExpDanteInput;
            }
        }

        public CExpDanteInput()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("SecondaryName", "");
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

        public string SecondaryName
        {
            get
            {
                return Get<string>("SecondaryName");
            }
            set
            {
                Set("SecondaryName", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ExpDanteOutput of protocol version 8.
    /// </summary>
    public class CExpDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCExpDanteOutput;
            }
        }

        public CExpDanteOutput()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("SecondaryName", "");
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

        public string SecondaryName
        {
            get
            {
                return Get<string>("SecondaryName");
            }
            set
            {
                Set("SecondaryName", value);
            }
        }
    }

    /// <summary>
    /// RoomR object FVAnnotation of protocol version 8.
    /// </summary>
    public class CFVAnnotation : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFVAnnotation;
            }
        }

        public CFVAnnotation()
        {
            Property<uint>("ID", 0);
            Property<byte>("AnnotationType", 0);
            Property<string>("Content", "");
            Property<uint>("RelatedObjectID", 0);
            Property<string>("Title", "");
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

        public byte AnnotationType
        {
            get
            {
                return Get<byte>("AnnotationType");
            }
            set
            {
                Set("AnnotationType", value);
            }
        }

        public string Content
        {
            get
            {
                return Get<string>("Content");
            }
            set
            {
                Set("Content", value);
            }
        }

        public uint RelatedObjectID
        {
            get
            {
                return Get<uint>("RelatedObjectID");
            }
            set
            {
                Set("RelatedObjectID", value);
            }
        }

        public string Title
        {
            get
            {
                return Get<string>("Title");
            }
            set
            {
                Set("Title", value);
            }
        }
    }

    /// <summary>
    /// RoomR object FVData of protocol version 8.
    /// </summary>
    public class CFVData : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFVData;
            }
        }

        public CFVData()
        {
            Property<uint>("ID", 0);
            Property<uint>("ConfigurationID", 0);
            Property<decimal>("FlowCanvasExtentHeight", 0m);
            Property<decimal>("FlowCanvasExtentWidth", 0m);
            Property<bool>("IsUsedDefaultTemplate", false);
            Property<uint>("NextAnnotationID", 0);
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

        public uint ConfigurationID
        {
            get
            {
                return Get<uint>("ConfigurationID");
            }
            set
            {
                Set("ConfigurationID", value);
            }
        }

        public decimal FlowCanvasExtentHeight
        {
            get
            {
                return Get<decimal>("FlowCanvasExtentHeight");
            }
            set
            {
                Set("FlowCanvasExtentHeight", value);
            }
        }

        public decimal FlowCanvasExtentWidth
        {
            get
            {
                return Get<decimal>("FlowCanvasExtentWidth");
            }
            set
            {
                Set("FlowCanvasExtentWidth", value);
            }
        }

        public bool IsUsedDefaultTemplate
        {
            get
            {
                return Get<bool>("IsUsedDefaultTemplate");
            }
            set
            {
                Set("IsUsedDefaultTemplate", value);
            }
        }

        public uint NextAnnotationID
        {
            get
            {
                return Get<uint>("NextAnnotationID");
            }
            set
            {
                Set("NextAnnotationID", value);
            }
        }

        public CFVPosition[] AnnotationDetailPositions
        {
            get
            {
                return GetArray<CFVPosition>("AnnotationDetailPositions");
            }
            set
            {
                SetArray("AnnotationDetailPositions", value);
            }
        }

        public CFVPosition[] CanvasAnnotationPositions
        {
            get
            {
                return GetArray<CFVPosition>("CanvasAnnotationPositions");
            }
            set
            {
                SetArray("CanvasAnnotationPositions", value);
            }
        }

        public CFVAnnotation[] CanvasAnnotations
        {
            get
            {
                return GetArray<CFVAnnotation>("CanvasAnnotations");
            }
            set
            {
                SetArray("CanvasAnnotations", value);
            }
        }

        public CFVAnnotation[] ChannelAnnotations
        {
            get
            {
                return GetArray<CFVAnnotation>("ChannelAnnotations");
            }
            set
            {
                SetArray("ChannelAnnotations", value);
            }
        }

        public CFVPosition[] FlowPositionGatingGroups
        {
            get
            {
                return GetArray<CFVPosition>("FlowPositionGatingGroups");
            }
            set
            {
                SetArray("FlowPositionGatingGroups", value);
            }
        }

        public CFVPosition[] FlowPositionInOutGroups
        {
            get
            {
                return GetArray<CFVPosition>("FlowPositionInOutGroups");
            }
            set
            {
                SetArray("FlowPositionInOutGroups", value);
            }
        }

        public CFVPosition[] FlowPositionInOuts
        {
            get
            {
                return GetArray<CFVPosition>("FlowPositionInOuts");
            }
            set
            {
                SetArray("FlowPositionInOuts", value);
            }
        }

        public CFVPosition[] FlowPositionInputGroups
        {
            get
            {
                return GetArray<CFVPosition>("FlowPositionInputGroups");
            }
            set
            {
                SetArray("FlowPositionInputGroups", value);
            }
        }

        public CFVPosition[] FlowPositionInputs
        {
            get
            {
                return GetArray<CFVPosition>("FlowPositionInputs");
            }
            set
            {
                SetArray("FlowPositionInputs", value);
            }
        }

        public CFVPosition[] FlowPositionOutputGroups
        {
            get
            {
                return GetArray<CFVPosition>("FlowPositionOutputGroups");
            }
            set
            {
                SetArray("FlowPositionOutputGroups", value);
            }
        }

        public CFVPosition[] FlowPositionOutputs
        {
            get
            {
                return GetArray<CFVPosition>("FlowPositionOutputs");
            }
            set
            {
                SetArray("FlowPositionOutputs", value);
            }
        }

        public CFVAnnotation[] GatingGroupAnnotations
        {
            get
            {
                return GetArray<CFVAnnotation>("GatingGroupAnnotations");
            }
            set
            {
                SetArray("GatingGroupAnnotations", value);
            }
        }

        public CFVLock[] GatingGroupLocks
        {
            get
            {
                return GetArray<CFVLock>("GatingGroupLocks");
            }
            set
            {
                SetArray("GatingGroupLocks", value);
            }
        }

        public CFVAnnotation[] GroupAnnotations
        {
            get
            {
                return GetArray<CFVAnnotation>("GroupAnnotations");
            }
            set
            {
                SetArray("GroupAnnotations", value);
            }
        }

        public CFVLock[] RoutableLocks
        {
            get
            {
                return GetArray<CFVLock>("RoutableLocks");
            }
            set
            {
                SetArray("RoutableLocks", value);
            }
        }
    }

    /// <summary>
    /// RoomR object FVLock of protocol version 8.
    /// </summary>
    public class CFVLock : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFVLock;
            }
        }

        public CFVLock()
        {
            Property<uint>("ID", 0);
            Property<bool>("IsLocked", false);
            Property<uint>("ObjectID", 0);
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

        public bool IsLocked
        {
            get
            {
                return Get<bool>("IsLocked");
            }
            set
            {
                Set("IsLocked", value);
            }
        }

        public uint ObjectID
        {
            get
            {
                return Get<uint>("ObjectID");
            }
            set
            {
                Set("ObjectID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object FVPosition of protocol version 8.
    /// </summary>
    public class CFVPosition : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFVPosition;
            }
        }

        public CFVPosition()
        {
            Property<uint>("ID", 0);
            Property<uint>("PositionObjectID", 0);
            Property<decimal>("X", 0m);
            Property<decimal>("Y", 0m);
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

        public uint PositionObjectID
        {
            get
            {
                return Get<uint>("PositionObjectID");
            }
            set
            {
                Set("PositionObjectID", value);
            }
        }

        public decimal X
        {
            get
            {
                return Get<decimal>("X");
            }
            set
            {
                Set("X", value);
            }
        }

        public decimal Y
        {
            get
            {
                return Get<decimal>("Y");
            }
            set
            {
                Set("Y", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Fader of protocol version 8.
    /// </summary>
    public class CFader : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFader;
            }
        }

        public CFader()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object FeedbackElimination of protocol version 8.
    /// </summary>
    public class CFeedbackElimination : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFeedbackElimination;
            }
        }

        public CFeedbackElimination()
        {
            Property<uint>("ID", 0);
            Property<short>("DynamicNodeCount", 0);
            Property<byte>("FeedbackBandwidth", 0);
            Property<byte>("FeedbackDepth", 0);
            Property<decimal>("FeedbackElimGainLevel", 0m);
            Property<short>("FeedbackElimNodes", 0);
            Property<byte>("FeedbackEnable", 0);
            Property<decimal>("FeedbackGain", 0m);
            Property<byte>("FeedbackMode", 0);
            Property<byte>("FeedbackRingEnable", 0);
            Property<byte>("FeedbackSetupComplete", 0);
            Property<short>("FixedNodeCount", 0);
            Property<byte>("NumberFixedFeedbackNodes", 0);
            ChildArray<CFeedbackNotch>("FeedbackNotch");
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

        public short DynamicNodeCount
        {
            get
            {
                return Get<short>("DynamicNodeCount");
            }
            set
            {
                Set("DynamicNodeCount", value);
            }
        }

        public byte FeedbackBandwidth
        {
            get
            {
                return Get<byte>("FeedbackBandwidth");
            }
            set
            {
                Set("FeedbackBandwidth", value);
            }
        }

        public byte FeedbackDepth
        {
            get
            {
                return Get<byte>("FeedbackDepth");
            }
            set
            {
                Set("FeedbackDepth", value);
            }
        }

        public decimal FeedbackElimGainLevel
        {
            get
            {
                return Get<decimal>("FeedbackElimGainLevel");
            }
            set
            {
                Set("FeedbackElimGainLevel", value);
            }
        }

        public short FeedbackElimNodes
        {
            get
            {
                return Get<short>("FeedbackElimNodes");
            }
            set
            {
                Set("FeedbackElimNodes", value);
            }
        }

        public byte FeedbackEnable
        {
            get
            {
                return Get<byte>("FeedbackEnable");
            }
            set
            {
                Set("FeedbackEnable", value);
            }
        }

        public decimal FeedbackGain
        {
            get
            {
                return Get<decimal>("FeedbackGain");
            }
            set
            {
                Set("FeedbackGain", value);
            }
        }

        public byte FeedbackMode
        {
            get
            {
                return Get<byte>("FeedbackMode");
            }
            set
            {
                Set("FeedbackMode", value);
            }
        }

        public byte FeedbackRingEnable
        {
            get
            {
                return Get<byte>("FeedbackRingEnable");
            }
            set
            {
                Set("FeedbackRingEnable", value);
            }
        }

        public byte FeedbackSetupComplete
        {
            get
            {
                return Get<byte>("FeedbackSetupComplete");
            }
            set
            {
                Set("FeedbackSetupComplete", value);
            }
        }

        public short FixedNodeCount
        {
            get
            {
                return Get<short>("FixedNodeCount");
            }
            set
            {
                Set("FixedNodeCount", value);
            }
        }

        public byte NumberFixedFeedbackNodes
        {
            get
            {
                return Get<byte>("NumberFixedFeedbackNodes");
            }
            set
            {
                Set("NumberFixedFeedbackNodes", value);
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
    /// RoomR object FeedbackNotch of protocol version 8.
    /// </summary>
    public class CFeedbackNotch : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFeedbackNotch;
            }
        }

        public CFeedbackNotch()
        {
            Property<uint>("ID", 0);
            Property<byte>("FixedNode", 0);
            Property<byte>("Index", 0);
            Child<CFilter>("Filter");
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

        public byte FixedNode
        {
            get
            {
                return Get<byte>("FixedNode");
            }
            set
            {
                Set("FixedNode", value);
            }
        }

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public CFilter Filter
        {
            get
            {
                return GetChild<CFilter>("Filter");
            }
            set
            {
                SetChild("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Filter of protocol version 8.
    /// </summary>
    public class CFilter : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCFilter;
            }
        }

        public CFilter()
        {
            Property<uint>("ID", 0);
            Property<decimal>("Bandwidth", 0m);
            Property<byte>("Enable", 0);
            Property<decimal>("FilterGain", 0m);
            Property<byte>("FilterSlope", 0);
            Property<byte>("FilterSubType", 0);
            Property<byte>("FilterType", 0);
            Property<decimal>("Frequency", 0m);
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

        public byte FilterSlope
        {
            get
            {
                return Get<byte>("FilterSlope");
            }
            set
            {
                Set("FilterSlope", value);
            }
        }

        public byte FilterSubType
        {
            get
            {
                return Get<byte>("FilterSubType");
            }
            set
            {
                Set("FilterSubType", value);
            }
        }

        public byte FilterType
        {
            get
            {
                return Get<byte>("FilterType");
            }
            set
            {
                Set("FilterType", value);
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
    }

    /// <summary>
    /// RoomR object GLink of protocol version 8.
    /// </summary>
    public class CGLink : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGLink;
            }
        }

        public CGLink()
        {
            Property<uint>("ID", 0);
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
    }

    /// <summary>
    /// RoomR object GPIOPin of protocol version 8.
    /// </summary>
    public class CGPIOPin : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGPIOPin;
            }
        }

        public CGPIOPin()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<int>("DID", 0);
            Property<ushort>("GPIOPinType", 0);
            Property<string>("GPIOPort", "");
            Property<uint>("HostPlinkDeviceID", 0);
            Property<uint>("IDofDevice", 0);
            Property<uint>("ModelID", 0);
            Property<uint>("PhysRoomID", 0);
            Property<byte>("PinNumber", 0);
            Property<byte>("PinState", 0);
            Property<uint>("SubroomID", 0);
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

        public int DID
        {
            get
            {
                return Get<int>("DID");
            }
            set
            {
                Set("DID", value);
            }
        }

        public ushort GPIOPinType
        {
            get
            {
                return Get<ushort>("GPIOPinType");
            }
            set
            {
                Set("GPIOPinType", value);
            }
        }

        public string GPIOPort
        {
            get
            {
                return Get<string>("GPIOPort");
            }
            set
            {
                Set("GPIOPort", value);
            }
        }

        public uint HostPlinkDeviceID
        {
            get
            {
                return Get<uint>("HostPlinkDeviceID");
            }
            set
            {
                Set("HostPlinkDeviceID", value);
            }
        }

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }

        public byte PinNumber
        {
            get
            {
                return Get<byte>("PinNumber");
            }
            set
            {
                Set("PinNumber", value);
            }
        }

        public byte PinState
        {
            get
            {
                return Get<byte>("PinState");
            }
            set
            {
                Set("PinState", value);
            }
        }

        public uint SubroomID
        {
            get
            {
                return Get<uint>("SubroomID");
            }
            set
            {
                Set("SubroomID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object GPIOProps of protocol version 8.
    /// </summary>
    public class CGPIOProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGPIOProps;
            }
        }

        public CGPIOProps()
        {
            Property<uint>("ID", 0);
            Property<string>("HighCommand", "");
            Property<string>("LowCommand", "");
            Child<CCommand>("HighBinaryCommand");
            Child<CCommand>("LowBinaryCommand");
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

        public string HighCommand
        {
            get
            {
                return Get<string>("HighCommand");
            }
            set
            {
                Set("HighCommand", value);
            }
        }

        public string LowCommand
        {
            get
            {
                return Get<string>("LowCommand");
            }
            set
            {
                Set("LowCommand", value);
            }
        }

        public CCommand HighBinaryCommand
        {
            get
            {
                return GetChild<CCommand>("HighBinaryCommand");
            }
            set
            {
                SetChild("HighBinaryCommand", value);
            }
        }

        public CCommand LowBinaryCommand
        {
            get
            {
                return GetChild<CCommand>("LowBinaryCommand");
            }
            set
            {
                SetChild("LowBinaryCommand", value);
            }
        }
    }

    /// <summary>
    /// RoomR object GRDevice of protocol version 8.
    /// </summary>
    public class CGRDevice : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGRDevice;
            }
        }

        public CGRDevice()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("AmpDSPVersion", "");
            Property<byte>("CountryCode", 0);
            Property<ushort>("DanteChannelCount", 0);
            Property<ushort>("DanteCustEvtDestinationPort", 0);
            Property<ushort>("DanteCustEvtListenPort", 0);
            Property<string>("DanteCustEvtMulticastIPAddress", "");
            Property<uint>("DeviceID", 0);
            Property<ushort>("DeviceType", 0);
            Property<string>("DeviceVersion", "");
            Property<uint>("ErrorLogMask", 0);
            Property<byte>("ExpansionCardType", 0);
            Property<string>("FpgaVersion", "");
            Property<string>("HostDSPVersion", "");
            Property<string[]>("IPMask", new string[0]);
            Property<byte>("Index", 0);
            Property<string>("MacAddress", "");
            Property<uint>("ObjectID", 0);
            Property<byte>("Redundant", 0);
            Property<byte>("SafetyMute", 0);
            Property<string>("SatDSPVersion", "");
            Property<string>("SerialNumber", "");
            Property<string>("TelcoDSPVersion", "");
            Property<byte>("TelnetEnable", 0);
            Property<ushort>("TelnetPort", 0);
            Property<string>("VirtualDID", "");
            Child<CEthernetValues>("EthernetValuesObject");
            Child<CRedundantDevInfo>("RedundantDevInfo");
            Child<CSerialPort>("SerialPort");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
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

        public string AmpDSPVersion
        {
            get
            {
                return Get<string>("AmpDSPVersion");
            }
            set
            {
                Set("AmpDSPVersion", value);
            }
        }

        public byte CountryCode
        {
            get
            {
                return Get<byte>("CountryCode");
            }
            set
            {
                Set("CountryCode", value);
            }
        }

        public ushort DanteChannelCount
        {
            get
            {
                return Get<ushort>("DanteChannelCount");
            }
            set
            {
                Set("DanteChannelCount", value);
            }
        }

        public ushort DanteCustEvtDestinationPort
        {
            get
            {
                return Get<ushort>("DanteCustEvtDestinationPort");
            }
            set
            {
                Set("DanteCustEvtDestinationPort", value);
            }
        }

        public ushort DanteCustEvtListenPort
        {
            get
            {
                return Get<ushort>("DanteCustEvtListenPort");
            }
            set
            {
                Set("DanteCustEvtListenPort", value);
            }
        }

        public string DanteCustEvtMulticastIPAddress
        {
            get
            {
                return Get<string>("DanteCustEvtMulticastIPAddress");
            }
            set
            {
                Set("DanteCustEvtMulticastIPAddress", value);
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

        public string DeviceVersion
        {
            get
            {
                return Get<string>("DeviceVersion");
            }
            set
            {
                Set("DeviceVersion", value);
            }
        }

        public uint ErrorLogMask
        {
            get
            {
                return Get<uint>("ErrorLogMask");
            }
            set
            {
                Set("ErrorLogMask", value);
            }
        }

        public byte ExpansionCardType
        {
            get
            {
                return Get<byte>("ExpansionCardType");
            }
            set
            {
                Set("ExpansionCardType", value);
            }
        }

        public string FpgaVersion
        {
            get
            {
                return Get<string>("FpgaVersion");
            }
            set
            {
                Set("FpgaVersion", value);
            }
        }

        public string HostDSPVersion
        {
            get
            {
                return Get<string>("HostDSPVersion");
            }
            set
            {
                Set("HostDSPVersion", value);
            }
        }

        public string[] IPMask
        {
            get
            {
                return Get<string[]>("IPMask");
            }
            set
            {
                Set("IPMask", value);
            }
        }

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public string MacAddress
        {
            get
            {
                return Get<string>("MacAddress");
            }
            set
            {
                Set("MacAddress", value);
            }
        }

        public uint ObjectID
        {
            get
            {
                return Get<uint>("ObjectID");
            }
            set
            {
                Set("ObjectID", value);
            }
        }

        public byte Redundant
        {
            get
            {
                return Get<byte>("Redundant");
            }
            set
            {
                Set("Redundant", value);
            }
        }

        public byte SafetyMute
        {
            get
            {
                return Get<byte>("SafetyMute");
            }
            set
            {
                Set("SafetyMute", value);
            }
        }

        public string SatDSPVersion
        {
            get
            {
                return Get<string>("SatDSPVersion");
            }
            set
            {
                Set("SatDSPVersion", value);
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

        public string TelcoDSPVersion
        {
            get
            {
                return Get<string>("TelcoDSPVersion");
            }
            set
            {
                Set("TelcoDSPVersion", value);
            }
        }

        public byte TelnetEnable
        {
            get
            {
                return Get<byte>("TelnetEnable");
            }
            set
            {
                Set("TelnetEnable", value);
            }
        }

        public ushort TelnetPort
        {
            get
            {
                return Get<ushort>("TelnetPort");
            }
            set
            {
                Set("TelnetPort", value);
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

        public CEthernetValues EthernetValuesObject
        {
            get
            {
                return GetChild<CEthernetValues>("EthernetValuesObject");
            }
            set
            {
                SetChild("EthernetValuesObject", value);
            }
        }

        public CRedundantDevInfo RedundantDevInfo
        {
            get
            {
                return GetChild<CRedundantDevInfo>("RedundantDevInfo");
            }
            set
            {
                SetChild("RedundantDevInfo", value);
            }
        }

        public CSerialPort SerialPort
        {
            get
            {
                return GetChild<CSerialPort>("SerialPort");
            }
            set
            {
                SetChild("SerialPort", value);
            }
        }

        public CDanteCardInfo[] DanteCardInfo
        {
            get
            {
                return GetArray<CDanteCardInfo>("DanteCardInfo");
            }
            set
            {
                SetArray("DanteCardInfo", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Gate of protocol version 8.
    /// </summary>
    public class CGate : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGate;
            }
        }

        public CGate()
        {
            Property<uint>("ID", 0);
            Property<byte>("AdaptiveAmbientEnable", 0);
            Property<decimal>("AmbientLevel", 0m);
            Property<byte>("ChairmanOverrideEnable", 0);
            Property<byte>("DecayRate", 0);
            Property<decimal>("GateHold", 0m);
            Property<byte>("GateMode", 0);
            Property<byte>("GateRatio", 0);
            Property<decimal>("OffAttenuation", 0m);
            Property<byte>("OverrideEnable", 0);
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

        public byte AdaptiveAmbientEnable
        {
            get
            {
                return Get<byte>("AdaptiveAmbientEnable");
            }
            set
            {
                Set("AdaptiveAmbientEnable", value);
            }
        }

        public decimal AmbientLevel
        {
            get
            {
                return Get<decimal>("AmbientLevel");
            }
            set
            {
                Set("AmbientLevel", value);
            }
        }

        public byte ChairmanOverrideEnable
        {
            get
            {
                return Get<byte>("ChairmanOverrideEnable");
            }
            set
            {
                Set("ChairmanOverrideEnable", value);
            }
        }

        public byte DecayRate
        {
            get
            {
                return Get<byte>("DecayRate");
            }
            set
            {
                Set("DecayRate", value);
            }
        }

        public decimal GateHold
        {
            get
            {
                return Get<decimal>("GateHold");
            }
            set
            {
                Set("GateHold", value);
            }
        }

        public byte GateMode
        {
            get
            {
                return Get<byte>("GateMode");
            }
            set
            {
                Set("GateMode", value);
            }
        }

        public byte GateRatio
        {
            get
            {
                return Get<byte>("GateRatio");
            }
            set
            {
                Set("GateRatio", value);
            }
        }

        public decimal OffAttenuation
        {
            get
            {
                return Get<decimal>("OffAttenuation");
            }
            set
            {
                Set("OffAttenuation", value);
            }
        }

        public byte OverrideEnable
        {
            get
            {
                return Get<byte>("OverrideEnable");
            }
            set
            {
                Set("OverrideEnable", value);
            }
        }
    }

    /// <summary>
    /// RoomR object GatePresence of protocol version 8.
    /// </summary>
    public class CGatePresence : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGatePresence;
            }
        }

        public CGatePresence()
        {
            Property<uint>("ID", 0);
            Property<byte>("PresenceValue", 0);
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

        public byte PresenceValue
        {
            get
            {
                return Get<byte>("PresenceValue");
            }
            set
            {
                Set("PresenceValue", value);
            }
        }
    }

    /// <summary>
    /// RoomR object GatingGroup of protocol version 8.
    /// </summary>
    public class CGatingGroup : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGatingGroup;
            }
        }

        public CGatingGroup()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("DevResPoolID", 0);
            Property<byte>("Index", 0);
            Property<uint>("SubroomID", 0);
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

        public uint DevResPoolID
        {
            get
            {
                return Get<uint>("DevResPoolID");
            }
            set
            {
                Set("DevResPoolID", value);
            }
        }

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public uint SubroomID
        {
            get
            {
                return Get<uint>("SubroomID");
            }
            set
            {
                Set("SubroomID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object GatingGroupProps of protocol version 8.
    /// </summary>
    public class CGatingGroupProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGatingGroupProps;
            }
        }

        public CGatingGroupProps()
        {
            Property<uint>("ID", 0);
            Property<byte>("FirstMicPriorityEnable", 0);
            Property<uint>("GatingGroupID", 0);
            Property<uint>("GatingGroupIndex", 0);
            Property<byte>("GatingGroupMode", 0);
            Property<uint>("LastMic", 0);
            Property<byte>("MaxMics", 0);
            Property<bool>("NOM", false);
            ChildArray<CIDList>("MicIDs");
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

        public byte FirstMicPriorityEnable
        {
            get
            {
                return Get<byte>("FirstMicPriorityEnable");
            }
            set
            {
                Set("FirstMicPriorityEnable", value);
            }
        }

        public uint GatingGroupID
        {
            get
            {
                return Get<uint>("GatingGroupID");
            }
            set
            {
                Set("GatingGroupID", value);
            }
        }

        public uint GatingGroupIndex
        {
            get
            {
                return Get<uint>("GatingGroupIndex");
            }
            set
            {
                Set("GatingGroupIndex", value);
            }
        }

        public byte GatingGroupMode
        {
            get
            {
                return Get<byte>("GatingGroupMode");
            }
            set
            {
                Set("GatingGroupMode", value);
            }
        }

        public uint LastMic
        {
            get
            {
                return Get<uint>("LastMic");
            }
            set
            {
                Set("LastMic", value);
            }
        }

        public byte MaxMics
        {
            get
            {
                return Get<byte>("MaxMics");
            }
            set
            {
                Set("MaxMics", value);
            }
        }

        public bool NOM
        {
            get
            {
                return Get<bool>("NOM");
            }
            set
            {
                Set("NOM", value);
            }
        }

        public CIDList[] MicIDs
        {
            get
            {
                return GetArray<CIDList>("MicIDs");
            }
            set
            {
                SetArray("MicIDs", value);
            }
        }
    }

    /// <summary>
    /// RoomR object GlobalSystem of protocol version 8.
    /// </summary>
    public class CGlobalSystem : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGlobalSystem;
            }
        }

        public CGlobalSystem()
        {
            Property<uint>("ID", 0);
            Property<string>("BuildingString", "");
            Property<string>("CityString", "");
            Property<string>("CompanyString", "");
            Property<string>("CountryString", "");
            Property<string>("RegionString", "");
            Property<string>("StateString", "");
            Child<CSNMPSettings>("SNMP");
            ChildArray<CCommand>("CommandList");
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

        public string BuildingString
        {
            get
            {
                return Get<string>("BuildingString");
            }
            set
            {
                Set("BuildingString", value);
            }
        }

        public string CityString
        {
            get
            {
                return Get<string>("CityString");
            }
            set
            {
                Set("CityString", value);
            }
        }

        public string CompanyString
        {
            get
            {
                return Get<string>("CompanyString");
            }
            set
            {
                Set("CompanyString", value);
            }
        }

        public string CountryString
        {
            get
            {
                return Get<string>("CountryString");
            }
            set
            {
                Set("CountryString", value);
            }
        }

        public string RegionString
        {
            get
            {
                return Get<string>("RegionString");
            }
            set
            {
                Set("RegionString", value);
            }
        }

        public string StateString
        {
            get
            {
                return Get<string>("StateString");
            }
            set
            {
                Set("StateString", value);
            }
        }

        public CSNMPSettings SNMP
        {
            get
            {
                return GetChild<CSNMPSettings>("SNMP");
            }
            set
            {
                SetChild("SNMP", value);
            }
        }

        public CCommand[] CommandList
        {
            get
            {
                return GetArray<CCommand>("CommandList");
            }
            set
            {
                SetArray("CommandList", value);
            }
        }
    }

    /// <summary>
    /// RoomR object GraphicEqualizer of protocol version 8.
    /// </summary>
    public class CGraphicEqualizer : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCGraphicEqualizer;
            }
        }

        public CGraphicEqualizer()
        {
            Property<uint>("ID", 0);
            Property<byte>("EqAction", 0);
            ChildArray<CEQBand>("EQBand");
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

        public byte EqAction
        {
            get
            {
                return Get<byte>("EqAction");
            }
            set
            {
                Set("EqAction", value);
            }
        }

        public CEQBand[] EQBand
        {
            get
            {
                return GetArray<CEQBand>("EQBand");
            }
            set
            {
                SetArray("EQBand", value);
            }
        }
    }

    /// <summary>
    /// RoomR object HuddleDeviceProps of protocol version 8.
    /// </summary>
    public class CHuddleDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCHuddleDeviceProps;
            }
        }

        public CHuddleDeviceProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("AmpDSPVersion", "");
            Property<byte>("CountryCode", 0);
            Property<string>("CurrentIPAddress", "");
            Property<int>("DID", 0);
            Property<ushort>("DeviceType", 0);
            Property<uint>("ErrorLogMask", 0);
            Property<string>("FpgaVersion", "");
            Property<string>("HostDSPVersion", "");
            Property<string[]>("IPMask", new string[0]);
            Property<byte>("Index", 0);
            Property<string>("MacAddress", "");
            Property<uint>("ObjectID", 0);
            Property<ushort>("ProductID", 0);
            Property<string>("SatDSPVersion", "");
            Property<string>("SerialNumber", "");
            Property<ushort>("TelnetPort", 0);
            Property<string>("VirtualDID", "");
            ChildArray<CEthernetValues>("EthernetValues");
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

        public string AmpDSPVersion
        {
            get
            {
                return Get<string>("AmpDSPVersion");
            }
            set
            {
                Set("AmpDSPVersion", value);
            }
        }

        public byte CountryCode
        {
            get
            {
                return Get<byte>("CountryCode");
            }
            set
            {
                Set("CountryCode", value);
            }
        }

        public string CurrentIPAddress
        {
            get
            {
                return Get<string>("CurrentIPAddress");
            }
            set
            {
                Set("CurrentIPAddress", value);
            }
        }

        public int DID
        {
            get
            {
                return Get<int>("DID");
            }
            set
            {
                Set("DID", value);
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

        public uint ErrorLogMask
        {
            get
            {
                return Get<uint>("ErrorLogMask");
            }
            set
            {
                Set("ErrorLogMask", value);
            }
        }

        public string FpgaVersion
        {
            get
            {
                return Get<string>("FpgaVersion");
            }
            set
            {
                Set("FpgaVersion", value);
            }
        }

        public string HostDSPVersion
        {
            get
            {
                return Get<string>("HostDSPVersion");
            }
            set
            {
                Set("HostDSPVersion", value);
            }
        }

        public string[] IPMask
        {
            get
            {
                return Get<string[]>("IPMask");
            }
            set
            {
                Set("IPMask", value);
            }
        }

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public string MacAddress
        {
            get
            {
                return Get<string>("MacAddress");
            }
            set
            {
                Set("MacAddress", value);
            }
        }

        public uint ObjectID
        {
            get
            {
                return Get<uint>("ObjectID");
            }
            set
            {
                Set("ObjectID", value);
            }
        }

        public ushort ProductID
        {
            get
            {
                return Get<ushort>("ProductID");
            }
            set
            {
                Set("ProductID", value);
            }
        }

        public string SatDSPVersion
        {
            get
            {
                return Get<string>("SatDSPVersion");
            }
            set
            {
                Set("SatDSPVersion", value);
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

        public ushort TelnetPort
        {
            get
            {
                return Get<ushort>("TelnetPort");
            }
            set
            {
                Set("TelnetPort", value);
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

        public CEthernetValues[] EthernetValues
        {
            get
            {
                return GetArray<CEthernetValues>("EthernetValues");
            }
            set
            {
                SetArray("EthernetValues", value);
            }
        }
    }

    /// <summary>
    /// RoomR object IDList of protocol version 8.
    /// </summary>
    public class CIDList : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCIDList;
            }
        }

        public CIDList()
        {
            Property<uint>("ID", 0);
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
    }

    /// <summary>
    /// RoomR object IDPair of protocol version 8.
    /// </summary>
    public class CIDPair : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCIDPair;
            }
        }

        public CIDPair()
        {
            Property<uint>("ID", 0);
            Property<uint>("ID_One", 0);
            Property<uint>("ID_Two", 0);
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

        public uint ID_One
        {
            get
            {
                return Get<uint>("ID_One");
            }
            set
            {
                Set("ID_One", value);
            }
        }

        public uint ID_Two
        {
            get
            {
                return Get<uint>("ID_Two");
            }
            set
            {
                Set("ID_Two", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Input of protocol version 8.
    /// </summary>
    public class CInput : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCInput;
            }
        }

        public CInput()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<byte>("CoarseGain", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("Polarity", 0);
            Child<CAutomaticGainControl>("AGC");
            ChildArray<CFilter>("Filter", 4);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public byte CoarseGain
        {
            get
            {
                return Get<byte>("CoarseGain");
            }
            set
            {
                Set("CoarseGain", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte Polarity
        {
            get
            {
                return Get<byte>("Polarity");
            }
            set
            {
                Set("Polarity", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CAutomaticGainControl AGC
        {
            get
            {
                return GetChild<CAutomaticGainControl>("AGC");
            }
            set
            {
                SetChild("AGC", value);
            }
        }

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object KernelRoomChannel of protocol version 8.
    /// </summary>
    public class CKernelRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCKernelRoomChannel;
            }
        }

        public CKernelRoomChannel()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("KernelRoomChannelID", 0);
            Property<uint>("PhysRoomID", 0);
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

        public uint KernelRoomChannelID
        {
            get
            {
                return Get<uint>("KernelRoomChannelID");
            }
            set
            {
                Set("KernelRoomChannelID", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Limiter of protocol version 8.
    /// </summary>
    public class CLimiter : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCLimiter;
            }
        }

        public CLimiter()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<byte>("EnableSoftClip", 0);
            Property<decimal>("Threshold", 0m);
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

        public byte EnableSoftClip
        {
            get
            {
                return Get<byte>("EnableSoftClip");
            }
            set
            {
                Set("EnableSoftClip", value);
            }
        }

        public decimal Threshold
        {
            get
            {
                return Get<decimal>("Threshold");
            }
            set
            {
                Set("Threshold", value);
            }
        }
    }

    /// <summary>
    /// RoomR object LogicalComponent of protocol version 8.
    /// </summary>
    public class CLogicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCLogicalComponent;
            }
        }

        public CLogicalComponent()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("CardID", 0);
            Property<ushort>("CardIndex", 0);
            Property<short>("DanteConnectorNumber", 0);
            Property<ushort>("DanteIndex", 0);
            Property<ushort>("DeviceConnectorIndex", 0);
            Property<uint>("DeviceType", 0);
            Property<uint>("IDofDevice", 0);
            Property<bool>("IsEnabled", false);
            Property<uint>("LogicalComponentType", 0);
            Property<uint>("PhysicalComponentID", 0);
            Property<uint>("PlinkDeviceID", 0);
            Property<uint>("PlinkProductID", 0);
            Property<uint>("PlinkVirtualConnectorIndex", 0);
            Property<string>("SecondaryName", "");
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

        public uint CardID
        {
            get
            {
                return Get<uint>("CardID");
            }
            set
            {
                Set("CardID", value);
            }
        }

        public ushort CardIndex
        {
            get
            {
                return Get<ushort>("CardIndex");
            }
            set
            {
                Set("CardIndex", value);
            }
        }

        public short DanteConnectorNumber
        {
            get
            {
                return Get<short>("DanteConnectorNumber");
            }
            set
            {
                Set("DanteConnectorNumber", value);
            }
        }

        public ushort DanteIndex
        {
            get
            {
                return Get<ushort>("DanteIndex");
            }
            set
            {
                Set("DanteIndex", value);
            }
        }

        public ushort DeviceConnectorIndex
        {
            get
            {
                return Get<ushort>("DeviceConnectorIndex");
            }
            set
            {
                Set("DeviceConnectorIndex", value);
            }
        }

        public uint DeviceType
        {
            get
            {
                return Get<uint>("DeviceType");
            }
            set
            {
                Set("DeviceType", value);
            }
        }

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return Get<bool>("IsEnabled");
            }
            set
            {
                Set("IsEnabled", value);
            }
        }

        public uint LogicalComponentType
        {
            get
            {
                return Get<uint>("LogicalComponentType");
            }
            set
            {
                Set("LogicalComponentType", value);
            }
        }

        public uint PhysicalComponentID
        {
            get
            {
                return Get<uint>("PhysicalComponentID");
            }
            set
            {
                Set("PhysicalComponentID", value);
            }
        }

        public uint PlinkDeviceID
        {
            get
            {
                return Get<uint>("PlinkDeviceID");
            }
            set
            {
                Set("PlinkDeviceID", value);
            }
        }

        public uint PlinkProductID
        {
            get
            {
                return Get<uint>("PlinkProductID");
            }
            set
            {
                Set("PlinkProductID", value);
            }
        }

        public uint PlinkVirtualConnectorIndex
        {
            get
            {
                return Get<uint>("PlinkVirtualConnectorIndex");
            }
            set
            {
                Set("PlinkVirtualConnectorIndex", value);
            }
        }

        public string SecondaryName
        {
            get
            {
                return Get<string>("SecondaryName");
            }
            set
            {
                Set("SecondaryName", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Macro of protocol version 8.
    /// </summary>
    public class CMacro : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCMacro;
            }
        }

        public CMacro()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("Description", "");
            ChildArray<CCommand>("BinaryCommands");
            ChildArray<CCommandString>("CommandStrings");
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

        public string Description
        {
            get
            {
                return Get<string>("Description");
            }
            set
            {
                Set("Description", value);
            }
        }

        public CCommand[] BinaryCommands
        {
            get
            {
                return GetArray<CCommand>("BinaryCommands");
            }
            set
            {
                SetArray("BinaryCommands", value);
            }
        }

        public CCommandString[] CommandStrings
        {
            get
            {
                return GetArray<CCommandString>("CommandStrings");
            }
            set
            {
                SetArray("CommandStrings", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Meter of protocol version 8.
    /// </summary>
    public class CMeter : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCMeter;
            }
        }

        public CMeter()
        {
            Property<uint>("ID", 0);
            Property<byte>("ChannelPresence", 0);
            Property<decimal>("Level", 0);
            Property<byte>("MeterGranularity", 0);
            Property<byte>("MeterType", 0);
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

        public byte ChannelPresence
        {
            get
            {
                return Get<byte>("ChannelPresence");
            }
            set
            {
                Set("ChannelPresence", value);
            }
        }

        public decimal Level
        {
            get
            {
                return Get<decimal>("Level");
            }
            set
            {
                Set("Level", value);
            }
        }

        public byte MeterGranularity
        {
            get
            {
                return Get<byte>("MeterGranularity");
            }
            set
            {
                Set("MeterGranularity", value);
            }
        }

        public byte MeterType
        {
            get
            {
                return Get<byte>("MeterType");
            }
            set
            {
                Set("MeterType", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Microphone of protocol version 8.
    /// </summary>
    public class CMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCMicrophone;
            }
        }

        public CMicrophone()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("AgcAlcMode", 0);
            Property<string>("ChannelSecondaryName", "");
            Property<uint>("ChannelSourceID", 0);
            Property<byte>("CoarseGain", 0);
            Property<byte>("EchoCancelEnable", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<byte>("MixerSelection", 0);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("NonLinearProcessing", 0);
            Property<byte>("PhantomPowerEnable", 0);
            Property<byte>("PowerAmpAdaptiveModeEnable", 0);
            Property<byte>("PushToTalkEnable", 0);
            Property<decimal>("PushToTalkThreshold", 0m);
            Property<byte>("ReferenceSelectionChannel", 0);
            Property<byte>("ReferenceSelectionObject", 0);
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            Child<CSignalGenerator>("SignalGenerator");
            ChildArray<CFilter>("Filter", 4);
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

        public byte AgcAlcMode
        {
            get
            {
                return Get<byte>("AgcAlcMode");
            }
            set
            {
                Set("AgcAlcMode", value);
            }
        }

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public uint ChannelSourceID
        {
            get
            {
                return Get<uint>("ChannelSourceID");
            }
            set
            {
                Set("ChannelSourceID", value);
            }
        }

        public byte CoarseGain
        {
            get
            {
                return Get<byte>("CoarseGain");
            }
            set
            {
                Set("CoarseGain", value);
            }
        }

        public byte EchoCancelEnable
        {
            get
            {
                return Get<byte>("EchoCancelEnable");
            }
            set
            {
                Set("EchoCancelEnable", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public byte MixerSelection
        {
            get
            {
                return Get<byte>("MixerSelection");
            }
            set
            {
                Set("MixerSelection", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte NonLinearProcessing
        {
            get
            {
                return Get<byte>("NonLinearProcessing");
            }
            set
            {
                Set("NonLinearProcessing", value);
            }
        }

        public byte PhantomPowerEnable
        {
            get
            {
                return Get<byte>("PhantomPowerEnable");
            }
            set
            {
                Set("PhantomPowerEnable", value);
            }
        }

        public byte PowerAmpAdaptiveModeEnable
        {
            get
            {
                return Get<byte>("PowerAmpAdaptiveModeEnable");
            }
            set
            {
                Set("PowerAmpAdaptiveModeEnable", value);
            }
        }

        public byte PushToTalkEnable
        {
            get
            {
                return Get<byte>("PushToTalkEnable");
            }
            set
            {
                Set("PushToTalkEnable", value);
            }
        }

        public decimal PushToTalkThreshold
        {
            get
            {
                return Get<decimal>("PushToTalkThreshold");
            }
            set
            {
                Set("PushToTalkThreshold", value);
            }
        }

        public byte ReferenceSelectionChannel
        {
            get
            {
                return Get<byte>("ReferenceSelectionChannel");
            }
            set
            {
                Set("ReferenceSelectionChannel", value);
            }
        }

        public byte ReferenceSelectionObject
        {
            get
            {
                return Get<byte>("ReferenceSelectionObject");
            }
            set
            {
                Set("ReferenceSelectionObject", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CAutomaticGainControl AGC
        {
            get
            {
                return GetChild<CAutomaticGainControl>("AGC");
            }
            set
            {
                SetChild("AGC", value);
            }
        }

        public CGate Gate
        {
            get
            {
                return GetChild<CGate>("Gate");
            }
            set
            {
                SetChild("Gate", value);
            }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get
            {
                return GetChild<CNoiseCancellation>("NoiseCancellation");
            }
            set
            {
                SetChild("NoiseCancellation", value);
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

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object NoiseCancellation of protocol version 8.
    /// </summary>
    public class CNoiseCancellation : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCNoiseCancellation;
            }
        }

        public CNoiseCancellation()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<byte>("NoiseCancellationLevel", 0);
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

        public byte NoiseCancellationLevel
        {
            get
            {
                return Get<byte>("NoiseCancellationLevel");
            }
            set
            {
                Set("NoiseCancellationLevel", value);
            }
        }
    }

    /// <summary>
    /// RoomR object NoiseCancellation2 of protocol version 8.
    /// </summary>
    public class CNoiseCancellation2 : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCNoiseCancellation2;
            }
        }

        public CNoiseCancellation2()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<byte>("NoiseCancellationLevel", 0);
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

        public byte NoiseCancellationLevel
        {
            get
            {
                return Get<byte>("NoiseCancellationLevel");
            }
            set
            {
                Set("NoiseCancellationLevel", value);
            }
        }
    }

    /// <summary>
    /// RoomR object NoiseGate of protocol version 8.
    /// </summary>
    public class CNoiseGate : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCNoiseGate;
            }
        }

        public CNoiseGate()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<byte>("NoiseGateFilter", 0);
            Property<byte>("NoiseGateMode", 0);
            Property<byte>("NoiseGateTimer", 0);
            Property<decimal>("Threshold", 0m);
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

        public byte NoiseGateFilter
        {
            get
            {
                return Get<byte>("NoiseGateFilter");
            }
            set
            {
                Set("NoiseGateFilter", value);
            }
        }

        public byte NoiseGateMode
        {
            get
            {
                return Get<byte>("NoiseGateMode");
            }
            set
            {
                Set("NoiseGateMode", value);
            }
        }

        public byte NoiseGateTimer
        {
            get
            {
                return Get<byte>("NoiseGateTimer");
            }
            set
            {
                Set("NoiseGateTimer", value);
            }
        }

        public decimal Threshold
        {
            get
            {
                return Get<decimal>("Threshold");
            }
            set
            {
                Set("Threshold", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Output of protocol version 8.
    /// </summary>
    public class COutput : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCOutput;
            }
        }

        public COutput()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("ChannelDeliveryID", 0);
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<byte>("MicLineSwitch", 0);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("Polarity", 0);
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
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

        public uint ChannelDeliveryID
        {
            get
            {
                return Get<uint>("ChannelDeliveryID");
            }
            set
            {
                Set("ChannelDeliveryID", value);
            }
        }

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public byte MicLineSwitch
        {
            get
            {
                return Get<byte>("MicLineSwitch");
            }
            set
            {
                Set("MicLineSwitch", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte Polarity
        {
            get
            {
                return Get<byte>("Polarity");
            }
            set
            {
                Set("Polarity", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CCompressor Compressor
        {
            get
            {
                return GetChild<CCompressor>("Compressor");
            }
            set
            {
                SetChild("Compressor", value);
            }
        }

        public CDelay Delay
        {
            get
            {
                return GetChild<CDelay>("Delay");
            }
            set
            {
                SetChild("Delay", value);
            }
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get
            {
                return GetChild<CGraphicEqualizer>("GraphicEqualizer");
            }
            set
            {
                SetChild("GraphicEqualizer", value);
            }
        }

        public CLimiter Limiter
        {
            get
            {
                return GetChild<CLimiter>("Limiter");
            }
            set
            {
                SetChild("Limiter", value);
            }
        }

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object OutputGR of protocol version 8.
    /// </summary>
    public class COutputGR : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCOutputGR;
            }
        }

        public COutputGR()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<byte>("MicLineSwitch", 0);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("NumberOpenMicsEnable", 0);
            Property<byte>("Polarity", 0);
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public byte MicLineSwitch
        {
            get
            {
                return Get<byte>("MicLineSwitch");
            }
            set
            {
                Set("MicLineSwitch", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte NumberOpenMicsEnable
        {
            get
            {
                return Get<byte>("NumberOpenMicsEnable");
            }
            set
            {
                Set("NumberOpenMicsEnable", value);
            }
        }

        public byte Polarity
        {
            get
            {
                return Get<byte>("Polarity");
            }
            set
            {
                Set("Polarity", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CCompressor Compressor
        {
            get
            {
                return GetChild<CCompressor>("Compressor");
            }
            set
            {
                SetChild("Compressor", value);
            }
        }

        public CDelay Delay
        {
            get
            {
                return GetChild<CDelay>("Delay");
            }
            set
            {
                SetChild("Delay", value);
            }
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get
            {
                return GetChild<CGraphicEqualizer>("GraphicEqualizer");
            }
            set
            {
                SetChild("GraphicEqualizer", value);
            }
        }

        public CLimiter Limiter
        {
            get
            {
                return GetChild<CLimiter>("Limiter");
            }
            set
            {
                SetChild("Limiter", value);
            }
        }

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object OutputRef of protocol version 8.
    /// </summary>
    public class COutputRef : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCOutputRef;
            }
        }

        public COutputRef()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("CustomRefIndex", 0);
            Property<uint>("IDofDevice", 0);
            Property<uint>("OutputLogicalCompID", 0);
            Property<uint>("OutputPhysCompID", 0);
            Property<uint>("OutputRefCustomTrackerID", 0);
            Property<byte>("OutputRefType", 0);
            Property<ushort>("ProductID", 0);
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

        public uint CustomRefIndex
        {
            get
            {
                return Get<uint>("CustomRefIndex");
            }
            set
            {
                Set("CustomRefIndex", value);
            }
        }

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public uint OutputLogicalCompID
        {
            get
            {
                return Get<uint>("OutputLogicalCompID");
            }
            set
            {
                Set("OutputLogicalCompID", value);
            }
        }

        public uint OutputPhysCompID
        {
            get
            {
                return Get<uint>("OutputPhysCompID");
            }
            set
            {
                Set("OutputPhysCompID", value);
            }
        }

        public uint OutputRefCustomTrackerID
        {
            get
            {
                return Get<uint>("OutputRefCustomTrackerID");
            }
            set
            {
                Set("OutputRefCustomTrackerID", value);
            }
        }

        public byte OutputRefType
        {
            get
            {
                return Get<byte>("OutputRefType");
            }
            set
            {
                Set("OutputRefType", value);
            }
        }

        public ushort ProductID
        {
            get
            {
                return Get<ushort>("ProductID");
            }
            set
            {
                Set("ProductID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCpt of protocol version 8.
    /// </summary>
    public class COutputRefCpt : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCOutputRefCpt;
            }
        }

        public COutputRefCpt()
        {
            Property<uint>("ID", 0);
            Property<uint>("InputChannelID", 0);
            Property<uint>("InputRoutableType", 0);
            Property<byte>("OutputRefCrosspointType", 0);
            Property<byte>("Route", 0);
            Child<CLocationID>("OutputRefPropsLocID");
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

        public uint InputChannelID
        {
            get
            {
                return Get<uint>("InputChannelID");
            }
            set
            {
                Set("InputChannelID", value);
            }
        }

        public uint InputRoutableType
        {
            get
            {
                return Get<uint>("InputRoutableType");
            }
            set
            {
                Set("InputRoutableType", value);
            }
        }

        public byte OutputRefCrosspointType
        {
            get
            {
                return Get<byte>("OutputRefCrosspointType");
            }
            set
            {
                Set("OutputRefCrosspointType", value);
            }
        }

        public byte Route
        {
            get
            {
                return Get<byte>("Route");
            }
            set
            {
                Set("Route", value);
            }
        }

        public CLocationID OutputRefPropsLocID
        {
            get
            {
                return GetChild<CLocationID>("OutputRefPropsLocID");
            }
            set
            {
                SetChild("OutputRefPropsLocID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCustomProps of protocol version 8.
    /// </summary>
    public class COutputRefCustomProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCOutputRefCustomProps;
            }
        }

        public COutputRefCustomProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("OutputRefID", 0);
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("ExclusionOutputRefCpts");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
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

        public uint OutputRefID
        {
            get
            {
                return Get<uint>("OutputRefID");
            }
            set
            {
                Set("OutputRefID", value);
            }
        }

        public CLocationID OutputChannelLocationID
        {
            get
            {
                return GetChild<CLocationID>("OutputChannelLocationID");
            }
            set
            {
                SetChild("OutputChannelLocationID", value);
            }
        }

        public COutputRefCpt[] ExclusionOutputRefCpts
        {
            get
            {
                return GetArray<COutputRefCpt>("ExclusionOutputRefCpts");
            }
            set
            {
                SetArray("ExclusionOutputRefCpts", value);
            }
        }

        public COutputRefCpt[] MicRefOutputRefCpts
        {
            get
            {
                return GetArray<COutputRefCpt>("MicRefOutputRefCpts");
            }
            set
            {
                SetArray("MicRefOutputRefCpts", value);
            }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCustomTracker of protocol version 8.
    /// </summary>
    public class COutputRefCustomTracker : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCOutputRefCustomTracker;
            }
        }

        public COutputRefCustomTracker()
        {
            Property<uint>("ID", 0);
            Property<uint>("CustomRefIndex", 0);
            Property<uint>("IDofDevice", 0);
            Property<uint>("PhysRoomID", 0);
            Property<uint>("PhysicalComponentID", 0);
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

        public uint CustomRefIndex
        {
            get
            {
                return Get<uint>("CustomRefIndex");
            }
            set
            {
                Set("CustomRefIndex", value);
            }
        }

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }

        public uint PhysicalComponentID
        {
            get
            {
                return Get<uint>("PhysicalComponentID");
            }
            set
            {
                Set("PhysicalComponentID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object OutputRefProps of protocol version 8.
    /// </summary>
    public class COutputRefProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCOutputRefProps;
            }
        }

        public COutputRefProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("OutputRefID", 0);
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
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

        public uint OutputRefID
        {
            get
            {
                return Get<uint>("OutputRefID");
            }
            set
            {
                Set("OutputRefID", value);
            }
        }

        public CLocationID OutputChannelLocationID
        {
            get
            {
                return GetChild<CLocationID>("OutputChannelLocationID");
            }
            set
            {
                SetChild("OutputChannelLocationID", value);
            }
        }

        public COutputRefCpt[] MicRefOutputRefCpts
        {
            get
            {
                return GetArray<COutputRefCpt>("MicRefOutputRefCpts");
            }
            set
            {
                SetArray("MicRefOutputRefCpts", value);
            }
        }
    }

    /// <summary>
    /// RoomR object PLinkDeviceAllocation of protocol version 8.
    /// </summary>
    public class CPLinkDeviceAllocation : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCPLinkDeviceAllocation;
            }
        }

        public CPLinkDeviceAllocation()
        {
            Property<uint>("ID", 0);
            Property<uint>("DeviceID", 0);
            Property<byte>("Index", 0);
            Property<uint>("PLinkDeviceID", 0);
            Property<uint>("PhysRoomID", 0);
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

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public uint PLinkDeviceID
        {
            get
            {
                return Get<uint>("PLinkDeviceID");
            }
            set
            {
                Set("PLinkDeviceID", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }
    }

    /// <summary>
    /// RoomR object PartitionState of protocol version 8.
    /// </summary>
    public class CPartitionState : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCPartitionState;
            }
        }

        public CPartitionState()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("CurrentState", 0);
            Property<uint>("LastAudioConfigID", 0);
            Property<string>("LastAudioConfigName", "");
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

        public uint CurrentState
        {
            get
            {
                return Get<uint>("CurrentState");
            }
            set
            {
                Set("CurrentState", value);
            }
        }

        public uint LastAudioConfigID
        {
            get
            {
                return Get<uint>("LastAudioConfigID");
            }
            set
            {
                Set("LastAudioConfigID", value);
            }
        }

        public string LastAudioConfigName
        {
            get
            {
                return Get<string>("LastAudioConfigName");
            }
            set
            {
                Set("LastAudioConfigName", value);
            }
        }
    }

    /// <summary>
    /// RoomR object PhysicalComponent of protocol version 8.
    /// </summary>
    public class CPhysicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCPhysicalComponent;
            }
        }

        public CPhysicalComponent()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("CardID", 0);
            Property<ushort>("CardIndex", 0);
            Property<bool>("DanteCard", false);
            Property<short>("DanteConnectorNumber", 0);
            Property<ushort>("DanteIndex", 0);
            Property<ushort>("DeviceConnectorIndex", 0);
            Property<uint>("DeviceType", 0);
            Property<uint>("IDofDevice", 0);
            Property<bool>("IsEnabled", false);
            Property<uint>("PLinkDeviceID", 0);
            Property<ushort>("PhysicalComponentType", 0);
            Property<uint>("PlinkProductID", 0);
            Property<uint>("PlinkVirtualConnectorIndex", 0);
            Property<uint>("PropertyID", 0);
            Property<string>("SecondaryName", "");
            Property<decimal>("X", 0m);
            Property<decimal>("Y", 0m);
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

        public uint CardID
        {
            get
            {
                return Get<uint>("CardID");
            }
            set
            {
                Set("CardID", value);
            }
        }

        public ushort CardIndex
        {
            get
            {
                return Get<ushort>("CardIndex");
            }
            set
            {
                Set("CardIndex", value);
            }
        }

        public bool DanteCard
        {
            get
            {
                return Get<bool>("DanteCard");
            }
            set
            {
                Set("DanteCard", value);
            }
        }

        public short DanteConnectorNumber
        {
            get
            {
                return Get<short>("DanteConnectorNumber");
            }
            set
            {
                Set("DanteConnectorNumber", value);
            }
        }

        public ushort DanteIndex
        {
            get
            {
                return Get<ushort>("DanteIndex");
            }
            set
            {
                Set("DanteIndex", value);
            }
        }

        public ushort DeviceConnectorIndex
        {
            get
            {
                return Get<ushort>("DeviceConnectorIndex");
            }
            set
            {
                Set("DeviceConnectorIndex", value);
            }
        }

        public uint DeviceType
        {
            get
            {
                return Get<uint>("DeviceType");
            }
            set
            {
                Set("DeviceType", value);
            }
        }

        public uint IDofDevice
        {
            get
            {
                return Get<uint>("IDofDevice");
            }
            set
            {
                Set("IDofDevice", value);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return Get<bool>("IsEnabled");
            }
            set
            {
                Set("IsEnabled", value);
            }
        }

        public uint PLinkDeviceID
        {
            get
            {
                return Get<uint>("PLinkDeviceID");
            }
            set
            {
                Set("PLinkDeviceID", value);
            }
        }

        public ushort PhysicalComponentType
        {
            get
            {
                return Get<ushort>("PhysicalComponentType");
            }
            set
            {
                Set("PhysicalComponentType", value);
            }
        }

        public uint PlinkProductID
        {
            get
            {
                return Get<uint>("PlinkProductID");
            }
            set
            {
                Set("PlinkProductID", value);
            }
        }

        public uint PlinkVirtualConnectorIndex
        {
            get
            {
                return Get<uint>("PlinkVirtualConnectorIndex");
            }
            set
            {
                Set("PlinkVirtualConnectorIndex", value);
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

        public string SecondaryName
        {
            get
            {
                return Get<string>("SecondaryName");
            }
            set
            {
                Set("SecondaryName", value);
            }
        }

        public decimal X
        {
            get
            {
                return Get<decimal>("X");
            }
            set
            {
                Set("X", value);
            }
        }

        public decimal Y
        {
            get
            {
                return Get<decimal>("Y");
            }
            set
            {
                Set("Y", value);
            }
        }
    }

    /// <summary>
    /// RoomR object PhysicalRoom of protocol version 8.
    /// </summary>
    public class CPhysicalRoom : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCPhysicalRoom;
            }
        }

        public CPhysicalRoom()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<ushort>("Height", 0);
            Property<bool>("IsSystemRoom", false);
            Property<uint>("NextDividerID", 0);
            Property<uint>("NextGatingGroupID", 0);
            Property<uint>("NextOutputRefID", 0);
            Property<uint>("NextPhysicalComponentID", 0);
            Property<uint>("NextRoutableID", 0);
            Property<uint>("NextScheduledEventID", 0);
            Property<uint>("NextSubroomID", 0);
            Property<byte>("OrderIndex", 0);
            Property<ushort>("Width", 0);
            ChildArray<CCommand>("Commands");
            ChildArray<CComponentGroup>("ComponentGroups");
            ChildArray<CController>("Controllers");
            ChildArray<CDeviceResource>("DeviceResources");
            ChildArray<CDivider>("Dividers");
            ChildArray<CEventAction>("EventAction");
            ChildArray<CGPIOPin>("GPIOControlPins");
            ChildArray<CGPIOPin>("GPIOStatusPins");
            ChildArray<CGatingGroup>("GatingGroups");
            ChildArray<CLogicalComponent>("LogicalComponents");
            ChildArray<CMacro>("Macros");
            ChildArray<CIDPair>("MicDanteLinks");
            ChildArray<COutputRef>("OutputRefs");
            ChildArray<CPhysicalComponent>("PhysicalComponents");
            ChildArray<CRoomChannel>("RoomChannels");
            ChildArray<CSubroom>("Subrooms");
            ChildArray<CTimedEvent>("TimedEvents");
            ChildArray<CVirtualReference>("VirtualReferences");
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

        public ushort Height
        {
            get
            {
                return Get<ushort>("Height");
            }
            set
            {
                Set("Height", value);
            }
        }

        public bool IsSystemRoom
        {
            get
            {
                return Get<bool>("IsSystemRoom");
            }
            set
            {
                Set("IsSystemRoom", value);
            }
        }

        public uint NextDividerID
        {
            get
            {
                return Get<uint>("NextDividerID");
            }
            set
            {
                Set("NextDividerID", value);
            }
        }

        public uint NextGatingGroupID
        {
            get
            {
                return Get<uint>("NextGatingGroupID");
            }
            set
            {
                Set("NextGatingGroupID", value);
            }
        }

        public uint NextOutputRefID
        {
            get
            {
                return Get<uint>("NextOutputRefID");
            }
            set
            {
                Set("NextOutputRefID", value);
            }
        }

        public uint NextPhysicalComponentID
        {
            get
            {
                return Get<uint>("NextPhysicalComponentID");
            }
            set
            {
                Set("NextPhysicalComponentID", value);
            }
        }

        public uint NextRoutableID
        {
            get
            {
                return Get<uint>("NextRoutableID");
            }
            set
            {
                Set("NextRoutableID", value);
            }
        }

        public uint NextScheduledEventID
        {
            get
            {
                return Get<uint>("NextScheduledEventID");
            }
            set
            {
                Set("NextScheduledEventID", value);
            }
        }

        public uint NextSubroomID
        {
            get
            {
                return Get<uint>("NextSubroomID");
            }
            set
            {
                Set("NextSubroomID", value);
            }
        }

        public byte OrderIndex
        {
            get
            {
                return Get<byte>("OrderIndex");
            }
            set
            {
                Set("OrderIndex", value);
            }
        }

        public ushort Width
        {
            get
            {
                return Get<ushort>("Width");
            }
            set
            {
                Set("Width", value);
            }
        }

        public CCommand[] Commands
        {
            get
            {
                return GetArray<CCommand>("Commands");
            }
            set
            {
                SetArray("Commands", value);
            }
        }

        public CComponentGroup[] ComponentGroups
        {
            get
            {
                return GetArray<CComponentGroup>("ComponentGroups");
            }
            set
            {
                SetArray("ComponentGroups", value);
            }
        }

        public CController[] Controllers
        {
            get
            {
                return GetArray<CController>("Controllers");
            }
            set
            {
                SetArray("Controllers", value);
            }
        }

        public CDeviceResource[] DeviceResources
        {
            get
            {
                return GetArray<CDeviceResource>("DeviceResources");
            }
            set
            {
                SetArray("DeviceResources", value);
            }
        }

        public CDivider[] Dividers
        {
            get
            {
                return GetArray<CDivider>("Dividers");
            }
            set
            {
                SetArray("Dividers", value);
            }
        }

        public CEventAction[] EventAction
        {
            get
            {
                return GetArray<CEventAction>("EventAction");
            }
            set
            {
                SetArray("EventAction", value);
            }
        }

        public CGPIOPin[] GPIOControlPins
        {
            get
            {
                return GetArray<CGPIOPin>("GPIOControlPins");
            }
            set
            {
                SetArray("GPIOControlPins", value);
            }
        }

        public CGPIOPin[] GPIOStatusPins
        {
            get
            {
                return GetArray<CGPIOPin>("GPIOStatusPins");
            }
            set
            {
                SetArray("GPIOStatusPins", value);
            }
        }

        public CGatingGroup[] GatingGroups
        {
            get
            {
                return GetArray<CGatingGroup>("GatingGroups");
            }
            set
            {
                SetArray("GatingGroups", value);
            }
        }

        public CLogicalComponent[] LogicalComponents
        {
            get
            {
                return GetArray<CLogicalComponent>("LogicalComponents");
            }
            set
            {
                SetArray("LogicalComponents", value);
            }
        }

        public CMacro[] Macros
        {
            get
            {
                return GetArray<CMacro>("Macros");
            }
            set
            {
                SetArray("Macros", value);
            }
        }

        public CIDPair[] MicDanteLinks
        {
            get
            {
                return GetArray<CIDPair>("MicDanteLinks");
            }
            set
            {
                SetArray("MicDanteLinks", value);
            }
        }

        public COutputRef[] OutputRefs
        {
            get
            {
                return GetArray<COutputRef>("OutputRefs");
            }
            set
            {
                SetArray("OutputRefs", value);
            }
        }

        public CPhysicalComponent[] PhysicalComponents
        {
            get
            {
                return GetArray<CPhysicalComponent>("PhysicalComponents");
            }
            set
            {
                SetArray("PhysicalComponents", value);
            }
        }

        public CRoomChannel[] RoomChannels
        {
            get
            {
                return GetArray<CRoomChannel>("RoomChannels");
            }
            set
            {
                SetArray("RoomChannels", value);
            }
        }

        public CSubroom[] Subrooms
        {
            get
            {
                return GetArray<CSubroom>("Subrooms");
            }
            set
            {
                SetArray("Subrooms", value);
            }
        }

        public CTimedEvent[] TimedEvents
        {
            get
            {
                return GetArray<CTimedEvent>("TimedEvents");
            }
            set
            {
                SetArray("TimedEvents", value);
            }
        }

        public CVirtualReference[] VirtualReferences
        {
            get
            {
                return GetArray<CVirtualReference>("VirtualReferences");
            }
            set
            {
                SetArray("VirtualReferences", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Preset of protocol version 8: a CConfig with the ID lists of what the preset holds.
    /// </summary>
    public class CPreset : CConfig
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCPreset;
            }
        }

        public CPreset()
        {
            ChildArray<CIDList>("DeviceResourceIDs");
            ChildArray<CIDList>("GPIOIDs");
            ChildArray<CIDList>("GatingGroupIDs");
            ChildArray<CIDList>("LogicalComponentIDs");
            ChildArray<CIDList>("TimerIDs");
        }

        public CIDList[] DeviceResourceIDs
        {
            get
            {
                return GetArray<CIDList>("DeviceResourceIDs");
            }
            set
            {
                SetArray("DeviceResourceIDs", value);
            }
        }

        public CIDList[] GPIOIDs
        {
            get
            {
                return GetArray<CIDList>("GPIOIDs");
            }
            set
            {
                SetArray("GPIOIDs", value);
            }
        }

        public CIDList[] GatingGroupIDs
        {
            get
            {
                return GetArray<CIDList>("GatingGroupIDs");
            }
            set
            {
                SetArray("GatingGroupIDs", value);
            }
        }

        public CIDList[] LogicalComponentIDs
        {
            get
            {
                return GetArray<CIDList>("LogicalComponentIDs");
            }
            set
            {
                SetArray("LogicalComponentIDs", value);
            }
        }

        public CIDList[] TimerIDs
        {
            get
            {
                return GetArray<CIDList>("TimerIDs");
            }
            set
            {
                SetArray("TimerIDs", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ProcBlock of protocol version 8.
    /// </summary>
    public class CProcBlock : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCProcBlock;
            }
        }

        public CProcBlock()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Child<CCompressor>("CompressorObject");
            Child<CDelay>("DelayObject");
            Child<CFeedbackElimination>("FeedbackElimination");
            ChildArray<CFilter>("Filter", 4);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CCompressor CompressorObject
        {
            get
            {
                return GetChild<CCompressor>("CompressorObject");
            }
            set
            {
                SetChild("CompressorObject", value);
            }
        }

        public CDelay DelayObject
        {
            get
            {
                return GetChild<CDelay>("DelayObject");
            }
            set
            {
                SetChild("DelayObject", value);
            }
        }

        public CFeedbackElimination FeedbackElimination
        {
            get
            {
                return GetChild<CFeedbackElimination>("FeedbackElimination");
            }
            set
            {
                SetChild("FeedbackElimination", value);
            }
        }

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object ProjectNote of protocol version 8.
    /// </summary>
    public class CProjectNote : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCProjectNote;
            }
        }

        public CProjectNote()
        {
            Property<uint>("ID", 0);
            Property<string>("Author", "");
            Property<string>("NoteDateTime", "");
            Property<string>("NoteText", "");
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

        public string Author
        {
            get
            {
                return Get<string>("Author");
            }
            set
            {
                Set("Author", value);
            }
        }

        public string NoteDateTime
        {
            get
            {
                return Get<string>("NoteDateTime");
            }
            set
            {
                Set("NoteDateTime", value);
            }
        }

        public string NoteText
        {
            get
            {
                return Get<string>("NoteText");
            }
            set
            {
                Set("NoteText", value);
            }
        }
    }

    /// <summary>
    /// RoomR object RedundantDevInfo of protocol version 8.
    /// </summary>
    public class CRedundantDevInfo : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCRedundantDevInfo;
            }
        }

        public CRedundantDevInfo()
        {
            Property<uint>("ID", 0);
            Child<CEthernetValues>("EthernetValues");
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

        public CEthernetValues EthernetValues
        {
            get
            {
                return GetChild<CEthernetValues>("EthernetValues");
            }
            set
            {
                SetChild("EthernetValues", value);
            }
        }
    }

    /// <summary>
    /// RoomR object RoomChannel of protocol version 8.
    /// </summary>
    public class CRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCRoomChannel;
            }
        }

        public CRoomChannel()
        {
            Property<uint>("ID", 0);
            Property<bool>("IsChannelOwner", false);
            Property<uint>("KernelChannelID", 0);
            Property<uint>("PropertyID", 0);
            Property<ushort>("RoomChannelType", 0);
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

        public bool IsChannelOwner
        {
            get
            {
                return Get<bool>("IsChannelOwner");
            }
            set
            {
                Set("IsChannelOwner", value);
            }
        }

        public uint KernelChannelID
        {
            get
            {
                return Get<uint>("KernelChannelID");
            }
            set
            {
                Set("KernelChannelID", value);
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

        public ushort RoomChannelType
        {
            get
            {
                return Get<ushort>("RoomChannelType");
            }
            set
            {
                Set("RoomChannelType", value);
            }
        }
    }

    /// <summary>
    /// RoomR object RoomState of protocol version 8.
    /// </summary>
    public class CRoomState : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCRoomState;
            }
        }

        public CRoomState()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<uint>("CurrentState", 0);
            Property<uint[]>("ResourceTypes", new uint[0]);
            ChildArray<CPartitionState>("PartitionState");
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

        public uint CurrentState
        {
            get
            {
                return Get<uint>("CurrentState");
            }
            set
            {
                Set("CurrentState", value);
            }
        }

        public uint[] ResourceTypes
        {
            get
            {
                return Get<uint[]>("ResourceTypes");
            }
            set
            {
                Set("ResourceTypes", value);
            }
        }

        public CPartitionState[] PartitionState
        {
            get
            {
                return GetArray<CPartitionState>("PartitionState");
            }
            set
            {
                SetArray("PartitionState", value);
            }
        }
    }

    /// <summary>
    /// RoomR object RoomStateTable of protocol version 8.
    /// </summary>
    public class CRoomStateTable : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCRoomStateTable;
            }
        }

        public CRoomStateTable()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<ushort>("Count", 0);
            Property<uint>("Status", 0);
            ChildArray<CRoomState>("RoomState");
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

        public uint Status
        {
            get
            {
                return Get<uint>("Status");
            }
            set
            {
                Set("Status", value);
            }
        }

        public CRoomState[] RoomState
        {
            get
            {
                return GetArray<CRoomState>("RoomState");
            }
            set
            {
                SetArray("RoomState", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SMTP of protocol version 8.
    /// </summary>
    public class CSMTP : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSMTP;
            }
        }

        public CSMTP()
        {
            Property<uint>("ID", 0);
            Property<string>("EmailGroup", "");
            Property<string>("EmailRoute", "");
            Property<bool>("UseSMTP", false);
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

        public string EmailGroup
        {
            get
            {
                return Get<string>("EmailGroup");
            }
            set
            {
                Set("EmailGroup", value);
            }
        }

        public string EmailRoute
        {
            get
            {
                return Get<string>("EmailRoute");
            }
            set
            {
                Set("EmailRoute", value);
            }
        }

        public bool UseSMTP
        {
            get
            {
                return Get<bool>("UseSMTP");
            }
            set
            {
                Set("UseSMTP", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SNMPSettings of protocol version 8.
    /// </summary>
    public class CSNMPSettings : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSNMPSettings;
            }
        }

        public CSNMPSettings()
        {
            Property<uint>("ID", 0);
            Property<byte>("AuthenticationEnable", 0);
            Property<string>("Context", "");
            Property<string>("ManagerIP", "");
            Property<int>("ManagerPort", 0);
            Property<byte>("PrivacyEnable", 0);
            Property<string>("PrivateCommunity", "");
            Property<string>("PublicCommunity", "");
            Property<byte[]>("SNMPPrivacyKey", new byte[0]);
            Property<byte[]>("SNMPUserAuthorizationKey", new byte[0]);
            Property<byte[]>("SNMPUserId", new byte[0]);
            Property<string>("UserName", "");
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

        public byte AuthenticationEnable
        {
            get
            {
                return Get<byte>("AuthenticationEnable");
            }
            set
            {
                Set("AuthenticationEnable", value);
            }
        }

        public string Context
        {
            get
            {
                return Get<string>("Context");
            }
            set
            {
                Set("Context", value);
            }
        }

        public string ManagerIP
        {
            get
            {
                return Get<string>("ManagerIP");
            }
            set
            {
                Set("ManagerIP", value);
            }
        }

        public int ManagerPort
        {
            get
            {
                return Get<int>("ManagerPort");
            }
            set
            {
                Set("ManagerPort", value);
            }
        }

        public byte PrivacyEnable
        {
            get
            {
                return Get<byte>("PrivacyEnable");
            }
            set
            {
                Set("PrivacyEnable", value);
            }
        }

        public string PrivateCommunity
        {
            get
            {
                return Get<string>("PrivateCommunity");
            }
            set
            {
                Set("PrivateCommunity", value);
            }
        }

        public string PublicCommunity
        {
            get
            {
                return Get<string>("PublicCommunity");
            }
            set
            {
                Set("PublicCommunity", value);
            }
        }

        public byte[] SNMPPrivacyKey
        {
            get
            {
                return Get<byte[]>("SNMPPrivacyKey");
            }
            set
            {
                Set("SNMPPrivacyKey", value);
            }
        }

        public byte[] SNMPUserAuthorizationKey
        {
            get
            {
                return Get<byte[]>("SNMPUserAuthorizationKey");
            }
            set
            {
                Set("SNMPUserAuthorizationKey", value);
            }
        }

        public byte[] SNMPUserId
        {
            get
            {
                return Get<byte[]>("SNMPUserId");
            }
            set
            {
                Set("SNMPUserId", value);
            }
        }

        public string UserName
        {
            get
            {
                return Get<string>("UserName");
            }
            set
            {
                Set("UserName", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SerialPort of protocol version 8.
    /// </summary>
    public class CSerialPort : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSerialPort;
            }
        }

        public CSerialPort()
        {
            Property<uint>("ID", 0);
            Property<byte>("BaudRate", 0);
            Property<byte>("DataBits", 0);
            Property<byte>("Echo", 0);
            Property<byte>("FlowControl", 0);
            Property<byte>("Parity", 0);
            Property<byte>("StopBits", 0);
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

        public byte BaudRate
        {
            get
            {
                return Get<byte>("BaudRate");
            }
            set
            {
                Set("BaudRate", value);
            }
        }

        public byte DataBits
        {
            get
            {
                return Get<byte>("DataBits");
            }
            set
            {
                Set("DataBits", value);
            }
        }

        public byte Echo
        {
            get
            {
                return Get<byte>("Echo");
            }
            set
            {
                Set("Echo", value);
            }
        }

        public byte FlowControl
        {
            get
            {
                return Get<byte>("FlowControl");
            }
            set
            {
                Set("FlowControl", value);
            }
        }

        public byte Parity
        {
            get
            {
                return Get<byte>("Parity");
            }
            set
            {
                Set("Parity", value);
            }
        }

        public byte StopBits
        {
            get
            {
                return Get<byte>("StopBits");
            }
            set
            {
                Set("StopBits", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SignalGenerator of protocol version 8.
    /// </summary>
    public class CSignalGenerator : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSignalGenerator;
            }
        }

        public CSignalGenerator()
        {
            Property<uint>("ID", 0);
            Property<decimal>("Amplitude", 0m);
            Property<byte>("Enable", 0);
            Property<decimal>("Frequency", 0m);
            Property<byte>("SignalGeneratorType", 0);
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

        public decimal Amplitude
        {
            get
            {
                return Get<decimal>("Amplitude");
            }
            set
            {
                Set("Amplitude", value);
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

        public byte SignalGeneratorType
        {
            get
            {
                return Get<byte>("SignalGeneratorType");
            }
            set
            {
                Set("SignalGeneratorType", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SoundMask of protocol version 8.
    /// </summary>
    public class CSoundMask : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSoundMask;
            }
        }

        public CSoundMask()
        {
            Property<uint>("ID", 0);
            Property<byte>("Enable", 0);
            Property<decimal>("Level", 0m);
            Property<byte>("SoundMaskMode", 0);
            Property<ushort>("SoundMaskTimer", 0);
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

        public decimal Level
        {
            get
            {
                return Get<decimal>("Level");
            }
            set
            {
                Set("Level", value);
            }
        }

        public byte SoundMaskMode
        {
            get
            {
                return Get<byte>("SoundMaskMode");
            }
            set
            {
                Set("SoundMaskMode", value);
            }
        }

        public ushort SoundMaskTimer
        {
            get
            {
                return Get<ushort>("SoundMaskTimer");
            }
            set
            {
                Set("SoundMaskTimer", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SpeakerOutput of protocol version 8.
    /// </summary>
    public class CSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSpeakerOutput;
            }
        }

        public CSpeakerOutput()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("Polarity", 0);
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter", 4);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte Polarity
        {
            get
            {
                return Get<byte>("Polarity");
            }
            set
            {
                Set("Polarity", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CCompressor Compressor
        {
            get
            {
                return GetChild<CCompressor>("Compressor");
            }
            set
            {
                SetChild("Compressor", value);
            }
        }

        public CDelay Delay
        {
            get
            {
                return GetChild<CDelay>("Delay");
            }
            set
            {
                SetChild("Delay", value);
            }
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get
            {
                return GetChild<CGraphicEqualizer>("GraphicEqualizer");
            }
            set
            {
                SetChild("GraphicEqualizer", value);
            }
        }

        public CLimiter Limiter
        {
            get
            {
                return GetChild<CLimiter>("Limiter");
            }
            set
            {
                SetChild("Limiter", value);
            }
        }

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object StackSettings of protocol version 8.
    /// </summary>
    public class CStackSettings : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCStackSettings;
            }
        }

        public CStackSettings()
        {
            Property<uint>("ID", 0);
            Property<string>("NTP_Server1", "");
            Property<string>("NTP_Server2", "");
            Property<string>("Password", "");
            Property<byte>("SafetyMute", 0);
            Property<string>("StackName", "");
            Property<string>("TimeZone", "");
            Property<bool>("UseDaylightSavings", false);
            Property<bool>("UseNetworkTime", false);
            Property<string>("UserName", "");
            Child<CSMTP>("SMTP");
            Child<CSNMPSettings>("SNMPSettings");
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

        public string NTP_Server1
        {
            get
            {
                return Get<string>("NTP_Server1");
            }
            set
            {
                Set("NTP_Server1", value);
            }
        }

        public string NTP_Server2
        {
            get
            {
                return Get<string>("NTP_Server2");
            }
            set
            {
                Set("NTP_Server2", value);
            }
        }

        public string Password
        {
            get
            {
                return Get<string>("Password");
            }
            set
            {
                Set("Password", value);
            }
        }

        public byte SafetyMute
        {
            get
            {
                return Get<byte>("SafetyMute");
            }
            set
            {
                Set("SafetyMute", value);
            }
        }

        public string StackName
        {
            get
            {
                return Get<string>("StackName");
            }
            set
            {
                Set("StackName", value);
            }
        }

        public string TimeZone
        {
            get
            {
                return Get<string>("TimeZone");
            }
            set
            {
                Set("TimeZone", value);
            }
        }

        public bool UseDaylightSavings
        {
            get
            {
                return Get<bool>("UseDaylightSavings");
            }
            set
            {
                Set("UseDaylightSavings", value);
            }
        }

        public bool UseNetworkTime
        {
            get
            {
                return Get<bool>("UseNetworkTime");
            }
            set
            {
                Set("UseNetworkTime", value);
            }
        }

        public string UserName
        {
            get
            {
                return Get<string>("UserName");
            }
            set
            {
                Set("UserName", value);
            }
        }

        public CSMTP SMTP
        {
            get
            {
                return GetChild<CSMTP>("SMTP");
            }
            set
            {
                SetChild("SMTP", value);
            }
        }

        public CSNMPSettings SNMPSettings
        {
            get
            {
                return GetChild<CSNMPSettings>("SNMPSettings");
            }
            set
            {
                SetChild("SNMPSettings", value);
            }
        }
    }

    /// <summary>
    /// RoomR object StandardMicrophone of protocol version 8.
    /// </summary>
    public class CStandardMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCStandardMicrophone;
            }
        }

        public CStandardMicrophone()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("AgcAlcMode", 0);
            Property<string>("ChannelSecondaryName", "");
            Property<uint>("ChannelSourceID", 0);
            Property<byte>("CoarseGain", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<byte>("MixerSelection", 0);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("PhantomPowerEnable", 0);
            Property<byte>("PowerAmpAdaptiveModeEnable", 0);
            Property<byte>("ReferenceSelectionChannel", 0);
            Property<byte>("ReferenceSelectionObject", 0);
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CSignalGenerator>("SignalGenerator");
            ChildArray<CFilter>("Filter", 4);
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

        public byte AgcAlcMode
        {
            get
            {
                return Get<byte>("AgcAlcMode");
            }
            set
            {
                Set("AgcAlcMode", value);
            }
        }

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public uint ChannelSourceID
        {
            get
            {
                return Get<uint>("ChannelSourceID");
            }
            set
            {
                Set("ChannelSourceID", value);
            }
        }

        public byte CoarseGain
        {
            get
            {
                return Get<byte>("CoarseGain");
            }
            set
            {
                Set("CoarseGain", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public byte MixerSelection
        {
            get
            {
                return Get<byte>("MixerSelection");
            }
            set
            {
                Set("MixerSelection", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte PhantomPowerEnable
        {
            get
            {
                return Get<byte>("PhantomPowerEnable");
            }
            set
            {
                Set("PhantomPowerEnable", value);
            }
        }

        public byte PowerAmpAdaptiveModeEnable
        {
            get
            {
                return Get<byte>("PowerAmpAdaptiveModeEnable");
            }
            set
            {
                Set("PowerAmpAdaptiveModeEnable", value);
            }
        }

        public byte ReferenceSelectionChannel
        {
            get
            {
                return Get<byte>("ReferenceSelectionChannel");
            }
            set
            {
                Set("ReferenceSelectionChannel", value);
            }
        }

        public byte ReferenceSelectionObject
        {
            get
            {
                return Get<byte>("ReferenceSelectionObject");
            }
            set
            {
                Set("ReferenceSelectionObject", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CAutomaticGainControl AGC
        {
            get
            {
                return GetChild<CAutomaticGainControl>("AGC");
            }
            set
            {
                SetChild("AGC", value);
            }
        }

        public CGate Gate
        {
            get
            {
                return GetChild<CGate>("Gate");
            }
            set
            {
                SetChild("Gate", value);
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

        public CFilter[] Filter
        {
            get
            {
                return GetArray<CFilter>("Filter");
            }
            set
            {
                SetArray("Filter", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Subroom of protocol version 8.
    /// </summary>
    public class CSubroom : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSubroom;
            }
        }

        public CSubroom()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<decimal>("Bottom", 0m);
            Property<uint>("DefaultAudioConfigID", 0);
            Property<bool>("IsAtomicSubroom", false);
            Property<bool>("IsBaseSubroom", false);
            Property<decimal>("Left", 0m);
            Property<uint>("NextAudioConfigID", 0);
            Property<uint>("NextPresetID", 0);
            Property<decimal>("Right", 0m);
            Property<decimal>("Top", 0m);
            ChildArray<CAudioConfiguration>("AudioConfigurations");
            ChildArray<CFVData>("FlowViewDataObjs");
            ChildArray<CPreset>("Presets");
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

        public decimal Bottom
        {
            get
            {
                return Get<decimal>("Bottom");
            }
            set
            {
                Set("Bottom", value);
            }
        }

        public uint DefaultAudioConfigID
        {
            get
            {
                return Get<uint>("DefaultAudioConfigID");
            }
            set
            {
                Set("DefaultAudioConfigID", value);
            }
        }

        public bool IsAtomicSubroom
        {
            get
            {
                return Get<bool>("IsAtomicSubroom");
            }
            set
            {
                Set("IsAtomicSubroom", value);
            }
        }

        public bool IsBaseSubroom
        {
            get
            {
                return Get<bool>("IsBaseSubroom");
            }
            set
            {
                Set("IsBaseSubroom", value);
            }
        }

        public decimal Left
        {
            get
            {
                return Get<decimal>("Left");
            }
            set
            {
                Set("Left", value);
            }
        }

        public uint NextAudioConfigID
        {
            get
            {
                return Get<uint>("NextAudioConfigID");
            }
            set
            {
                Set("NextAudioConfigID", value);
            }
        }

        public uint NextPresetID
        {
            get
            {
                return Get<uint>("NextPresetID");
            }
            set
            {
                Set("NextPresetID", value);
            }
        }

        public decimal Right
        {
            get
            {
                return Get<decimal>("Right");
            }
            set
            {
                Set("Right", value);
            }
        }

        public decimal Top
        {
            get
            {
                return Get<decimal>("Top");
            }
            set
            {
                Set("Top", value);
            }
        }

        public CAudioConfiguration[] AudioConfigurations
        {
            get
            {
                return GetArray<CAudioConfiguration>("AudioConfigurations");
            }
            set
            {
                SetArray("AudioConfigurations", value);
            }
        }

        public CFVData[] FlowViewDataObjs
        {
            get
            {
                return GetArray<CFVData>("FlowViewDataObjs");
            }
            set
            {
                SetArray("FlowViewDataObjs", value);
            }
        }

        public CPreset[] Presets
        {
            get
            {
                return GetArray<CPreset>("Presets");
            }
            set
            {
                SetArray("Presets", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SundanceKernel of protocol version 8.
    /// </summary>
    public class CSundanceKernel : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSundanceKernel;
            }
        }

        public CSundanceKernel()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Child<CGRDevice>("Device");
            Child<CTimedEvents>("TimedEvents");
            ChildArray<CBasicMicrophone>("BasicMicrophone");
            ChildArray<CGPIOPin>("GPIOPin");
            ChildArray<CMacro>("Macro");
            ChildArray<COutputGR>("OutputGR");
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

        public CGRDevice Device
        {
            get
            {
                return GetChild<CGRDevice>("Device");
            }
            set
            {
                SetChild("Device", value);
            }
        }

        public CTimedEvents TimedEvents
        {
            get
            {
                return GetChild<CTimedEvents>("TimedEvents");
            }
            set
            {
                SetChild("TimedEvents", value);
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

        public CGPIOPin[] GPIOPin
        {
            get
            {
                return GetArray<CGPIOPin>("GPIOPin");
            }
            set
            {
                SetArray("GPIOPin", value);
            }
        }

        public CMacro[] Macro
        {
            get
            {
                return GetArray<CMacro>("Macro");
            }
            set
            {
                SetArray("Macro", value);
            }
        }

        public COutputGR[] OutputGR
        {
            get
            {
                return GetArray<COutputGR>("OutputGR");
            }
            set
            {
                SetArray("OutputGR", value);
            }
        }
    }

    /// <summary>
    /// RoomR object SystemPoolResource of protocol version 8.
    /// </summary>
    public class CSystemPoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCSystemPoolResource;
            }
        }

        public CSystemPoolResource()
        {
            Property<uint>("ID", 0);
            Property<byte>("Index", 0);
            Property<uint>("PhysRoomID", 0);
            Property<byte>("SystemPoolResourceType", 0);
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

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public uint PhysRoomID
        {
            get
            {
                return Get<uint>("PhysRoomID");
            }
            set
            {
                Set("PhysRoomID", value);
            }
        }

        public byte SystemPoolResourceType
        {
            get
            {
                return Get<byte>("SystemPoolResourceType");
            }
            set
            {
                Set("SystemPoolResourceType", value);
            }
        }
    }

    /// <summary>
    /// RoomR object TelcoConfig of protocol version 8.
    /// </summary>
    public class CTelcoConfig : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCTelcoConfig;
            }
        }

        public CTelcoConfig()
        {
            Property<uint>("ID", 0);
            Property<decimal>("AudibleConnectLevel", 0m);
            Property<byte>("AudibleHookIndicationEnable", 0);
            Property<decimal>("AudibleHookIndicationLevel", 0m);
            Property<byte>("AutoAnswerEnable", 0);
            Property<byte>("AutoAnswerRings", 0);
            Property<byte>("AutoDisconnect", 0);
            Property<byte>("CountryCode", 0);
            Property<decimal>("DTMFLevel", 0m);
            Property<decimal>("DialToneLevel", 0m);
            Property<ushort>("HookFlashDuration", 0);
            Property<string>("LocalNumber", "");
            Property<byte>("RingCadence", 0);
            Property<byte>("RingOffTime", 0);
            Property<byte>("RingOnTime", 0);
            Property<byte>("RingerEnable", 0);
            Property<decimal>("RingerLevel", 0m);
            Property<byte>("RingerSelection", 0);
            Property<byte>("TelcoAdaptMode", 0);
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

        public decimal AudibleConnectLevel
        {
            get
            {
                return Get<decimal>("AudibleConnectLevel");
            }
            set
            {
                Set("AudibleConnectLevel", value);
            }
        }

        public byte AudibleHookIndicationEnable
        {
            get
            {
                return Get<byte>("AudibleHookIndicationEnable");
            }
            set
            {
                Set("AudibleHookIndicationEnable", value);
            }
        }

        public decimal AudibleHookIndicationLevel
        {
            get
            {
                return Get<decimal>("AudibleHookIndicationLevel");
            }
            set
            {
                Set("AudibleHookIndicationLevel", value);
            }
        }

        public byte AutoAnswerEnable
        {
            get
            {
                return Get<byte>("AutoAnswerEnable");
            }
            set
            {
                Set("AutoAnswerEnable", value);
            }
        }

        public byte AutoAnswerRings
        {
            get
            {
                return Get<byte>("AutoAnswerRings");
            }
            set
            {
                Set("AutoAnswerRings", value);
            }
        }

        public byte AutoDisconnect
        {
            get
            {
                return Get<byte>("AutoDisconnect");
            }
            set
            {
                Set("AutoDisconnect", value);
            }
        }

        public byte CountryCode
        {
            get
            {
                return Get<byte>("CountryCode");
            }
            set
            {
                Set("CountryCode", value);
            }
        }

        public decimal DTMFLevel
        {
            get
            {
                return Get<decimal>("DTMFLevel");
            }
            set
            {
                Set("DTMFLevel", value);
            }
        }

        public decimal DialToneLevel
        {
            get
            {
                return Get<decimal>("DialToneLevel");
            }
            set
            {
                Set("DialToneLevel", value);
            }
        }

        public ushort HookFlashDuration
        {
            get
            {
                return Get<ushort>("HookFlashDuration");
            }
            set
            {
                Set("HookFlashDuration", value);
            }
        }

        public string LocalNumber
        {
            get
            {
                return Get<string>("LocalNumber");
            }
            set
            {
                Set("LocalNumber", value);
            }
        }

        public byte RingCadence
        {
            get
            {
                return Get<byte>("RingCadence");
            }
            set
            {
                Set("RingCadence", value);
            }
        }

        public byte RingOffTime
        {
            get
            {
                return Get<byte>("RingOffTime");
            }
            set
            {
                Set("RingOffTime", value);
            }
        }

        public byte RingOnTime
        {
            get
            {
                return Get<byte>("RingOnTime");
            }
            set
            {
                Set("RingOnTime", value);
            }
        }

        public byte RingerEnable
        {
            get
            {
                return Get<byte>("RingerEnable");
            }
            set
            {
                Set("RingerEnable", value);
            }
        }

        public decimal RingerLevel
        {
            get
            {
                return Get<decimal>("RingerLevel");
            }
            set
            {
                Set("RingerLevel", value);
            }
        }

        public byte RingerSelection
        {
            get
            {
                return Get<byte>("RingerSelection");
            }
            set
            {
                Set("RingerSelection", value);
            }
        }

        public byte TelcoAdaptMode
        {
            get
            {
                return Get<byte>("TelcoAdaptMode");
            }
            set
            {
                Set("TelcoAdaptMode", value);
            }
        }
    }

    /// <summary>
    /// RoomR object TelcoReceive of protocol version 8.
    /// </summary>
    public class CTelcoReceive : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCTelcoReceive;
            }
        }

        public CTelcoReceive()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("AutomaticLevelControlEnable", 0);
            Property<string>("ChannelSecondaryName", "");
            Property<byte>("ClearEffectEnable", 0);
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
            Property<byte>("ReceiveBoostEnable", 0);
            Property<decimal>("ReceiveBoostLevel", 0m);
            Child<CNoiseCancellation>("NoiseCancellation");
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

        public byte AutomaticLevelControlEnable
        {
            get
            {
                return Get<byte>("AutomaticLevelControlEnable");
            }
            set
            {
                Set("AutomaticLevelControlEnable", value);
            }
        }

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public byte ClearEffectEnable
        {
            get
            {
                return Get<byte>("ClearEffectEnable");
            }
            set
            {
                Set("ClearEffectEnable", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        public byte ReceiveBoostEnable
        {
            get
            {
                return Get<byte>("ReceiveBoostEnable");
            }
            set
            {
                Set("ReceiveBoostEnable", value);
            }
        }

        public decimal ReceiveBoostLevel
        {
            get
            {
                return Get<decimal>("ReceiveBoostLevel");
            }
            set
            {
                Set("ReceiveBoostLevel", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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

        public CNoiseCancellation NoiseCancellation
        {
            get
            {
                return GetChild<CNoiseCancellation>("NoiseCancellation");
            }
            set
            {
                SetChild("NoiseCancellation", value);
            }
        }
    }

    /// <summary>
    /// RoomR object TelcoTransmit of protocol version 8.
    /// </summary>
    public class CTelcoTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCTelcoTransmit;
            }
        }

        public CTelcoTransmit()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object TimedEvent of protocol version 8.
    /// </summary>
    public class CTimedEvent : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCTimedEvent;
            }
        }

        public CTimedEvent()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("Description", "");
            Property<string>("EndDate", "");
            Property<ushort>("EndTime", 0);
            Property<ushort>("EventType", 0);
            Property<bool>("HasExpirationTime", false);
            Property<bool>("HasValidData", false);
            Property<ushort>("MonthlyRecurrenceType", 0);
            Property<byte>("NumberOccurrences", 0);
            Property<byte>("RepeatCount", 0);
            Property<string>("StartDate", "");
            Property<ushort>("StartTime", 0);
            Property<byte>("WeekdayRecurrence", 0);
            Property<byte>("WeeklyRecurrence", 0);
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

        public string Description
        {
            get
            {
                return Get<string>("Description");
            }
            set
            {
                Set("Description", value);
            }
        }

        public string EndDate
        {
            get
            {
                return Get<string>("EndDate");
            }
            set
            {
                Set("EndDate", value);
            }
        }

        public ushort EndTime
        {
            get
            {
                return Get<ushort>("EndTime");
            }
            set
            {
                Set("EndTime", value);
            }
        }

        public ushort EventType
        {
            get
            {
                return Get<ushort>("EventType");
            }
            set
            {
                Set("EventType", value);
            }
        }

        public bool HasExpirationTime
        {
            get
            {
                return Get<bool>("HasExpirationTime");
            }
            set
            {
                Set("HasExpirationTime", value);
            }
        }

        public bool HasValidData
        {
            get
            {
                return Get<bool>("HasValidData");
            }
            set
            {
                Set("HasValidData", value);
            }
        }

        public ushort MonthlyRecurrenceType
        {
            get
            {
                return Get<ushort>("MonthlyRecurrenceType");
            }
            set
            {
                Set("MonthlyRecurrenceType", value);
            }
        }

        public byte NumberOccurrences
        {
            get
            {
                return Get<byte>("NumberOccurrences");
            }
            set
            {
                Set("NumberOccurrences", value);
            }
        }

        public byte RepeatCount
        {
            get
            {
                return Get<byte>("RepeatCount");
            }
            set
            {
                Set("RepeatCount", value);
            }
        }

        public string StartDate
        {
            get
            {
                return Get<string>("StartDate");
            }
            set
            {
                Set("StartDate", value);
            }
        }

        public ushort StartTime
        {
            get
            {
                return Get<ushort>("StartTime");
            }
            set
            {
                Set("StartTime", value);
            }
        }

        public byte WeekdayRecurrence
        {
            get
            {
                return Get<byte>("WeekdayRecurrence");
            }
            set
            {
                Set("WeekdayRecurrence", value);
            }
        }

        public byte WeeklyRecurrence
        {
            get
            {
                return Get<byte>("WeeklyRecurrence");
            }
            set
            {
                Set("WeeklyRecurrence", value);
            }
        }
    }

    /// <summary>
    /// RoomR object TimedEvents of protocol version 8.
    /// </summary>
    public class CTimedEvents : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCTimedEvents;
            }
        }

        public CTimedEvents()
        {
            Property<uint>("ID", 0);
            ChildArray<CTimedEvent>("TimedEvent");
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

        public CTimedEvent[] TimedEvent
        {
            get
            {
                return GetArray<CTimedEvent>("TimedEvent");
            }
            set
            {
                SetArray("TimedEvent", value);
            }
        }
    }

    /// <summary>
    /// RoomR object TimpDeviceProps of protocol version 8.
    /// </summary>
    public class CTimpDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCTimpDeviceProps;
            }
        }

        public CTimpDeviceProps()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("AmpDSPVersion", "");
            Property<byte>("CountryCode", 0);
            Property<string>("CurrentIPAddress", "");
            Property<int>("DID", 0);
            Property<ushort>("DanteChannelCount", 0);
            Property<ushort>("DanteCustEvtDestinationPort", 0);
            Property<ushort>("DanteCustEvtListenPort", 0);
            Property<string>("DanteCustEvtMulticastIPAddress", "");
            Property<ushort>("DeviceType", 0);
            Property<uint>("ErrorLogMask", 0);
            Property<byte>("ExpansionCardType", 0);
            Property<string>("FpgaVersion", "");
            Property<string>("HostDSPVersion", "");
            Property<string[]>("IPMask", Enumerable.Repeat(string.Empty, 8).ToArray());
            Property<byte>("Index", 0);
            Property<string>("MacAddress", "");
            Property<uint>("ObjectID", 0);
            Property<ushort>("ProductID", 0);
            Property<string>("SatDSPVersion", "");
            Property<string>("SerialNumber", "");
            Property<string>("TelcoDSPVersion", "");
            Property<byte>("TelcoEnable", 0);
            Property<ushort>("TelcoPort", 0);
            Property<ushort>("TelnetPort", 0);
            Property<string>("VirtualDID", "");
            Property<int>("VoipLanPort", 0);
            Property<uint>("VoipSetupType", 0);
            Property<bool>("VoipSipLogEnable", false);
            Child<CDanteCardInfo>("DanteCardInfo");
            Child<CSerialPort>("SerialPort");
            Child<CTelcoConfig>("TelcoConfig");
            Child<CVoipBase>("VoipBase");
            Child<CVoipSkypeBase>("VoipSkypeBase");
            Child<CVoipVlan>("VoipVlan");
            ChildArray<CEthernetValues>("EthernetValues", 6);
            ChildArray<CGPIOPin>("GPIOPin");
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

        public string AmpDSPVersion
        {
            get
            {
                return Get<string>("AmpDSPVersion");
            }
            set
            {
                Set("AmpDSPVersion", value);
            }
        }

        public byte CountryCode
        {
            get
            {
                return Get<byte>("CountryCode");
            }
            set
            {
                Set("CountryCode", value);
            }
        }

        public string CurrentIPAddress
        {
            get
            {
                return Get<string>("CurrentIPAddress");
            }
            set
            {
                Set("CurrentIPAddress", value);
            }
        }

        public int DID
        {
            get
            {
                return Get<int>("DID");
            }
            set
            {
                Set("DID", value);
            }
        }

        public ushort DanteChannelCount
        {
            get
            {
                return Get<ushort>("DanteChannelCount");
            }
            set
            {
                Set("DanteChannelCount", value);
            }
        }

        public ushort DanteCustEvtDestinationPort
        {
            get
            {
                return Get<ushort>("DanteCustEvtDestinationPort");
            }
            set
            {
                Set("DanteCustEvtDestinationPort", value);
            }
        }

        public ushort DanteCustEvtListenPort
        {
            get
            {
                return Get<ushort>("DanteCustEvtListenPort");
            }
            set
            {
                Set("DanteCustEvtListenPort", value);
            }
        }

        public string DanteCustEvtMulticastIPAddress
        {
            get
            {
                return Get<string>("DanteCustEvtMulticastIPAddress");
            }
            set
            {
                Set("DanteCustEvtMulticastIPAddress", value);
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

        public uint ErrorLogMask
        {
            get
            {
                return Get<uint>("ErrorLogMask");
            }
            set
            {
                Set("ErrorLogMask", value);
            }
        }

        public byte ExpansionCardType
        {
            get
            {
                return Get<byte>("ExpansionCardType");
            }
            set
            {
                Set("ExpansionCardType", value);
            }
        }

        public string FpgaVersion
        {
            get
            {
                return Get<string>("FpgaVersion");
            }
            set
            {
                Set("FpgaVersion", value);
            }
        }

        public string HostDSPVersion
        {
            get
            {
                return Get<string>("HostDSPVersion");
            }
            set
            {
                Set("HostDSPVersion", value);
            }
        }

        public string[] IPMask
        {
            get
            {
                return Get<string[]>("IPMask");
            }
            set
            {
                Set("IPMask", value);
            }
        }

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public string MacAddress
        {
            get
            {
                return Get<string>("MacAddress");
            }
            set
            {
                Set("MacAddress", value);
            }
        }

        public uint ObjectID
        {
            get
            {
                return Get<uint>("ObjectID");
            }
            set
            {
                Set("ObjectID", value);
            }
        }

        public ushort ProductID
        {
            get
            {
                return Get<ushort>("ProductID");
            }
            set
            {
                Set("ProductID", value);
            }
        }

        public string SatDSPVersion
        {
            get
            {
                return Get<string>("SatDSPVersion");
            }
            set
            {
                Set("SatDSPVersion", value);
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

        public string TelcoDSPVersion
        {
            get
            {
                return Get<string>("TelcoDSPVersion");
            }
            set
            {
                Set("TelcoDSPVersion", value);
            }
        }

        public byte TelcoEnable
        {
            get
            {
                return Get<byte>("TelcoEnable");
            }
            set
            {
                Set("TelcoEnable", value);
            }
        }

        public ushort TelcoPort
        {
            get
            {
                return Get<ushort>("TelcoPort");
            }
            set
            {
                Set("TelcoPort", value);
            }
        }

        public ushort TelnetPort
        {
            get
            {
                return Get<ushort>("TelnetPort");
            }
            set
            {
                Set("TelnetPort", value);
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

        public int VoipLanPort
        {
            get
            {
                return Get<int>("VoipLanPort");
            }
            set
            {
                Set("VoipLanPort", value);
            }
        }

        public uint VoipSetupType
        {
            get
            {
                return Get<uint>("VoipSetupType");
            }
            set
            {
                Set("VoipSetupType", value);
            }
        }

        public bool VoipSipLogEnable
        {
            get
            {
                return Get<bool>("VoipSipLogEnable");
            }
            set
            {
                Set("VoipSipLogEnable", value);
            }
        }

        public CDanteCardInfo DanteCardInfo
        {
            get
            {
                return GetChild<CDanteCardInfo>("DanteCardInfo");
            }
            set
            {
                SetChild("DanteCardInfo", value);
            }
        }

        public CSerialPort SerialPort
        {
            get
            {
                return GetChild<CSerialPort>("SerialPort");
            }
            set
            {
                SetChild("SerialPort", value);
            }
        }

        public CTelcoConfig TelcoConfig
        {
            get
            {
                return GetChild<CTelcoConfig>("TelcoConfig");
            }
            set
            {
                SetChild("TelcoConfig", value);
            }
        }

        public CVoipBase VoipBase
        {
            get
            {
                return GetChild<CVoipBase>("VoipBase");
            }
            set
            {
                SetChild("VoipBase", value);
            }
        }

        public CVoipSkypeBase VoipSkypeBase
        {
            get
            {
                return GetChild<CVoipSkypeBase>("VoipSkypeBase");
            }
            set
            {
                SetChild("VoipSkypeBase", value);
            }
        }

        public CVoipVlan VoipVlan
        {
            get
            {
                return GetChild<CVoipVlan>("VoipVlan");
            }
            set
            {
                SetChild("VoipVlan", value);
            }
        }

        public CEthernetValues[] EthernetValues
        {
            get
            {
                return GetArray<CEthernetValues>("EthernetValues");
            }
            set
            {
                SetArray("EthernetValues", value);
            }
        }

        public CGPIOPin[] GPIOPin
        {
            get
            {
                return GetArray<CGPIOPin>("GPIOPin");
            }
            set
            {
                SetArray("GPIOPin", value);
            }
        }

        /// <summary>
        /// Its EthernetValues and GPIOPin elements stand straight under its own element, as
        /// version 10 writes and reads them.
        /// </summary>
        protected override bool ArraysInContainers
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// RoomR object UsbReceive of protocol version 8.
    /// </summary>
    public class CUsbReceive : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCUsbReceive;
            }
        }

        public CUsbReceive()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object UsbReceiveExp of protocol version 8.
    /// </summary>
    public class CUsbReceiveExp : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCUsbReceiveExp;
            }
        }

        public CUsbReceiveExp()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object UsbTransmit of protocol version 8.
    /// </summary>
    public class CUsbTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCUsbTransmit;
            }
        }

        public CUsbTransmit()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object UsbTransmitExp of protocol version 8.
    /// </summary>
    public class CUsbTransmitExp : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCUsbTransmitExp;
            }
        }

        public CUsbTransmitExp()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object UserDefinedProjectProperty of protocol version 8.
    /// </summary>
    public class CUserDefinedProjectProperty : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCUserDefinedProjectProperty;
            }
        }

        public CUserDefinedProjectProperty()
        {
            Property<uint>("ID", 0);
            Property<byte>("Index", 0);
            Property<string>("PropertyName", "");
            Property<string>("PropertyValue", "");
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

        public byte Index
        {
            get
            {
                return Get<byte>("Index");
            }
            set
            {
                Set("Index", value);
            }
        }

        public string PropertyName
        {
            get
            {
                return Get<string>("PropertyName");
            }
            set
            {
                Set("PropertyName", value);
            }
        }

        public string PropertyValue
        {
            get
            {
                return Get<string>("PropertyValue");
            }
            set
            {
                Set("PropertyValue", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VTable of protocol version 8.
    /// </summary>
    public class CVTable : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVTable;
            }
        }

        public CVTable()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<ushort>("AuthenticationPort", 0);
            Property<ushort>("Count", 0);
            Property<uint>("Status", 0);
            ChildArray<CVTableDevice>("VTableDevice");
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

        public ushort AuthenticationPort
        {
            get
            {
                return Get<ushort>("AuthenticationPort");
            }
            set
            {
                Set("AuthenticationPort", value);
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

        public uint Status
        {
            get
            {
                return Get<uint>("Status");
            }
            set
            {
                Set("Status", value);
            }
        }

        public CVTableDevice[] VTableDevice
        {
            get
            {
                return GetArray<CVTableDevice>("VTableDevice");
            }
            set
            {
                SetArray("VTableDevice", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VTableDevice of protocol version 8.
    /// </summary>
    public class CVTableDevice : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVTableDevice;
            }
        }

        public CVTableDevice()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<ushort>("DeviceType", 0);
            Property<string>("FamilyID", "");
            Property<byte>("GLinkOrder", 0);
            Property<string>("IPAddress", "");
            Property<bool>("LocateLED", false);
            Property<string>("MacAddress", "");
            Property<byte>("NumberAVBs", 0);
            Property<byte>("NumberBeamFormers", 0);
            Property<byte>("NumberCobraNets", 0);
            Property<uint>("OriginalType", 0);
            Property<string>("SerialNumber", "");
            Property<bool>("USBDevice", false);
            Property<string>("Version", "");
            Property<string>("VirtualDID", "");
            Child<CIDNode>("IDNode");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
            ChildArray<CVTablePlink>("VTablePlink");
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

        public string FamilyID
        {
            get
            {
                return Get<string>("FamilyID");
            }
            set
            {
                Set("FamilyID", value);
            }
        }

        public byte GLinkOrder
        {
            get
            {
                return Get<byte>("GLinkOrder");
            }
            set
            {
                Set("GLinkOrder", value);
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

        public string MacAddress
        {
            get
            {
                return Get<string>("MacAddress");
            }
            set
            {
                Set("MacAddress", value);
            }
        }

        public byte NumberAVBs
        {
            get
            {
                return Get<byte>("NumberAVBs");
            }
            set
            {
                Set("NumberAVBs", value);
            }
        }

        public byte NumberBeamFormers
        {
            get
            {
                return Get<byte>("NumberBeamFormers");
            }
            set
            {
                Set("NumberBeamFormers", value);
            }
        }

        public byte NumberCobraNets
        {
            get
            {
                return Get<byte>("NumberCobraNets");
            }
            set
            {
                Set("NumberCobraNets", value);
            }
        }

        public uint OriginalType
        {
            get
            {
                return Get<uint>("OriginalType");
            }
            set
            {
                Set("OriginalType", value);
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

        public bool USBDevice
        {
            get
            {
                return Get<bool>("USBDevice");
            }
            set
            {
                Set("USBDevice", value);
            }
        }

        public string Version
        {
            get
            {
                return Get<string>("Version");
            }
            set
            {
                Set("Version", value);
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

        public CIDNode IDNode
        {
            get
            {
                return GetChild<CIDNode>("IDNode");
            }
            set
            {
                SetChild("IDNode", value);
            }
        }

        public CDanteCardInfo[] DanteCardInfo
        {
            get
            {
                return GetArray<CDanteCardInfo>("DanteCardInfo");
            }
            set
            {
                SetArray("DanteCardInfo", value);
            }
        }

        public CVTablePlink[] VTablePlink
        {
            get
            {
                return GetArray<CVTablePlink>("VTablePlink");
            }
            set
            {
                SetArray("VTablePlink", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VTablePlink of protocol version 8.
    /// </summary>
    public class CVTablePlink : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVTablePlink;
            }
        }

        public CVTablePlink()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("FWPLinkOrder", 0);
            Property<string>("FamilyID", "");
            Property<byte>("PLinkOrder", 0);
            Property<string>("SerialNumber", "");
            Property<uint>("Type", 0);
            Property<string>("Version", "");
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

        public byte FWPLinkOrder
        {
            get
            {
                return Get<byte>("FWPLinkOrder");
            }
            set
            {
                Set("FWPLinkOrder", value);
            }
        }

        public string FamilyID
        {
            get
            {
                return Get<string>("FamilyID");
            }
            set
            {
                Set("FamilyID", value);
            }
        }

        public byte PLinkOrder
        {
            get
            {
                return Get<byte>("PLinkOrder");
            }
            set
            {
                Set("PLinkOrder", value);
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

        public string Version
        {
            get
            {
                return Get<string>("Version");
            }
            set
            {
                Set("Version", value);
            }
        }
    }

    /// <summary>
    /// RoomR object Version of protocol version 8.
    /// </summary>
    public class CVersion : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVersion;
            }
        }

        public CVersion()
        {
            Property<uint>("ID", 0);
            Property<byte>("Build", 0);
            Property<byte>("Major", 0);
            Property<byte>("Minor", 0);
            Property<byte>("Revision", 0);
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

        public byte Build
        {
            get
            {
                return Get<byte>("Build");
            }
            set
            {
                Set("Build", value);
            }
        }

        public byte Major
        {
            get
            {
                return Get<byte>("Major");
            }
            set
            {
                Set("Major", value);
            }
        }

        public byte Minor
        {
            get
            {
                return Get<byte>("Minor");
            }
            set
            {
                Set("Minor", value);
            }
        }

        public byte Revision
        {
            get
            {
                return Get<byte>("Revision");
            }
            set
            {
                Set("Revision", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VirtualReference of protocol version 8.
    /// </summary>
    public class CVirtualReference : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVirtualReference;
            }
        }

        public CVirtualReference()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("VirtualReferenceOutput", 0);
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

        public byte VirtualReferenceOutput
        {
            get
            {
                return Get<byte>("VirtualReferenceOutput");
            }
            set
            {
                Set("VirtualReferenceOutput", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VoipBase of protocol version 8.
    /// </summary>
    public class CVoipBase : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipBase;
            }
        }

        public CVoipBase()
        {
            Property<uint>("ID", 0);
            Property<byte>("Codec722Priority", 0);
            Property<byte>("CodecALawPriority", 0);
            Property<byte[]>("CodecPriority", new byte[0]);
            Property<byte>("CodecULawPriority", 0);
            Property<string>("CurrentVLanIPAddress", "");
            Property<byte>("DebugLevel", 0);
            Property<string>("DialPlan", "");
            Property<uint>("DialToneDuration_inMSec", 0);
            Property<uint>("DigitMapLongTimer", 0);
            Property<uint>("DigitMapShortTimer", 0);
            Property<uint>("DigitMapStartTimeout", 0);
            Property<byte>("DtmfRelay", 0);
            Property<ushort>("DtmfRelayDynamicPayload", 0);
            Property<uint>("RegistrationExpire_inSec", 0);
            Property<byte>("RtpDscpPacketTagging", 0);
            Property<uint>("RtpRange", 0);
            Property<uint>("RtpStartPort", 0);
            Property<uint>("RtpVLanPriority", 0);
            Property<bool>("Secondary_Enable", false);
            Property<uint>("SessionTimerMinimumAllowed", 0);
            Property<bool>("SessionTimerRefreshByUpdate", false);
            Property<uint>("SessionTimerSessionExpires", 0);
            Property<byte>("SipDscpPacketTagging", 0);
            Property<uint>("UnRegistrationExpire_inSec", 0);
            ChildArray<CVoipConnection>("VoipConnections");
            ChildArray<CVoipPhone>("VoipPhone");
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

        public byte Codec722Priority
        {
            get
            {
                return Get<byte>("Codec722Priority");
            }
            set
            {
                Set("Codec722Priority", value);
            }
        }

        public byte CodecALawPriority
        {
            get
            {
                return Get<byte>("CodecALawPriority");
            }
            set
            {
                Set("CodecALawPriority", value);
            }
        }

        public byte[] CodecPriority
        {
            get
            {
                return Get<byte[]>("CodecPriority");
            }
            set
            {
                Set("CodecPriority", value);
            }
        }

        public byte CodecULawPriority
        {
            get
            {
                return Get<byte>("CodecULawPriority");
            }
            set
            {
                Set("CodecULawPriority", value);
            }
        }

        public string CurrentVLanIPAddress
        {
            get
            {
                return Get<string>("CurrentVLanIPAddress");
            }
            set
            {
                Set("CurrentVLanIPAddress", value);
            }
        }

        public byte DebugLevel
        {
            get
            {
                return Get<byte>("DebugLevel");
            }
            set
            {
                Set("DebugLevel", value);
            }
        }

        public string DialPlan
        {
            get
            {
                return Get<string>("DialPlan");
            }
            set
            {
                Set("DialPlan", value);
            }
        }

        public uint DialToneDuration_inMSec
        {
            get
            {
                return Get<uint>("DialToneDuration_inMSec");
            }
            set
            {
                Set("DialToneDuration_inMSec", value);
            }
        }

        public uint DigitMapLongTimer
        {
            get
            {
                return Get<uint>("DigitMapLongTimer");
            }
            set
            {
                Set("DigitMapLongTimer", value);
            }
        }

        public uint DigitMapShortTimer
        {
            get
            {
                return Get<uint>("DigitMapShortTimer");
            }
            set
            {
                Set("DigitMapShortTimer", value);
            }
        }

        public uint DigitMapStartTimeout
        {
            get
            {
                return Get<uint>("DigitMapStartTimeout");
            }
            set
            {
                Set("DigitMapStartTimeout", value);
            }
        }

        public byte DtmfRelay
        {
            get
            {
                return Get<byte>("DtmfRelay");
            }
            set
            {
                Set("DtmfRelay", value);
            }
        }

        public ushort DtmfRelayDynamicPayload
        {
            get
            {
                return Get<ushort>("DtmfRelayDynamicPayload");
            }
            set
            {
                Set("DtmfRelayDynamicPayload", value);
            }
        }

        public uint RegistrationExpire_inSec
        {
            get
            {
                return Get<uint>("RegistrationExpire_inSec");
            }
            set
            {
                Set("RegistrationExpire_inSec", value);
            }
        }

        public byte RtpDscpPacketTagging
        {
            get
            {
                return Get<byte>("RtpDscpPacketTagging");
            }
            set
            {
                Set("RtpDscpPacketTagging", value);
            }
        }

        public uint RtpRange
        {
            get
            {
                return Get<uint>("RtpRange");
            }
            set
            {
                Set("RtpRange", value);
            }
        }

        public uint RtpStartPort
        {
            get
            {
                return Get<uint>("RtpStartPort");
            }
            set
            {
                Set("RtpStartPort", value);
            }
        }

        public uint RtpVLanPriority
        {
            get
            {
                return Get<uint>("RtpVLanPriority");
            }
            set
            {
                Set("RtpVLanPriority", value);
            }
        }

        public bool Secondary_Enable
        {
            get
            {
                return Get<bool>("Secondary_Enable");
            }
            set
            {
                Set("Secondary_Enable", value);
            }
        }

        public uint SessionTimerMinimumAllowed
        {
            get
            {
                return Get<uint>("SessionTimerMinimumAllowed");
            }
            set
            {
                Set("SessionTimerMinimumAllowed", value);
            }
        }

        public bool SessionTimerRefreshByUpdate
        {
            get
            {
                return Get<bool>("SessionTimerRefreshByUpdate");
            }
            set
            {
                Set("SessionTimerRefreshByUpdate", value);
            }
        }

        public uint SessionTimerSessionExpires
        {
            get
            {
                return Get<uint>("SessionTimerSessionExpires");
            }
            set
            {
                Set("SessionTimerSessionExpires", value);
            }
        }

        public byte SipDscpPacketTagging
        {
            get
            {
                return Get<byte>("SipDscpPacketTagging");
            }
            set
            {
                Set("SipDscpPacketTagging", value);
            }
        }

        public uint UnRegistrationExpire_inSec
        {
            get
            {
                return Get<uint>("UnRegistrationExpire_inSec");
            }
            set
            {
                Set("UnRegistrationExpire_inSec", value);
            }
        }

        public CVoipConnection[] VoipConnections
        {
            get
            {
                return GetArray<CVoipConnection>("VoipConnections");
            }
            set
            {
                SetArray("VoipConnections", value);
            }
        }

        public CVoipPhone[] VoipPhone
        {
            get
            {
                return GetArray<CVoipPhone>("VoipPhone");
            }
            set
            {
                SetArray("VoipPhone", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VoipConnection of protocol version 8.
    /// </summary>
    public class CVoipConnection : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipConnection;
            }
        }

        public CVoipConnection()
        {
            Property<uint>("ID", 0);
            Property<bool>("ObpEnable", false);
            Property<string>("OutboundProxyAddress", "");
            Property<uint>("OutboundProxyPort", 0);
            Property<string>("RegistarAddress", "");
            Property<uint>("RegistarPort", 0);
            Property<uint>("StackTcpPort", 0);
            Property<uint>("StackUdpPort", 0);
            Property<byte>("TransportType", 0);
            Property<string>("UserDomain", "");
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

        public bool ObpEnable
        {
            get
            {
                return Get<bool>("ObpEnable");
            }
            set
            {
                Set("ObpEnable", value);
            }
        }

        public string OutboundProxyAddress
        {
            get
            {
                return Get<string>("OutboundProxyAddress");
            }
            set
            {
                Set("OutboundProxyAddress", value);
            }
        }

        public uint OutboundProxyPort
        {
            get
            {
                return Get<uint>("OutboundProxyPort");
            }
            set
            {
                Set("OutboundProxyPort", value);
            }
        }

        public string RegistarAddress
        {
            get
            {
                return Get<string>("RegistarAddress");
            }
            set
            {
                Set("RegistarAddress", value);
            }
        }

        public uint RegistarPort
        {
            get
            {
                return Get<uint>("RegistarPort");
            }
            set
            {
                Set("RegistarPort", value);
            }
        }

        public uint StackTcpPort
        {
            get
            {
                return Get<uint>("StackTcpPort");
            }
            set
            {
                Set("StackTcpPort", value);
            }
        }

        public uint StackUdpPort
        {
            get
            {
                return Get<uint>("StackUdpPort");
            }
            set
            {
                Set("StackUdpPort", value);
            }
        }

        public byte TransportType
        {
            get
            {
                return Get<byte>("TransportType");
            }
            set
            {
                Set("TransportType", value);
            }
        }

        public string UserDomain
        {
            get
            {
                return Get<string>("UserDomain");
            }
            set
            {
                Set("UserDomain", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VoipPhone of protocol version 8.
    /// </summary>
    public class CVoipPhone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipPhone;
            }
        }

        public CVoipPhone()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("ActiveRingtone", 0);
            Property<byte>("AutoAnswerEnable", 0);
            Property<string>("DisplayName", "");
            Property<byte>("DoNotDistrub", 0);
            Property<string>("PrimaryPassword", "");
            Property<byte>("PrimaryTransportType", 0);
            Property<string>("PrimaryUserName", "");
            Property<string>("SecondaryPassword", "");
            Property<byte>("SecondaryTransportType", 0);
            Property<string>("SecondaryUserName", "");
            Property<bool>("UAEnable", false);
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

        public byte ActiveRingtone
        {
            get
            {
                return Get<byte>("ActiveRingtone");
            }
            set
            {
                Set("ActiveRingtone", value);
            }
        }

        public byte AutoAnswerEnable
        {
            get
            {
                return Get<byte>("AutoAnswerEnable");
            }
            set
            {
                Set("AutoAnswerEnable", value);
            }
        }

        public string DisplayName
        {
            get
            {
                return Get<string>("DisplayName");
            }
            set
            {
                Set("DisplayName", value);
            }
        }

        public byte DoNotDistrub
        {
            get
            {
                return Get<byte>("DoNotDistrub");
            }
            set
            {
                Set("DoNotDistrub", value);
            }
        }

        public string PrimaryPassword
        {
            get
            {
                return Get<string>("PrimaryPassword");
            }
            set
            {
                Set("PrimaryPassword", value);
            }
        }

        public byte PrimaryTransportType
        {
            get
            {
                return Get<byte>("PrimaryTransportType");
            }
            set
            {
                Set("PrimaryTransportType", value);
            }
        }

        public string PrimaryUserName
        {
            get
            {
                return Get<string>("PrimaryUserName");
            }
            set
            {
                Set("PrimaryUserName", value);
            }
        }

        public string SecondaryPassword
        {
            get
            {
                return Get<string>("SecondaryPassword");
            }
            set
            {
                Set("SecondaryPassword", value);
            }
        }

        public byte SecondaryTransportType
        {
            get
            {
                return Get<byte>("SecondaryTransportType");
            }
            set
            {
                Set("SecondaryTransportType", value);
            }
        }

        public string SecondaryUserName
        {
            get
            {
                return Get<string>("SecondaryUserName");
            }
            set
            {
                Set("SecondaryUserName", value);
            }
        }

        public bool UAEnable
        {
            get
            {
                return Get<bool>("UAEnable");
            }
            set
            {
                Set("UAEnable", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VoipReceive of protocol version 8.
    /// </summary>
    public class CVoipReceive : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipReceive;
            }
        }

        public CVoipReceive()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object VoipSkypeBase of protocol version 8.
    /// </summary>
    public class CVoipSkypeBase : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipSkypeBase;
            }
        }

        public CVoipSkypeBase()
        {
            Property<uint>("ID", 0);
            Property<bool>("AutoDetectServer", false);
            Property<bool>("EnableLogging", false);
            Property<string>("ExternalAddress", "");
            Property<uint>("ExternalPort", 0);
            Property<string>("InternalAddress", "");
            Property<uint>("InternalPort", 0);
            Property<ushort>("LogLevel", 0);
            ChildArray<CVoipSkypePhone>("VoipSkypePhone");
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

        public bool AutoDetectServer
        {
            get
            {
                return Get<bool>("AutoDetectServer");
            }
            set
            {
                Set("AutoDetectServer", value);
            }
        }

        public bool EnableLogging
        {
            get
            {
                return Get<bool>("EnableLogging");
            }
            set
            {
                Set("EnableLogging", value);
            }
        }

        public string ExternalAddress
        {
            get
            {
                return Get<string>("ExternalAddress");
            }
            set
            {
                Set("ExternalAddress", value);
            }
        }

        public uint ExternalPort
        {
            get
            {
                return Get<uint>("ExternalPort");
            }
            set
            {
                Set("ExternalPort", value);
            }
        }

        public string InternalAddress
        {
            get
            {
                return Get<string>("InternalAddress");
            }
            set
            {
                Set("InternalAddress", value);
            }
        }

        public uint InternalPort
        {
            get
            {
                return Get<uint>("InternalPort");
            }
            set
            {
                Set("InternalPort", value);
            }
        }

        public ushort LogLevel
        {
            get
            {
                return Get<ushort>("LogLevel");
            }
            set
            {
                Set("LogLevel", value);
            }
        }

        public CVoipSkypePhone[] VoipSkypePhone
        {
            get
            {
                return GetArray<CVoipSkypePhone>("VoipSkypePhone");
            }
            set
            {
                SetArray("VoipSkypePhone", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VoipSkypePhone of protocol version 8.
    /// </summary>
    public class CVoipSkypePhone : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipSkypePhone;
            }
        }

        public CVoipSkypePhone()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<byte>("AutoAnswerEnable", 0);
            Property<string>("DomainName", "");
            Property<string>("Email", "");
            Property<string>("Password", "");
            Property<string>("UserName", "");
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

        public byte AutoAnswerEnable
        {
            get
            {
                return Get<byte>("AutoAnswerEnable");
            }
            set
            {
                Set("AutoAnswerEnable", value);
            }
        }

        public string DomainName
        {
            get
            {
                return Get<string>("DomainName");
            }
            set
            {
                Set("DomainName", value);
            }
        }

        public string Email
        {
            get
            {
                return Get<string>("Email");
            }
            set
            {
                Set("Email", value);
            }
        }

        public string Password
        {
            get
            {
                return Get<string>("Password");
            }
            set
            {
                Set("Password", value);
            }
        }

        public string UserName
        {
            get
            {
                return Get<string>("UserName");
            }
            set
            {
                Set("UserName", value);
            }
        }
    }

    /// <summary>
    /// RoomR object VoipTransmit of protocol version 8.
    /// </summary>
    public class CVoipTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipTransmit;
            }
        }

        public CVoipTransmit()
        {
            Property<uint>("ID", 0);
            Property<string>("Name", "");
            Property<string>("ChannelSecondaryName", "");
            Property<decimal>("Gain", 0m);
            Property<decimal>("GainMax", 0m);
            Property<decimal>("GainMin", 0m);
            Property<uint>("ModelID", 0);
            Property<byte>("Mute", 0);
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

        public string ChannelSecondaryName
        {
            get
            {
                return Get<string>("ChannelSecondaryName");
            }
            set
            {
                Set("ChannelSecondaryName", value);
            }
        }

        public decimal Gain
        {
            get
            {
                return Get<decimal>("Gain");
            }
            set
            {
                Set("Gain", value);
            }
        }

        public decimal GainMax
        {
            get
            {
                return Get<decimal>("GainMax");
            }
            set
            {
                Set("GainMax", value);
            }
        }

        public decimal GainMin
        {
            get
            {
                return Get<decimal>("GainMin");
            }
            set
            {
                Set("GainMin", value);
            }
        }

        public uint ModelID
        {
            get
            {
                return Get<uint>("ModelID");
            }
            set
            {
                Set("ModelID", value);
            }
        }

        public byte Mute
        {
            get
            {
                return Get<byte>("Mute");
            }
            set
            {
                Set("Mute", value);
            }
        }

        /// <summary>
        /// A channel's name is its Name.
        /// </summary>
        public string ChannelName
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
    }

    /// <summary>
    /// RoomR object VoipVlan of protocol version 8.
    /// </summary>
    public class CVoipVlan : CRoomRObj
    {
        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCVoipVlan;
            }
        }

        public CVoipVlan()
        {
            Property<uint>("ID", 0);
            Property<bool>("LLDP_MED", false);
            Property<byte>("SipVlanPriority", 0);
            Property<bool>("UseVoIPVLAN", false);
            Property<uint>("VoipVlanId", 0);
            ChildArray<CEthernetValues>("EthernetValues", 1);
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

        public bool LLDP_MED
        {
            get
            {
                return Get<bool>("LLDP_MED");
            }
            set
            {
                Set("LLDP_MED", value);
            }
        }

        public byte SipVlanPriority
        {
            get
            {
                return Get<byte>("SipVlanPriority");
            }
            set
            {
                Set("SipVlanPriority", value);
            }
        }

        public bool UseVoIPVLAN
        {
            get
            {
                return Get<bool>("UseVoIPVLAN");
            }
            set
            {
                Set("UseVoIPVLAN", value);
            }
        }

        public uint VoipVlanId
        {
            get
            {
                return Get<uint>("VoipVlanId");
            }
            set
            {
                Set("VoipVlanId", value);
            }
        }

        public CEthernetValues[] EthernetValues
        {
            get
            {
                return GetArray<CEthernetValues>("EthernetValues");
            }
            set
            {
                SetArray("EthernetValues", value);
            }
        }
    }
}
