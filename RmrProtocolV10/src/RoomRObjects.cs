using System;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    /// <summary>
    /// RoomR object AdaptiveVolume of the protocol library.
    /// </summary>
    public class CAdaptiveVolume : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1201; } }

        public CAdaptiveVolume()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CAdaptiveVolume(CAdaptiveVolume other) : this()
        {
            SetValues(other);
        }

        public CAdaptiveVolume(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object AudioPresence of the protocol library.
    /// </summary>
    public partial class CAudioPresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1202; } }

        public CAudioPresence()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CAudioPresence(CAudioPresence other) : this()
        {
            SetValues(other);
        }

        public CAudioPresence(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object AutomaticGainControl of the protocol library.
    /// </summary>
    public partial class CAutomaticGainControl : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1003; } }

        public CAutomaticGainControl()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CAutomaticGainControl(CAutomaticGainControl other) : this()
        {
            SetValues(other);
        }

        public CAutomaticGainControl(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object BFZone of the protocol library.
    /// </summary>
    public partial class CBFZone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1131; } }

        public CBFZone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CBFZone(CBFZone other) : this()
        {
            SetValues(other);
        }

        public CBFZone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object BasicMicrophone of the protocol library.
    /// </summary>
    public partial class CBasicMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1205; } }

        public CBasicMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("CoarseGain", 0x000000E7, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("PhantomPowerEnable", 0x29000106, 0);
        }

        public CBasicMicrophone(CBasicMicrophone other) : this()
        {
            SetValues(other);
        }

        public CBasicMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public static UInt32 CoarseGain_PropertyID
        {
            get { return 0x000000E7; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte PhantomPowerEnable
        {
            get { return Get<Byte>("PhantomPowerEnable"); }
            set { Set("PhantomPowerEnable", value); }
        }

        public static UInt32 PhantomPowerEnable_PropertyID
        {
            get { return 0x29000106; }
        }
    }

    /// <summary>
    /// RoomR object BeamForm2DeviceProps of the protocol library.
    /// </summary>
    public partial class CBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1206; } }

        public CBeamForm2DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("LocateTimeout", 0x29000110, 0);
        }

        public CBeamForm2DeviceProps(CBeamForm2DeviceProps other) : this()
        {
            SetValues(other);
        }

        public CBeamForm2DeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte LocateTimeout
        {
            get { return Get<Byte>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public static UInt32 LocateTimeout_PropertyID
        {
            get { return 0x29000110; }
        }
    }

    /// <summary>
    /// RoomR object BeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1029; } }

        public CBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AutomaticLevelControlEnable", 0x29000109, 0);
            Property<Byte>("BFMode", 0x2900010A, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("HDEchoCancelEnable", 0x2900010B, 0);
            Property<Byte>("LedBlinkMode", 0x2900010C, 0);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<String>("MuteOffCommand", 0x2900010D, "");
            Property<String>("MuteOnCommand", 0x2900010E, "");
            Property<Byte>("NonLinearProcessing", 0x2900010F, 0);
        }

        public CBeamFormingMicrophone(CBeamFormingMicrophone other) : this()
        {
            SetValues(other);
        }

        public CBeamFormingMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public static UInt32 AutomaticLevelControlEnable_PropertyID
        {
            get { return 0x29000109; }
        }

        public Byte BFMode
        {
            get { return Get<Byte>("BFMode"); }
            set { Set("BFMode", value); }
        }

        public static UInt32 BFMode_PropertyID
        {
            get { return 0x2900010A; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public static UInt32 HDEchoCancelEnable_PropertyID
        {
            get { return 0x2900010B; }
        }

        public Byte LedBlinkMode
        {
            get { return Get<Byte>("LedBlinkMode"); }
            set { Set("LedBlinkMode", value); }
        }

        public static UInt32 LedBlinkMode_PropertyID
        {
            get { return 0x2900010C; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public String MuteOffCommand
        {
            get { return Get<String>("MuteOffCommand"); }
            set { Set("MuteOffCommand", value); }
        }

        public static UInt32 MuteOffCommand_PropertyID
        {
            get { return 0x2900010D; }
        }

        public String MuteOnCommand
        {
            get { return Get<String>("MuteOnCommand"); }
            set { Set("MuteOnCommand", value); }
        }

        public static UInt32 MuteOnCommand_PropertyID
        {
            get { return 0x2900010E; }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public static UInt32 NonLinearProcessing_PropertyID
        {
            get { return 0x2900010F; }
        }
    }

    /// <summary>
    /// Command that turns a beam-forming device's beam reports on (Enable 1) or off (Enable 0).
    /// </summary>
    public partial class CBeamReportCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.BeamReportCmd; } }

        public CBeamReportCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<byte>("Enable", 0x00000003, 0);
        }

        public CBeamReportCmd(CBeamReportCmd other) : this()
        {
            SetValues(other);
        }

        public CBeamReportCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public byte Enable
        {
            get { return Get<byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x00000003; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.BeamReportCmd; }
        }
    }

    /// <summary>
    /// RoomR object BluetoothReceive of the protocol library.
    /// </summary>
    public partial class CBluetoothReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1155; } }

        public CBluetoothReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CBluetoothReceive(CBluetoothReceive other) : this()
        {
            SetValues(other);
        }

        public CBluetoothReceive(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object BluetoothTransmit of the protocol library.
    /// </summary>
    public partial class CBluetoothTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1156; } }

        public CBluetoothTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CBluetoothTransmit(CBluetoothTransmit other) : this()
        {
            SetValues(other);
        }

        public CBluetoothTransmit(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object CP2GPIOExpanderDeviceProps of the protocol library.
    /// </summary>
    public partial class CCP2GPIOExpanderDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1211; } }

        public CCP2GPIOExpanderDeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            ChildArray<CGPIOPin>("GPIOPin");
        }

        public CCP2GPIOExpanderDeviceProps(CCP2GPIOExpanderDeviceProps other) : this()
        {
            SetValues(other);
        }

        public CCP2GPIOExpanderDeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public CGPIOPin[] GPIOPin
        {
            get { return GetArray<CGPIOPin>("GPIOPin"); }
            set { SetArray("GPIOPin", value); }
        }
    }

    /// <summary>
    /// RoomR object CT2BeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CCT2BeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1176; } }

        public CCT2BeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCT2BeamFormingMicrophone(CCT2BeamFormingMicrophone other) : this()
        {
            SetValues(other);
        }

        public CCT2BeamFormingMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CT2DeviceProps of the protocol library.
    /// </summary>
    public partial class CCT2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1213; } }

        public CCT2DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCT2DeviceProps(CCT2DeviceProps other) : this()
        {
            SetValues(other);
        }

        public CCT2DeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CT2SpeakerOutput of the protocol library.
    /// </summary>
    public partial class CCT2SpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1185; } }

        public CCT2SpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCT2SpeakerOutput(CCT2SpeakerOutput other) : this()
        {
            SetValues(other);
        }

        public CCT2SpeakerOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CTBeamForm2DeviceProps of the protocol library.
    /// </summary>
    public partial class CCTBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1215; } }

        public CCTBeamForm2DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("LocateTimeout", 0x29000110, 0);
        }

        public CCTBeamForm2DeviceProps(CCTBeamForm2DeviceProps other) : this()
        {
            SetValues(other);
        }

        public CCTBeamForm2DeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte LocateTimeout
        {
            get { return Get<Byte>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public static UInt32 LocateTimeout_PropertyID
        {
            get { return 0x29000110; }
        }
    }

    /// <summary>
    /// RoomR object CTBeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CCTBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1161; } }

        public CCTBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AutomaticLevelControlEnable", 0x29000109, 0);
            Property<Byte>("CTBFMode", 0x29000111, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("HDEchoCancelEnable", 0x2900010B, 0);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("MuteBrightness", 0x29000112, 0);
            Property<Byte>("MuteColor", 0x29000113, 0);
            Property<Byte>("MuteLedBlinkMode", 0x29000114, 0);
            Property<Byte>("NonLinearProcessing", 0x2900010F, 0);
            Property<Byte>("PoeSwitchPosition", 0x29000115, 0);
            Property<Byte>("UnMuteBrightness", 0x29000116, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x29000117, 0);
            Property<Byte>("UnmuteColor", 0x29000118, 0);
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CBFZone>("BFZone");
            ChildArray<CFilter>("Filter");
        }

        public CCTBeamFormingMicrophone(CCTBeamFormingMicrophone other) : this()
        {
            SetValues(other);
        }

        public CCTBeamFormingMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public static UInt32 AutomaticLevelControlEnable_PropertyID
        {
            get { return 0x29000109; }
        }

        public Byte CTBFMode
        {
            get { return Get<Byte>("CTBFMode"); }
            set { Set("CTBFMode", value); }
        }

        public static UInt32 CTBFMode_PropertyID
        {
            get { return 0x29000111; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public static UInt32 HDEchoCancelEnable_PropertyID
        {
            get { return 0x2900010B; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public static UInt32 MuteBrightness_PropertyID
        {
            get { return 0x29000112; }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public static UInt32 MuteColor_PropertyID
        {
            get { return 0x29000113; }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public static UInt32 MuteLedBlinkMode_PropertyID
        {
            get { return 0x29000114; }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public static UInt32 NonLinearProcessing_PropertyID
        {
            get { return 0x2900010F; }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public static UInt32 PoeSwitchPosition_PropertyID
        {
            get { return 0x29000115; }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public static UInt32 UnMuteBrightness_PropertyID
        {
            get { return 0x29000116; }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public static UInt32 UnMuteLedBlinkMode_PropertyID
        {
            get { return 0x29000117; }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }

        public static UInt32 UnmuteColor_PropertyID
        {
            get { return 0x29000118; }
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
    /// RoomR object CTDBeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CCTDBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1217; } }

        public CCTDBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CBFZone>("BFZone");
            ChildArray<CFilter>("Filter");
        }

        public CCTDBeamFormingMicrophone(CCTDBeamFormingMicrophone other) : this()
        {
            SetValues(other);
        }

        public CCTDBeamFormingMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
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
    /// RoomR object CTDanteBeamForm2DeviceProps of the protocol library.
    /// </summary>
    public partial class CCTDanteBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1218; } }

        public CCTDanteBeamForm2DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCTDanteBeamForm2DeviceProps(CCTDanteBeamForm2DeviceProps other) : this()
        {
            SetValues(other);
        }

        public CCTDanteBeamForm2DeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CTHBeamForm2DeviceProps of the protocol library.
    /// </summary>
    public partial class CCTHBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1219; } }

        public CCTHBeamForm2DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("LocateTimeout", 0x29000110, 0);
            Property<Byte>("PLinkOrder", 0x29000107, 0);
            Property<String>("SerialNumber", 0x29000108, "");
        }

        public CCTHBeamForm2DeviceProps(CCTHBeamForm2DeviceProps other) : this()
        {
            SetValues(other);
        }

        public CCTHBeamForm2DeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte LocateTimeout
        {
            get { return Get<Byte>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public static UInt32 LocateTimeout_PropertyID
        {
            get { return 0x29000110; }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public static UInt32 PLinkOrder_PropertyID
        {
            get { return 0x29000107; }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x29000108; }
        }
    }

    /// <summary>
    /// RoomR object CTHBeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CCTHBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1179; } }

        public CCTHBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AutomaticLevelControlEnable", 0x29000109, 0);
            Property<Byte>("CTBFMode", 0x29000111, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("HDEchoCancelEnable", 0x2900010B, 0);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("MuteBrightness", 0x29000112, 0);
            Property<Byte>("MuteColor", 0x29000113, 0);
            Property<Byte>("MuteLedBlinkMode", 0x29000114, 0);
            Property<Byte>("NonLinearProcessing", 0x2900010F, 0);
            Property<Byte>("PoeSwitchPosition", 0x29000115, 0);
            Property<Byte>("UnMuteBrightness", 0x29000116, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x29000117, 0);
            Property<Byte>("UnmuteColor", 0x29000118, 0);
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            ChildArray<CBFZone>("BFZone");
            ChildArray<CFilter>("Filter");
        }

        public CCTHBeamFormingMicrophone(CCTHBeamFormingMicrophone other) : this()
        {
            SetValues(other);
        }

        public CCTHBeamFormingMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public static UInt32 AutomaticLevelControlEnable_PropertyID
        {
            get { return 0x29000109; }
        }

        public Byte CTBFMode
        {
            get { return Get<Byte>("CTBFMode"); }
            set { Set("CTBFMode", value); }
        }

        public static UInt32 CTBFMode_PropertyID
        {
            get { return 0x29000111; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public static UInt32 HDEchoCancelEnable_PropertyID
        {
            get { return 0x2900010B; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public static UInt32 MuteBrightness_PropertyID
        {
            get { return 0x29000112; }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public static UInt32 MuteColor_PropertyID
        {
            get { return 0x29000113; }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public static UInt32 MuteLedBlinkMode_PropertyID
        {
            get { return 0x29000114; }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public static UInt32 NonLinearProcessing_PropertyID
        {
            get { return 0x2900010F; }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public static UInt32 PoeSwitchPosition_PropertyID
        {
            get { return 0x29000115; }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public static UInt32 UnMuteBrightness_PropertyID
        {
            get { return 0x29000116; }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public static UInt32 UnMuteLedBlinkMode_PropertyID
        {
            get { return 0x29000117; }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }

        public static UInt32 UnmuteColor_PropertyID
        {
            get { return 0x29000118; }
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
    /// RoomR object CTHSpeakerOutput of the protocol library.
    /// </summary>
    public partial class CCTHSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1181; } }

        public CCTHSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("Polarity", 0x29000119, 0);
            ChildArray<CFilter>("Filter");
        }

        public CCTHSpeakerOutput(CCTHSpeakerOutput other) : this()
        {
            SetValues(other);
        }

        public CCTHSpeakerOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public static UInt32 Polarity_PropertyID
        {
            get { return 0x29000119; }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object CTSpeakerOutput of the protocol library.
    /// </summary>
    public partial class CCTSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1163; } }

        public CCTSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("Polarity", 0x29000119, 0);
            ChildArray<CFilter>("Filter");
        }

        public CCTSpeakerOutput(CCTSpeakerOutput other) : this()
        {
            SetValues(other);
        }

        public CCTSpeakerOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public static UInt32 Polarity_PropertyID
        {
            get { return 0x29000119; }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object CameraPreset of the protocol library.
    /// </summary>
    public partial class CCameraPreset : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1223; } }

        public CCameraPreset()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCameraPreset(CCameraPreset other) : this()
        {
            SetValues(other);
        }

        public CCameraPreset(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CameraProps of the protocol library.
    /// </summary>
    public partial class CCameraProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1224; } }

        public CCameraProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCameraProps(CCameraProps other) : this()
        {
            SetValues(other);
        }

        public CCameraProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Certificate of the protocol library.
    /// </summary>
    public partial class CCertificate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1225; } }

        public CCertificate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte[]>("CertificateData", 0x2900011A, new Byte[0]);
        }

        public CCertificate(CCertificate other) : this()
        {
            SetValues(other);
        }

        public CCertificate(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte[] CertificateData
        {
            get { return Get<Byte[]>("CertificateData"); }
            set { Set("CertificateData", value); }
        }

        public static UInt32 CertificateData_PropertyID
        {
            get { return 0x2900011A; }
        }
    }

    /// <summary>
    /// RoomR object Channel of the protocol library.
    /// </summary>
    public class CChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1226; } }

        public CChannel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CChannel(CChannel other) : this()
        {
            SetValues(other);
        }

        public CChannel(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object ChannelConnector of the protocol library.
    /// </summary>
    public partial class CChannelConnector : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1227; } }

        public CChannelConnector()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CChannelConnector(CChannelConnector other) : this()
        {
            SetValues(other);
        }

        public CChannelConnector(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CheckList of the protocol library.
    /// </summary>
    public partial class CCheckList : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1228; } }

        public CCheckList()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCheckList(CCheckList other) : this()
        {
            SetValues(other);
        }

        public CCheckList(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Command of the protocol library.
    /// </summary>
    public class CCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1229; } }

        public CCommand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt16>("CmdID", 0x00000001, 0);
            Property<UInt32>("CmdLength", 0x00000002, 0);
        }

        /// <summary>
        /// The wrapped command: its payload type as CmdID, its packet bytes in Cmd (CmdLength of
        /// them) and its XML form in XCmd.
        /// </summary>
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

        public Byte[] Cmd { get; set; } = new Byte[0];

        public System.Xml.Linq.XElement XCmd { get; set; }

        public CCommand(CCommand other) : this()
        {
            SetValues(other);
            // the bytes and the XML stand beside the properties, so a copy takes them too
            Cmd = other.Cmd;
            XCmd = other.XCmd;
        }

        public CCommand(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CommandString of the protocol library.
    /// </summary>
    public partial class CCommandString : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1230; } }

        public CCommandString()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCommandString(CCommandString other) : this()
        {
            SetValues(other);
        }

        public CCommandString(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object CommunicationTestProps of the protocol library.
    /// </summary>
    public class CCommunicationTestProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1231; } }

        public CCommunicationTestProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("Hops", 0x2900011B, 0);
            Property<Byte>("MaxSeconds", 0x2900011C, 0);
            Property<String>("NetworkAddress", 0x2900011D, "");
            Property<Byte>("NetworkPort", 0x2900011E, 0);
            Property<Byte>("Pings", 0x2900011F, 0);
            Property<UInt16>("Port", 0x29000120, 0);
            Property<Byte>("Type", 0x29000121, 0);
        }

        public CCommunicationTestProps(CCommunicationTestProps other) : this()
        {
            SetValues(other);
        }

        public CCommunicationTestProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte Hops
        {
            get { return Get<Byte>("Hops"); }
            set { Set("Hops", value); }
        }

        public static UInt32 Hops_PropertyID
        {
            get { return 0x2900011B; }
        }

        public Byte MaxSeconds
        {
            get { return Get<Byte>("MaxSeconds"); }
            set { Set("MaxSeconds", value); }
        }

        public static UInt32 MaxSeconds_PropertyID
        {
            get { return 0x2900011C; }
        }

        public String NetworkAddress
        {
            get { return Get<String>("NetworkAddress"); }
            set { Set("NetworkAddress", value); }
        }

        public static UInt32 NetworkAddress_PropertyID
        {
            get { return 0x2900011D; }
        }

        public Byte NetworkPort
        {
            get { return Get<Byte>("NetworkPort"); }
            set { Set("NetworkPort", value); }
        }

        public static UInt32 NetworkPort_PropertyID
        {
            get { return 0x2900011E; }
        }

        public Byte Pings
        {
            get { return Get<Byte>("Pings"); }
            set { Set("Pings", value); }
        }

        public static UInt32 Pings_PropertyID
        {
            get { return 0x2900011F; }
        }

        public UInt16 Port
        {
            get { return Get<UInt16>("Port"); }
            set { Set("Port", value); }
        }

        public static UInt32 Port_PropertyID
        {
            get { return 0x29000120; }
        }

        public Byte Type
        {
            get { return Get<Byte>("Type"); }
            set { Set("Type", value); }
        }

        public static UInt32 Type_PropertyID
        {
            get { return 0x29000121; }
        }

        // DeviceProps: the ranges and steps the communication test dialog offers (the
        // project's own choice)
        public static int Port_Min { get { return 1; } }
        public static int Port_Max { get { return 65535; } }
        public static int Port_Increment { get { return 1; } }
        public static int Hops_Min { get { return 1; } }
        public static int Hops_Max { get { return 30; } }
        public static int Hops_Increment { get { return 1; } }
        public static int Pings_Min { get { return 1; } }
        public static int Pings_Max { get { return 10; } }
        public static int Pings_Increment { get { return 1; } }
        public static int MaxSeconds_Min { get { return 1; } }
        public static int MaxSeconds_Increment { get { return 1; } }
    }

    /// <summary>
    /// RoomR object Compressor of the protocol library.
    /// </summary>
    public partial class CCompressor : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1011; } }

        public CCompressor()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCompressor(CCompressor other) : this()
        {
            SetValues(other);
        }

        public CCompressor(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Connection of the protocol library.
    /// </summary>
    public partial class CConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1233; } }

        public CConnection()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("SuccessStatus", 0x29000123, false);
        }

        public CConnection(CConnection other) : this()
        {
            SetValues(other);
        }

        public CConnection(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x29000123; }
        }
    }

    /// <summary>
    /// RoomR object ConnectorsInUse of the protocol library.
    /// </summary>
    public class CConnectorsInUse : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1234; } }

        public CConnectorsInUse()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CConnectorsInUse(CConnectorsInUse other) : this()
        {
            SetValues(other);
        }

        public CConnectorsInUse(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Controller of the protocol library.
    /// </summary>
    public partial class CController : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1235; } }

        public CController()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CController(CController other) : this()
        {
            SetValues(other);
        }

        public CController(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object ControllerAllocationObj of the protocol library.
    /// </summary>
    public class CControllerAllocationObj : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1236; } }

        public CControllerAllocationObj()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CControllerAllocationObj(CControllerAllocationObj other) : this()
        {
            SetValues(other);
        }

        public CControllerAllocationObj(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Crosspoint of the protocol library.
    /// </summary>
    public partial class CCrosspoint : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1237; } }

        public CCrosspoint()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("InputChannelID", 0x00011101, 0);
            Property<UInt32>("OutputChannelID", 0x00011102, 0);
            Property<UInt32>("InputRoutableType", 0x00011103, 0);
            Property<UInt32>("OutputRoutableType", 0x00011104, 0);
        }

        public CCrosspoint(CCrosspoint other) : this()
        {
            SetValues(other);
        }

        public CCrosspoint(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public UInt32 InputChannelID
        {
            get { return Get<UInt32>("InputChannelID"); }
            set { Set("InputChannelID", value); }
        }

        public static UInt32 InputChannelID_PropertyID
        {
            get { return 0x00011101; }
        }

        public UInt32 OutputChannelID
        {
            get { return Get<UInt32>("OutputChannelID"); }
            set { Set("OutputChannelID", value); }
        }

        public static UInt32 OutputChannelID_PropertyID
        {
            get { return 0x00011102; }
        }

        public UInt32 InputRoutableType
        {
            get { return Get<UInt32>("InputRoutableType"); }
            set { Set("InputRoutableType", value); }
        }

        public static UInt32 InputRoutableType_PropertyID
        {
            get { return 0x00011103; }
        }

        public UInt32 OutputRoutableType
        {
            get { return Get<UInt32>("OutputRoutableType"); }
            set { Set("OutputRoutableType", value); }
        }

        public static UInt32 OutputRoutableType_PropertyID
        {
            get { return 0x00011104; }
        }
    }

    /// <summary>
    /// RoomR object DanteCardInfo of the protocol library.
    /// </summary>
    public partial class CDanteCardInfo : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1238; } }

        public CDanteCardInfo()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDanteCardInfo(CDanteCardInfo other) : this()
        {
            SetValues(other);
        }

        public CDanteCardInfo(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command DanteGlobalPortCmd of the protocol.
    /// </summary>
    public partial class CDanteGlobalPortCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DanteGlobalPortCmd; } }

        public CDanteGlobalPortCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CDanteGlobalPortCmd(CDanteGlobalPortCmd other) : this()
        {
            SetValues(other);
        }

        public CDanteGlobalPortCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.DanteGlobalPortCmd; }
        }
    }

    /// <summary>
    /// RoomR object DanteInput of the protocol library.
    /// </summary>
    public partial class CDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1073; } }

        public CDanteInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDanteInput(CDanteInput other) : this()
        {
            SetValues(other);
        }

        public CDanteInput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object DanteOutput of the protocol library.
    /// </summary>
    public partial class CDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1096; } }

        public CDanteOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDanteOutput(CDanteOutput other) : this()
        {
            SetValues(other);
        }

        public CDanteOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Delay of the protocol library.
    /// </summary>
    public partial class CDelay : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1025; } }

        public CDelay()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("DelayTiming", 0x290001DB, 0m);
            Property<Byte>("Enable", 0x2900016F, 0);
        }

        public CDelay(CDelay other) : this()
        {
            SetValues(other);
        }

        public CDelay(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal DelayTiming
        {
            get { return Get<decimal>("DelayTiming"); }
            set { Set("DelayTiming", value); }
        }

        public static UInt32 DelayTiming_PropertyID
        {
            get { return 0x290001DB; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x2900016F; }
        }
    }

    /// <summary>
    /// Command DeleteFiles of the protocol.
    /// </summary>
    public partial class CDeleteFiles : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DeleteFiles; } }

        public CDeleteFiles()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CDeleteFiles(CDeleteFiles other) : this()
        {
            SetValues(other);
        }

        public CDeleteFiles(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.DeleteFiles; }
        }
    }

    /// <summary>
    /// RoomR object DevCard of the protocol library.
    /// </summary>
    public partial class CDevCard : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1244; } }

        public CDevCard()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDevCard(CDevCard other) : this()
        {
            SetValues(other);
        }

        public CDevCard(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object DevicePoolResource of the protocol library.
    /// </summary>
    public partial class CDevicePoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1245; } }

        public CDevicePoolResource()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDevicePoolResource(CDevicePoolResource other) : this()
        {
            SetValues(other);
        }

        public CDevicePoolResource(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object DeviceResource of the protocol library.
    /// </summary>
    public partial class CDeviceResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1246; } }

        public CDeviceResource()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDeviceResource(CDeviceResource other) : this()
        {
            SetValues(other);
        }

        public CDeviceResource(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Dialog20DeviceProps of the protocol library.
    /// </summary>
    public partial class CDialog20DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1247; } }

        public CDialog20DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("LocateTimeout", 0x29000110, 0);
        }

        public CDialog20DeviceProps(CDialog20DeviceProps other) : this()
        {
            SetValues(other);
        }

        public CDialog20DeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public Byte LocateTimeout
        {
            get { return Get<Byte>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public static UInt32 LocateTimeout_PropertyID
        {
            get { return 0x29000110; }
        }
    }

    /// <summary>
    /// RoomR object Dialog20RunProps of the protocol library.
    /// </summary>
    public class CDialog20RunProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1248; } }

        public CDialog20RunProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDialog20RunProps(CDialog20RunProps other) : this()
        {
            SetValues(other);
        }

        public CDialog20RunProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Dialog20Transmitter of the protocol library.
    /// </summary>
    public partial class CDialog20Transmitter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1249; } }

        public CDialog20Transmitter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("BodyPackTXControlsLock", 0x29000141, 0);
            Property<Byte>("BoundaryButtonMode", 0x29000142, 0);
            Property<Byte>("HandheldTXControlsLock", 0x29000143, 0);
            Property<Byte>("LEDMode", 0x2900012D, 0);
            Property<Byte>("LowCut", 0x29000144, 0);
            Property<Byte>("MuteMode", 0x29000145, 0);
            Property<Byte>("PodiumButtonMode", 0x29000146, 0);
            Property<Byte>("PowerSwitchMode", 0x29000147, 0);
            Property<Byte>("RFStandbyMode", 0x29000148, 0);
            Property<Byte>("TransmitRFPower", 0x29000149, 0);
            Property<Byte>("TransmitterType", 0x2900014A, 0);
        }

        public CDialog20Transmitter(CDialog20Transmitter other) : this()
        {
            SetValues(other);
        }

        public CDialog20Transmitter(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte BodyPackTXControlsLock
        {
            get { return Get<Byte>("BodyPackTXControlsLock"); }
            set { Set("BodyPackTXControlsLock", value); }
        }

        public static UInt32 BodyPackTXControlsLock_PropertyID
        {
            get { return 0x29000141; }
        }

        public Byte BoundaryButtonMode
        {
            get { return Get<Byte>("BoundaryButtonMode"); }
            set { Set("BoundaryButtonMode", value); }
        }

        public static UInt32 BoundaryButtonMode_PropertyID
        {
            get { return 0x29000142; }
        }

        public Byte HandheldTXControlsLock
        {
            get { return Get<Byte>("HandheldTXControlsLock"); }
            set { Set("HandheldTXControlsLock", value); }
        }

        public static UInt32 HandheldTXControlsLock_PropertyID
        {
            get { return 0x29000143; }
        }

        public Byte LEDMode
        {
            get { return Get<Byte>("LEDMode"); }
            set { Set("LEDMode", value); }
        }

        public static UInt32 LEDMode_PropertyID
        {
            get { return 0x2900012D; }
        }

        public Byte LowCut
        {
            get { return Get<Byte>("LowCut"); }
            set { Set("LowCut", value); }
        }

        public static UInt32 LowCut_PropertyID
        {
            get { return 0x29000144; }
        }

        public Byte MuteMode
        {
            get { return Get<Byte>("MuteMode"); }
            set { Set("MuteMode", value); }
        }

        public static UInt32 MuteMode_PropertyID
        {
            get { return 0x29000145; }
        }

        public Byte PodiumButtonMode
        {
            get { return Get<Byte>("PodiumButtonMode"); }
            set { Set("PodiumButtonMode", value); }
        }

        public static UInt32 PodiumButtonMode_PropertyID
        {
            get { return 0x29000146; }
        }

        public Byte PowerSwitchMode
        {
            get { return Get<Byte>("PowerSwitchMode"); }
            set { Set("PowerSwitchMode", value); }
        }

        public static UInt32 PowerSwitchMode_PropertyID
        {
            get { return 0x29000147; }
        }

        public Byte RFStandbyMode
        {
            get { return Get<Byte>("RFStandbyMode"); }
            set { Set("RFStandbyMode", value); }
        }

        public static UInt32 RFStandbyMode_PropertyID
        {
            get { return 0x29000148; }
        }

        public Byte TransmitRFPower
        {
            get { return Get<Byte>("TransmitRFPower"); }
            set { Set("TransmitRFPower", value); }
        }

        public static UInt32 TransmitRFPower_PropertyID
        {
            get { return 0x29000149; }
        }

        public Byte TransmitterType
        {
            get { return Get<Byte>("TransmitterType"); }
            set { Set("TransmitterType", value); }
        }

        public static UInt32 TransmitterType_PropertyID
        {
            get { return 0x2900014A; }
        }
    }

    /// <summary>
    /// RoomR object Dialog360DeviceProps of the protocol library.
    /// </summary>
    public partial class CDialog360DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1250; } }

        public CDialog360DeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDialog360DeviceProps(CDialog360DeviceProps other) : this()
        {
            SetValues(other);
        }

        public CDialog360DeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Dialog360MicDeviceProps of the protocol library.
    /// </summary>
    public partial class CDialog360MicDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1251; } }

        public CDialog360MicDeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDialog360MicDeviceProps(CDialog360MicDeviceProps other) : this()
        {
            SetValues(other);
        }

        public CDialog360MicDeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Dialog360Microphone of the protocol library.
    /// </summary>
    public partial class CDialog360Microphone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1252; } }

        public CDialog360Microphone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDialog360Microphone(CDialog360Microphone other) : this()
        {
            SetValues(other);
        }

        public CDialog360Microphone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Dialog360SpeakerOutput of the protocol library.
    /// </summary>
    public partial class CDialog360SpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1253; } }

        public CDialog360SpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDialog360SpeakerOutput(CDialog360SpeakerOutput other) : this()
        {
            SetValues(other);
        }

        public CDialog360SpeakerOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object DialogMicrophone of the protocol library.
    /// </summary>
    public partial class CDialogMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1137; } }

        public CDialogMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CDialogMicrophone(CDialogMicrophone other) : this()
        {
            SetValues(other);
        }

        public CDialogMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// Command that ends the connection to a device.
    /// </summary>
    public partial class CDisconnect : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Disconnect; } }

        public CDisconnect()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CDisconnect(CDisconnect other) : this()
        {
            SetValues(other);
        }

        public CDisconnect(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.Disconnect; }
        }
    }

    /// <summary>
    /// Command Discovery of the protocol.
    /// </summary>
    public partial class CDiscovery : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Discovery; } }

        public CDiscovery()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CDiscovery(CDiscovery other) : this()
        {
            SetValues(other);
        }

        public CDiscovery(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.Discovery; }
        }
    }

    /// <summary>
    /// RoomR object Divider of the protocol library.
    /// </summary>
    public partial class CDivider : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1257; } }

        public CDivider()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("DefaultClosed", 0x2900014E, false);
            Property<bool>("DividerOpenOnHigh", 0x2900014F, false);
            Property<UInt32>("GPIOPinID", 0x29000150, 0);
            Property<decimal>("Left", 0x29000151, 0m);
            Property<UInt32[]>("SubroomsToLeft", 0x29000152, new UInt32[0]);
            Property<UInt32[]>("SubroomsToRight", 0x29000153, new UInt32[0]);
        }

        public CDivider(CDivider other) : this()
        {
            SetValues(other);
        }

        public CDivider(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public bool DefaultClosed
        {
            get { return Get<bool>("DefaultClosed"); }
            set { Set("DefaultClosed", value); }
        }

        public static UInt32 DefaultClosed_PropertyID
        {
            get { return 0x2900014E; }
        }

        public bool DividerOpenOnHigh
        {
            get { return Get<bool>("DividerOpenOnHigh"); }
            set { Set("DividerOpenOnHigh", value); }
        }

        public static UInt32 DividerOpenOnHigh_PropertyID
        {
            get { return 0x2900014F; }
        }

        public UInt32 GPIOPinID
        {
            get { return Get<UInt32>("GPIOPinID"); }
            set { Set("GPIOPinID", value); }
        }

        public static UInt32 GPIOPinID_PropertyID
        {
            get { return 0x29000150; }
        }

        public decimal Left
        {
            get { return Get<decimal>("Left"); }
            set { Set("Left", value); }
        }

        public static UInt32 Left_PropertyID
        {
            get { return 0x29000151; }
        }

        public UInt32[] SubroomsToLeft
        {
            get { return Get<UInt32[]>("SubroomsToLeft"); }
            set { Set("SubroomsToLeft", value); }
        }

        public static UInt32 SubroomsToLeft_PropertyID
        {
            get { return 0x29000152; }
        }

        public UInt32[] SubroomsToRight
        {
            get { return Get<UInt32[]>("SubroomsToRight"); }
            set { Set("SubroomsToRight", value); }
        }

        public static UInt32 SubroomsToRight_PropertyID
        {
            get { return 0x29000153; }
        }
    }

    /// <summary>
    /// Command DividerStateChange of the protocol.
    /// </summary>
    public partial class CDividerStateChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DividerStateChange; } }

        public CDividerStateChange()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CDividerStateChange(CDividerStateChange other) : this()
        {
            SetValues(other);
        }

        public CDividerStateChange(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.DividerStateChange; }
        }
    }

    /// <summary>
    /// RoomR object EQBand of the protocol library.
    /// </summary>
    public partial class CEQBand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1259; } }

        public CEQBand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CEQBand(CEQBand other) : this()
        {
            SetValues(other);
        }

        public CEQBand(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object EthernetValues of the protocol library.
    /// </summary>
    public partial class CEthernetValues : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1260; } }

        public CEthernetValues()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("DHCPEnable", 0x00011029, false);
            Property<String>("IPAddress", 0x0001102A, "");
            Property<String>("SubnetMask", 0x0001102B, "");
            Property<String>("Gateway", 0x0001102C, "");
            Property<String>("DNSAddress1", 0x0001102D, "");
            Property<String>("DNSAddress2", 0x0001102E, "");
            Property<String>("DomainName", 0x29000157, "");
            Property<UInt16>("LinkStatus", 0x29000158, 0);
            Property<String>("MacAddress", 0x29000159, "");
        }

        public CEthernetValues(CEthernetValues other) : this()
        {
            SetValues(other);
        }

        public CEthernetValues(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public bool DHCPEnable
        {
            get { return Get<bool>("DHCPEnable"); }
            set { Set("DHCPEnable", value); }
        }

        public static UInt32 DHCPEnable_PropertyID
        {
            get { return 0x00011029; }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public static UInt32 IPAddress_PropertyID
        {
            get { return 0x0001102A; }
        }

        public String SubnetMask
        {
            get { return Get<String>("SubnetMask"); }
            set { Set("SubnetMask", value); }
        }

        public static UInt32 SubnetMask_PropertyID
        {
            get { return 0x0001102B; }
        }

        public String Gateway
        {
            get { return Get<String>("Gateway"); }
            set { Set("Gateway", value); }
        }

        public static UInt32 Gateway_PropertyID
        {
            get { return 0x0001102C; }
        }

        public String DNSAddress1
        {
            get { return Get<String>("DNSAddress1"); }
            set { Set("DNSAddress1", value); }
        }

        public static UInt32 DNSAddress1_PropertyID
        {
            get { return 0x0001102D; }
        }

        public String DNSAddress2
        {
            get { return Get<String>("DNSAddress2"); }
            set { Set("DNSAddress2", value); }
        }

        public static UInt32 DNSAddress2_PropertyID
        {
            get { return 0x0001102E; }
        }
        public String DomainName
        {
            get { return Get<String>("DomainName"); }
            set { Set("DomainName", value); }
        }

        public static UInt32 DomainName_PropertyID
        {
            get { return 0x29000157; }
        }

        public UInt16 LinkStatus
        {
            get { return Get<UInt16>("LinkStatus"); }
            set { Set("LinkStatus", value); }
        }

        public static UInt32 LinkStatus_PropertyID
        {
            get { return 0x29000158; }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public static UInt32 MacAddress_PropertyID
        {
            get { return 0x29000159; }
        }
    }

    /// <summary>
    /// RoomR object EventAction of the protocol library.
    /// </summary>
    public partial class CEventAction : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1261; } }

        public CEventAction()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("EventID", 0x2900015A, 0);
            Child<CCommand>("EventCommand");
        }

        public CEventAction(CEventAction other) : this()
        {
            SetValues(other);
        }

        public CEventAction(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public UInt32 EventID
        {
            get { return Get<UInt32>("EventID"); }
            set { Set("EventID", value); }
        }

        public static UInt32 EventID_PropertyID
        {
            get { return 0x2900015A; }
        }

        public CCommand EventCommand
        {
            get { return GetChild<CCommand>("EventCommand"); }
            set { SetChild("EventCommand", value); }
        }
    }

    /// <summary>
    /// RoomR object ExpDanteInput of the protocol library.
    /// </summary>
    public partial class CExpDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1262; } }

        public CExpDanteInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CExpDanteInput(CExpDanteInput other) : this()
        {
            SetValues(other);
        }

        public CExpDanteInput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object ExpDanteOutput of the protocol library.
    /// </summary>
    public partial class CExpDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1263; } }

        public CExpDanteOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CExpDanteOutput(CExpDanteOutput other) : this()
        {
            SetValues(other);
        }

        public CExpDanteOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object FVAnnotation of the protocol library.
    /// </summary>
    public partial class CFVAnnotation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1264; } }

        public CFVAnnotation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFVAnnotation(CFVAnnotation other) : this()
        {
            SetValues(other);
        }

        public CFVAnnotation(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object FVExpansionState of the protocol library.
    /// </summary>
    public partial class CFVExpansionState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1265; } }

        public CFVExpansionState()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFVExpansionState(CFVExpansionState other) : this()
        {
            SetValues(other);
        }

        public CFVExpansionState(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object FVHideRoute of the protocol library.
    /// </summary>
    public partial class CFVHideRoute : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1266; } }

        public CFVHideRoute()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFVHideRoute(CFVHideRoute other) : this()
        {
            SetValues(other);
        }

        public CFVHideRoute(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object FVPosition of the protocol library.
    /// </summary>
    public partial class CFVPosition : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1267; } }

        public CFVPosition()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFVPosition(CFVPosition other) : this()
        {
            SetValues(other);
        }

        public CFVPosition(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object FVSize of the protocol library.
    /// </summary>
    public partial class CFVSize : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1268; } }

        public CFVSize()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFVSize(CFVSize other) : this()
        {
            SetValues(other);
        }

        public CFVSize(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Fader of the protocol library.
    /// </summary>
    public partial class CFader : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1013; } }

        public CFader()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CFader(CFader other) : this()
        {
            SetValues(other);
        }

        public CFader(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object FeedbackElimination of the protocol library.
    /// </summary>
    public partial class CFeedbackElimination : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1022; } }

        public CFeedbackElimination()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFeedbackElimination(CFeedbackElimination other) : this()
        {
            SetValues(other);
        }

        public CFeedbackElimination(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object FeedbackNotch of the protocol library.
    /// </summary>
    public partial class CFeedbackNotch : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1271; } }

        public CFeedbackNotch()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFeedbackNotch(CFeedbackNotch other) : this()
        {
            SetValues(other);
        }

        public CFeedbackNotch(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Reply that carries a file.
    /// </summary>
    public partial class CFileContainer : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FileContainer; } }

        public CFileContainer()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CFileContainer(CFileContainer other) : this()
        {
            SetValues(other);
        }

        public CFileContainer(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.FileContainer; }
        }
    }

    /// <summary>
    /// RoomR object Filter of the protocol library.
    /// </summary>
    public partial class CFilter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1010; } }

        public CFilter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CFilter(CFilter other) : this()
        {
            SetValues(other);
        }

        public CFilter(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object GLink of the protocol library.
    /// </summary>
    public class CGLink : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1274; } }

        public CGLink()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CGLink(CGLink other) : this()
        {
            SetValues(other);
        }

        public CGLink(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object GPIOPin of the protocol library.
    /// </summary>
    public partial class CGPIOPin : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1275; } }

        public CGPIOPin()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<EGPIOPinTypes>("GPIOPinType", 0x2900015E, 0);
            Property<UInt32>("IDofDevice", 0x2900015F, 0);
        }

        public CGPIOPin(CGPIOPin other) : this()
        {
            SetValues(other);
        }

        public CGPIOPin(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public EGPIOPinTypes GPIOPinType
        {
            get { return Get<EGPIOPinTypes>("GPIOPinType"); }
            set { Set("GPIOPinType", value); }
        }

        /// <summary>
        /// The pin's use, numbered as Common's EGPIOPinType.
        /// </summary>
        public enum EGPIOPinTypes : ushort
        {
            Input = 4,
        }

        public static UInt32 GPIOPinType_PropertyID
        {
            get { return 0x2900015E; }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x2900015F; }
        }
    }

    /// <summary>
    /// RoomR object GPIOProps of the protocol library.
    /// </summary>
    public class CGPIOProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1276; } }

        public CGPIOProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CGPIOProps(CGPIOProps other) : this()
        {
            SetValues(other);
        }

        public CGPIOProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object GRDevice of the protocol library.
    /// </summary>
    public partial class CGRDevice : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1277; } }

        public CGRDevice()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("ObjectID", 0x00011032, 0);
        }

        public CGRDevice(CGRDevice other) : this()
        {
            SetValues(other);
        }

        public CGRDevice(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public UInt32 ObjectID
        {
            get { return Get<UInt32>("ObjectID"); }
            set { Set("ObjectID", value); }
        }

        public static UInt32 ObjectID_PropertyID
        {
            get { return 0x00011032; }
        }
    }

    /// <summary>
    /// RoomR object Gate of the protocol library.
    /// </summary>
    public partial class CGate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1035; } }

        public CGate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CGate(CGate other) : this()
        {
            SetValues(other);
        }

        public CGate(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object GatePresence of the protocol library.
    /// </summary>
    public partial class CGatePresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1279; } }

        public CGatePresence()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CGatePresence(CGatePresence other) : this()
        {
            SetValues(other);
        }

        public CGatePresence(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object GatingGroup of the protocol library.
    /// </summary>
    public partial class CGatingGroup : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1280; } }

        public CGatingGroup()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CGatingGroup(CGatingGroup other) : this()
        {
            SetValues(other);
        }

        public CGatingGroup(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command GatingGroupMembership of the protocol.
    /// </summary>
    public partial class CGatingGroupMembership : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GatingGroupMembership; } }

        public CGatingGroupMembership()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<bool>("AddToList", 0x29000168, false);
            Property<UInt32>("GroupID", 0x29000169, 0);
        }

        public CGatingGroupMembership(CGatingGroupMembership other) : this()
        {
            SetValues(other);
        }

        public CGatingGroupMembership(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.GatingGroupMembership; }
        }
        public bool AddToList
        {
            get { return Get<bool>("AddToList"); }
            set { Set("AddToList", value); }
        }

        public static UInt32 AddToList_PropertyID
        {
            get { return 0x29000168; }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public static UInt32 GroupID_PropertyID
        {
            get { return 0x29000169; }
        }
    }

    /// <summary>
    /// RoomR object GatingGroupProps of the protocol library.
    /// </summary>
    public partial class CGatingGroupProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1041; } }

        public CGatingGroupProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("GatingGroupID", 0x2900016B, 0);
            ChildArray<CIDList>("MicIDs");
        }

        public CGatingGroupProps(CGatingGroupProps other) : this()
        {
            SetValues(other);
        }

        public CGatingGroupProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public UInt32 GatingGroupID
        {
            get { return Get<UInt32>("GatingGroupID"); }
            set { Set("GatingGroupID", value); }
        }

        public static UInt32 GatingGroupID_PropertyID
        {
            get { return 0x2900016B; }
        }

        public CIDList[] MicIDs
        {
            get { return GetArray<CIDList>("MicIDs"); }
            set { SetArray("MicIDs", value); }
        }
    }

    /// <summary>
    /// RoomR object GlobalSystem of the protocol library.
    /// </summary>
    public class CGlobalSystem : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1283; } }

        public CGlobalSystem()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CGlobalSystem(CGlobalSystem other) : this()
        {
            SetValues(other);
        }

        public CGlobalSystem(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command GpioOutputPinUpdate of the protocol.
    /// </summary>
    public partial class CGpioOutputPinUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GpioOutputPinUpdate; } }

        public CGpioOutputPinUpdate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CGpioOutputPinUpdate(CGpioOutputPinUpdate other) : this()
        {
            SetValues(other);
        }

        public CGpioOutputPinUpdate(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.GpioOutputPinUpdate; }
        }
    }

    /// <summary>
    /// RoomR object GraphicEqualizer of the protocol library.
    /// </summary>
    public partial class CGraphicEqualizer : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1026; } }

        public CGraphicEqualizer()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CGraphicEqualizer(CGraphicEqualizer other) : this()
        {
            SetValues(other);
        }

        public CGraphicEqualizer(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command HeartBeat of the protocol.
    /// </summary>
    public partial class CHeartBeat : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HeartBeat; } }

        public CHeartBeat()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CHeartBeat(CHeartBeat other) : this()
        {
            SetValues(other);
        }

        public CHeartBeat(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.HeartBeat; }
        }
    }

    /// <summary>
    /// Command HornFilterCmd of the protocol.
    /// </summary>
    public partial class CHornFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HornFilterCmd; } }

        public CHornFilterCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CHornFilterCmd(CHornFilterCmd other) : this()
        {
            SetValues(other);
        }

        public CHornFilterCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.HornFilterCmd; }
        }
    }

    /// <summary>
    /// RoomR object HuddleAuxReceive of the protocol library.
    /// </summary>
    public partial class CHuddleAuxReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1149; } }

        public CHuddleAuxReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CHuddleAuxReceive(CHuddleAuxReceive other) : this()
        {
            SetValues(other);
        }

        public CHuddleAuxReceive(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object HuddleAuxTransmit of the protocol library.
    /// </summary>
    public partial class CHuddleAuxTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1150; } }

        public CHuddleAuxTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CHuddleAuxTransmit(CHuddleAuxTransmit other) : this()
        {
            SetValues(other);
        }

        public CHuddleAuxTransmit(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object HuddleCompressor of the protocol library.
    /// </summary>
    public partial class CHuddleCompressor : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1290; } }

        public CHuddleCompressor()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CHuddleCompressor(CHuddleCompressor other) : this()
        {
            SetValues(other);
        }

        public CHuddleCompressor(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object HuddleDeviceProps of the protocol library.
    /// </summary>
    public partial class CHuddleDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1291; } }

        public CHuddleDeviceProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("EnableFTP", 0x29000174, false);
            Property<Byte>("LocateTimeout", 0x29000110, 0);
            Property<String>("VirtualDID", 0x2900014D, "");
        }

        public CHuddleDeviceProps(CHuddleDeviceProps other) : this()
        {
            SetValues(other);
        }

        public CHuddleDeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public bool EnableFTP
        {
            get { return Get<bool>("EnableFTP"); }
            set { Set("EnableFTP", value); }
        }

        public static UInt32 EnableFTP_PropertyID
        {
            get { return 0x29000174; }
        }

        public Byte LocateTimeout
        {
            get { return Get<Byte>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public static UInt32 LocateTimeout_PropertyID
        {
            get { return 0x29000110; }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public static UInt32 VirtualDID_PropertyID
        {
            get { return 0x2900014D; }
        }
    }

    /// <summary>
    /// RoomR object HuddleLineInput of the protocol library.
    /// </summary>
    public partial class CHuddleLineInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1153; } }

        public CHuddleLineInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Child<CSignalGenerator>("SignalGenerator");
        }

        public CHuddleLineInput(CHuddleLineInput other) : this()
        {
            SetValues(other);
        }

        public CHuddleLineInput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return GetChild<CSignalGenerator>("SignalGenerator"); }
            set { SetChild("SignalGenerator", value); }
        }
    }

    /// <summary>
    /// RoomR object HuddleMicrophone of the protocol library.
    /// </summary>
    public partial class CHuddleMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1151; } }

        public CHuddleMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AgcAlcMode", 0x29000175, 0);
            Property<Byte>("CoarseGain", 0x000000E7, 0);
            Property<Byte>("EchoCancelEnable", 0x29000176, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("NonLinearProcessing", 0x2900010F, 0);
            Property<Byte>("PhantomPowerEnable", 0x29000106, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0x29000177, 0);
            Property<Byte>("PushToTalkEnable", 0x29000178, 0);
            Property<decimal>("PushToTalkThreshold", 0x29000179, 0m);
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            Child<CSignalGenerator>("SignalGenerator");
            ChildArray<CFilter>("Filter");
        }

        public CHuddleMicrophone(CHuddleMicrophone other) : this()
        {
            SetValues(other);
        }

        public CHuddleMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public static UInt32 AgcAlcMode_PropertyID
        {
            get { return 0x29000175; }
        }

        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public static UInt32 CoarseGain_PropertyID
        {
            get { return 0x000000E7; }
        }

        public Byte EchoCancelEnable
        {
            get { return Get<Byte>("EchoCancelEnable"); }
            set { Set("EchoCancelEnable", value); }
        }

        public static UInt32 EchoCancelEnable_PropertyID
        {
            get { return 0x29000176; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public static UInt32 NonLinearProcessing_PropertyID
        {
            get { return 0x2900010F; }
        }

        public Byte PhantomPowerEnable
        {
            get { return Get<Byte>("PhantomPowerEnable"); }
            set { Set("PhantomPowerEnable", value); }
        }

        public static UInt32 PhantomPowerEnable_PropertyID
        {
            get { return 0x29000106; }
        }

        public Byte PowerAmpAdaptiveModeEnable
        {
            get { return Get<Byte>("PowerAmpAdaptiveModeEnable"); }
            set { Set("PowerAmpAdaptiveModeEnable", value); }
        }

        public static UInt32 PowerAmpAdaptiveModeEnable_PropertyID
        {
            get { return 0x29000177; }
        }

        public Byte PushToTalkEnable
        {
            get { return Get<Byte>("PushToTalkEnable"); }
            set { Set("PushToTalkEnable", value); }
        }

        public static UInt32 PushToTalkEnable_PropertyID
        {
            get { return 0x29000178; }
        }

        public decimal PushToTalkThreshold
        {
            get { return Get<decimal>("PushToTalkThreshold"); }
            set { Set("PushToTalkThreshold", value); }
        }

        public static UInt32 PushToTalkThreshold_PropertyID
        {
            get { return 0x29000179; }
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

        public CSignalGenerator SignalGenerator
        {
            get { return GetChild<CSignalGenerator>("SignalGenerator"); }
            set { SetChild("SignalGenerator", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object HuddleOutput of the protocol library.
    /// </summary>
    public partial class CHuddleOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1152; } }

        public CHuddleOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("Polarity", 0x29000119, 0);
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
        }

        public CHuddleOutput(CHuddleOutput other) : this()
        {
            SetValues(other);
        }

        public CHuddleOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public static UInt32 Polarity_PropertyID
        {
            get { return 0x29000119; }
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
    }

    /// <summary>
    /// RoomR object HuddleProcBlock of the protocol library.
    /// </summary>
    public partial class CHuddleProcBlock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1157; } }

        public CHuddleProcBlock()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Child<CDelay>("DelayObject");
            Child<CHuddleCompressor>("HuddleCompressor");
            ChildArray<CFilter>("Filter");
        }

        public CHuddleProcBlock(CHuddleProcBlock other) : this()
        {
            SetValues(other);
        }

        public CHuddleProcBlock(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public CDelay DelayObject
        {
            get { return GetChild<CDelay>("DelayObject"); }
            set { SetChild("DelayObject", value); }
        }

        public CHuddleCompressor HuddleCompressor
        {
            get { return GetChild<CHuddleCompressor>("HuddleCompressor"); }
            set { SetChild("HuddleCompressor", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// RoomR object HuddleSpeakerOutput of the protocol library.
    /// </summary>
    public partial class CHuddleSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1154; } }

        public CHuddleSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("Polarity", 0x29000119, 0);
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
        }

        public CHuddleSpeakerOutput(CHuddleSpeakerOutput other) : this()
        {
            SetValues(other);
        }

        public CHuddleSpeakerOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public static UInt32 Polarity_PropertyID
        {
            get { return 0x29000119; }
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
    }

    /// <summary>
    /// RoomR object IDList of the protocol library.
    /// </summary>
    public class CIDList : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1297; } }

        public CIDList()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CIDList(CIDList other) : this()
        {
            SetValues(other);
        }

        public CIDList(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object IDPair of the protocol library.
    /// </summary>
    public partial class CIDPair : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1298; } }

        public CIDPair()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CIDPair(CIDPair other) : this()
        {
            SetValues(other);
        }

        public CIDPair(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command Identify of the protocol.
    /// </summary>
    public partial class CIdentify : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Identify; } }

        public CIdentify()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<bool>("Query", 0x2900017B, false);
            Property<String>("SerialNumber", 0x29000108, "");
        }

        public CIdentify(CIdentify other) : this()
        {
            SetValues(other);
        }

        public CIdentify(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.Identify; }
        }

        public bool Query
        {
            get { return Get<bool>("Query"); }
            set { Set("Query", value); }
        }

        public static UInt32 Query_PropertyID
        {
            get { return 0x2900017B; }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x29000108; }
        }
    }

    /// <summary>
    /// RoomR object Input of the protocol library.
    /// </summary>
    public partial class CInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1300; } }

        public CInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CInput(CInput other) : this()
        {
            SetValues(other);
        }

        public CInput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object KernelRoomChannel of the protocol library.
    /// </summary>
    public partial class CKernelRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1301; } }

        public CKernelRoomChannel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CKernelRoomChannel(CKernelRoomChannel other) : this()
        {
            SetValues(other);
        }

        public CKernelRoomChannel(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Limiter of the protocol library.
    /// </summary>
    public partial class CLimiter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1028; } }

        public CLimiter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CLimiter(CLimiter other) : this()
        {
            SetValues(other);
        }

        public CLimiter(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object LogicalComponent of the protocol library.
    /// </summary>
    public partial class CLogicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1303; } }

        public CLogicalComponent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CLogicalComponent(CLogicalComponent other) : this()
        {
            SetValues(other);
        }

        public CLogicalComponent(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command MacroDelay of the protocol.
    /// </summary>
    public partial class CMacroDelay : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MacroDelay; } }

        public CMacroDelay()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CMacroDelay(CMacroDelay other) : this()
        {
            SetValues(other);
        }

        public CMacroDelay(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.MacroDelay; }
        }
    }

    /// <summary>
    /// Command MacroDelaySec of the protocol.
    /// </summary>
    public partial class CMacroDelaySec : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MacroDelaySec; } }

        public CMacroDelaySec()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<UInt16>("Delay", 0x2900017D, 0);
        }

        public CMacroDelaySec(CMacroDelaySec other) : this()
        {
            SetValues(other);
        }

        public CMacroDelaySec(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.MacroDelaySec; }
        }
        public UInt16 Delay
        {
            get { return Get<UInt16>("Delay"); }
            set { Set("Delay", value); }
        }

        public static UInt32 Delay_PropertyID
        {
            get { return 0x2900017D; }
        }
    }

    /// <summary>
    /// Command MatrixCmd of the protocol.
    /// </summary>
    public partial class CMatrixCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MatrixCmd; } }

        public CMatrixCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<String>("InputGroupName", 0x00000004, "");
            Property<String>("OutputGroupName", 0x00000005, "");
            Child<CCrosspoint>("Crosspoint");
            Property<bool>("Query", 0x2900017B, false);
        }

        public CMatrixCmd(CMatrixCmd other) : this()
        {
            SetValues(other);
        }

        public CMatrixCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public String InputGroupName
        {
            get { return Get<String>("InputGroupName"); }
            set { Set("InputGroupName", value); }
        }

        public static UInt32 InputGroupName_PropertyID
        {
            get { return 0x00000004; }
        }

        public String OutputGroupName
        {
            get { return Get<String>("OutputGroupName"); }
            set { Set("OutputGroupName", value); }
        }

        public static UInt32 OutputGroupName_PropertyID
        {
            get { return 0x00000005; }
        }

        public CCrosspoint Crosspoint
        {
            get { return GetChild<CCrosspoint>("Crosspoint"); }
            set { SetChild("Crosspoint", value); }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.MatrixCmd; }
        }
        /// <summary>
        /// What a matrix command sets; the converters name the reference crosspoint kind.
        /// </summary>
        public enum CommandTypeEnum : byte
        {
            SetCrosspoint = 0,
            SetCrosspointRef = 1,
        }

        public bool Query
        {
            get { return Get<bool>("Query"); }
            set { Set("Query", value); }
        }

        public static UInt32 Query_PropertyID
        {
            get { return 0x2900017B; }
        }
    }

    /// <summary>
    /// RoomR object Meter of the protocol library.
    /// </summary>
    public partial class CMeter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1307; } }

        public CMeter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CMeter(CMeter other) : this()
        {
            SetValues(other);
        }

        public CMeter(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object MicDelay of the protocol library.
    /// </summary>
    public partial class CMicDelay : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1165; } }

        public CMicDelay()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CMicDelay(CMicDelay other) : this()
        {
            SetValues(other);
        }

        public CMicDelay(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Microphone of the protocol library.
    /// </summary>
    public partial class CMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1004; } }

        public CMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AgcAlcMode", 0x29000175, 0);
            Property<UInt32>("ChannelSourceID", 0x000000E9, 0);
            Property<Byte>("CoarseGain", 0x000000E7, 0);
            Property<Byte>("EchoCancelEnable", 0x29000176, 0);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("NonLinearProcessing", 0x2900010F, 0);
            Property<Byte>("PhantomPowerEnable", 0x29000106, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0x29000177, 0);
            Property<Byte>("PushToTalkEnable", 0x29000178, 0);
            Property<decimal>("PushToTalkThreshold", 0x29000179, 0m);
            Child<CMicDelay>("MicDelay");
        }

        public CMicrophone(CMicrophone other) : this()
        {
            SetValues(other);
        }

        public CMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public static UInt32 AgcAlcMode_PropertyID
        {
            get { return 0x29000175; }
        }

        public UInt32 ChannelSourceID
        {
            get { return Get<UInt32>("ChannelSourceID"); }
            set { Set("ChannelSourceID", value); }
        }

        public static UInt32 ChannelSourceID_PropertyID
        {
            get { return 0x000000E9; }
        }

        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public static UInt32 CoarseGain_PropertyID
        {
            get { return 0x000000E7; }
        }

        public Byte EchoCancelEnable
        {
            get { return Get<Byte>("EchoCancelEnable"); }
            set { Set("EchoCancelEnable", value); }
        }

        public static UInt32 EchoCancelEnable_PropertyID
        {
            get { return 0x29000176; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        public static UInt32 NonLinearProcessing_PropertyID
        {
            get { return 0x2900010F; }
        }

        public Byte PhantomPowerEnable
        {
            get { return Get<Byte>("PhantomPowerEnable"); }
            set { Set("PhantomPowerEnable", value); }
        }

        public static UInt32 PhantomPowerEnable_PropertyID
        {
            get { return 0x29000106; }
        }

        public Byte PowerAmpAdaptiveModeEnable
        {
            get { return Get<Byte>("PowerAmpAdaptiveModeEnable"); }
            set { Set("PowerAmpAdaptiveModeEnable", value); }
        }

        public static UInt32 PowerAmpAdaptiveModeEnable_PropertyID
        {
            get { return 0x29000177; }
        }

        public Byte PushToTalkEnable
        {
            get { return Get<Byte>("PushToTalkEnable"); }
            set { Set("PushToTalkEnable", value); }
        }

        public static UInt32 PushToTalkEnable_PropertyID
        {
            get { return 0x29000178; }
        }

        public decimal PushToTalkThreshold
        {
            get { return Get<decimal>("PushToTalkThreshold"); }
            set { Set("PushToTalkThreshold", value); }
        }

        public static UInt32 PushToTalkThreshold_PropertyID
        {
            get { return 0x29000179; }
        }

        public CMicDelay MicDelay
        {
            get { return GetChild<CMicDelay>("MicDelay"); }
            set { SetChild("MicDelay", value); }
        }
    }

    /// <summary>
    /// RoomR object MixerBlock of the protocol library.
    /// </summary>
    public class CMixerBlock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1310; } }

        public CMixerBlock()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CMixerBlock(CMixerBlock other) : this()
        {
            SetValues(other);
        }

        public CMixerBlock(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object NoiseCancellation of the protocol library.
    /// </summary>
    public partial class CNoiseCancellation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1036; } }

        public CNoiseCancellation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            // SellaTia (firmware 4) converter
            Property<byte>("NoiseCancellationDepth", 0x00018163, 0);
        }

        public CNoiseCancellation(CNoiseCancellation other) : this()
        {
            SetValues(other);
        }

        public CNoiseCancellation(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public byte NoiseCancellationDepth
        {
            get { return Get<byte>("NoiseCancellationDepth"); }
            set { Set("NoiseCancellationDepth", value); }
        }

        public static UInt32 NoiseCancellationDepth_PropertyID
        {
            get { return 0x00018163; }
        }
    }

    /// <summary>
    /// RoomR object NoiseCancellation2 of the protocol library.
    /// </summary>
    public class CNoiseCancellation2 : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1312; } }

        public CNoiseCancellation2()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CNoiseCancellation2(CNoiseCancellation2 other) : this()
        {
            SetValues(other);
        }

        public CNoiseCancellation2(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object NoiseGate of the protocol library.
    /// </summary>
    public class CNoiseGate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1313; } }

        public CNoiseGate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CNoiseGate(CNoiseGate other) : this()
        {
            SetValues(other);
        }

        public CNoiseGate(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Output of the protocol library.
    /// </summary>
    public partial class COutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1005; } }

        public COutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("ChannelDeliveryID", 0x00010258, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("MicLineSwitch", 0x29000187, 0);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("Polarity", 0x29000119, 0);
        }

        public COutput(COutput other) : this()
        {
            SetValues(other);
        }

        public COutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public UInt32 ChannelDeliveryID
        {
            get { return Get<UInt32>("ChannelDeliveryID"); }
            set { Set("ChannelDeliveryID", value); }
        }

        public static UInt32 ChannelDeliveryID_PropertyID
        {
            get { return 0x00010258; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        // MacroCommandCompiler: the range and step (dB) of PropertyChannels' OutputVM, and the precision
        // its macro compiler reads for the gain
        public static Decimal Gain_Min { get { return -65m; } }
        public static Decimal Gain_Max { get { return 20m; } }
        public static Decimal Gain_Increment { get { return 0.5m; } }
        public static Byte Gain_Precision { get { return 1; } }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte MicLineSwitch
        {
            get { return Get<Byte>("MicLineSwitch"); }
            set { Set("MicLineSwitch", value); }
        }

        public static UInt32 MicLineSwitch_PropertyID
        {
            get { return 0x29000187; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public static UInt32 Polarity_PropertyID
        {
            get { return 0x29000119; }
        }
    }

    /// <summary>
    /// RoomR object OutputGR of the protocol library.
    /// </summary>
    public partial class COutputGR : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1315; } }

        public COutputGR()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("MicLineSwitch", 0x29000187, 0);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("Polarity", 0x29000119, 0);
        }

        public COutputGR(COutputGR other) : this()
        {
            SetValues(other);
        }

        public COutputGR(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte MicLineSwitch
        {
            get { return Get<Byte>("MicLineSwitch"); }
            set { Set("MicLineSwitch", value); }
        }

        public static UInt32 MicLineSwitch_PropertyID
        {
            get { return 0x29000187; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public static UInt32 Polarity_PropertyID
        {
            get { return 0x29000119; }
        }
    }

    /// <summary>
    /// RoomR object OutputRef of the protocol library.
    /// </summary>
    public partial class COutputRef : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1316; } }

        public COutputRef()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public COutputRef(COutputRef other) : this()
        {
            SetValues(other);
        }

        public COutputRef(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCpt of the protocol library.
    /// </summary>
    public partial class COutputRefCpt : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1317; } }

        public COutputRefCpt()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public COutputRefCpt(COutputRefCpt other) : this()
        {
            SetValues(other);
        }

        public COutputRefCpt(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object OutputRefCustomTracker of the protocol library.
    /// </summary>
    public partial class COutputRefCustomTracker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1318; } }

        public COutputRefCustomTracker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public COutputRefCustomTracker(COutputRefCustomTracker other) : this()
        {
            SetValues(other);
        }

        public COutputRefCustomTracker(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object OutputRefProps of the protocol library.
    /// </summary>
    public partial class COutputRefProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1319; } }

        public COutputRefProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public COutputRefProps(COutputRefProps other) : this()
        {
            SetValues(other);
        }

        public COutputRefProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object PLinkDeviceAllocation of the protocol library.
    /// </summary>
    public partial class CPLinkDeviceAllocation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1320; } }

        public CPLinkDeviceAllocation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CPLinkDeviceAllocation(CPLinkDeviceAllocation other) : this()
        {
            SetValues(other);
        }

        public CPLinkDeviceAllocation(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Notification that a partition preset has been recalled.
    /// </summary>
    public partial class CPartitionPresetChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PartitionPresetChange; } }

        public CPartitionPresetChange()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<UInt32>("PresetID", 0x00000003, 0);
            Property<String>("PresetName", 0x00000004, "");
            Property<Byte>("PartitionActive", 0x2900018C, 0);
            Property<String>("PartitionName", 0x2900018D, "");
            Property<UInt16>("RoomID", 0x29000156, 0);
        }

        public CPartitionPresetChange(CPartitionPresetChange other) : this()
        {
            SetValues(other);
        }

        public CPartitionPresetChange(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public UInt32 PresetID
        {
            get { return Get<UInt32>("PresetID"); }
            set { Set("PresetID", value); }
        }

        public static UInt32 PresetID_PropertyID
        {
            get { return 0x00000003; }
        }

        public String PresetName
        {
            get { return Get<String>("PresetName"); }
            set { Set("PresetName", value); }
        }

        public static UInt32 PresetName_PropertyID
        {
            get { return 0x00000004; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.PartitionPresetChange; }
        }
        public Byte PartitionActive
        {
            get { return Get<Byte>("PartitionActive"); }
            set { Set("PartitionActive", value); }
        }

        public static UInt32 PartitionActive_PropertyID
        {
            get { return 0x2900018C; }
        }

        public String PartitionName
        {
            get { return Get<String>("PartitionName"); }
            set { Set("PartitionName", value); }
        }

        public static UInt32 PartitionName_PropertyID
        {
            get { return 0x2900018D; }
        }

        public UInt16 RoomID
        {
            get { return Get<UInt16>("RoomID"); }
            set { Set("RoomID", value); }
        }

        public static UInt32 RoomID_PropertyID
        {
            get { return 0x29000156; }
        }
    }

    /// <summary>
    /// RoomR object PartitionState of the protocol library.
    /// </summary>
    public class CPartitionState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1322; } }

        public CPartitionState()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CPartitionState(CPartitionState other) : this()
        {
            SetValues(other);
        }

        public CPartitionState(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object PhysicalComponent of the protocol library.
    /// </summary>
    public partial class CPhysicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1323; } }

        public CPhysicalComponent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt16>("DeviceType", 0x29000173, 0);
            Property<UInt32>("IDofDevice", 0x2900015F, 0);
            Property<String>("SecondaryName", 0x29000191, "");
        }

        public CPhysicalComponent(CPhysicalComponent other) : this()
        {
            SetValues(other);
        }

        public CPhysicalComponent(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public static UInt32 DeviceType_PropertyID
        {
            get { return 0x29000173; }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x2900015F; }
        }

        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }

        public static UInt32 SecondaryName_PropertyID
        {
            get { return 0x29000191; }
        }
    }

    /// <summary>
    /// RoomR object ProcBlock of the protocol library.
    /// </summary>
    public partial class CProcBlock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1012; } }

        public CProcBlock()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CProcBlock(CProcBlock other) : this()
        {
            SetValues(other);
        }

        public CProcBlock(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// Command RFScanCmd of the protocol.
    /// </summary>
    public partial class CRFScanCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.RFScanCmd; } }

        public CRFScanCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<Byte>("Enable", 0x2900016F, 0);
            Property<Byte[]>("SignalStrength", 0x29000192, new Byte[0]);
        }

        public CRFScanCmd(CRFScanCmd other) : this()
        {
            SetValues(other);
        }

        public CRFScanCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.RFScanCmd; }
        }
        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x2900016F; }
        }

        public Byte[] SignalStrength
        {
            get { return Get<Byte[]>("SignalStrength"); }
            set { Set("SignalStrength", value); }
        }

        public static UInt32 SignalStrength_PropertyID
        {
            get { return 0x29000192; }
        }
    }

    /// <summary>
    /// RoomR object RoomChannel of the protocol library.
    /// </summary>
    public partial class CRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1326; } }

        public CRoomChannel()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CRoomChannel(CRoomChannel other) : this()
        {
            SetValues(other);
        }

        public CRoomChannel(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object SMTP of the protocol library.
    /// </summary>
    public partial class CSMTP : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1327; } }

        public CSMTP()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("EmailGroup", 0x290001E9, "");
            Property<String>("EmailRoute", 0x290001EA, "");
            Property<bool>("UseSMTP", 0x290001EB, false);
        }

        public CSMTP(CSMTP other) : this()
        {
            SetValues(other);
        }

        public CSMTP(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public String EmailGroup
        {
            get { return Get<String>("EmailGroup"); }
            set { Set("EmailGroup", value); }
        }

        public static UInt32 EmailGroup_PropertyID
        {
            get { return 0x290001E9; }
        }

        public String EmailRoute
        {
            get { return Get<String>("EmailRoute"); }
            set { Set("EmailRoute", value); }
        }

        public static UInt32 EmailRoute_PropertyID
        {
            get { return 0x290001EA; }
        }

        public bool UseSMTP
        {
            get { return Get<bool>("UseSMTP"); }
            set { Set("UseSMTP", value); }
        }

        public static UInt32 UseSMTP_PropertyID
        {
            get { return 0x290001EB; }
        }
    }

    /// <summary>
    /// RoomR object SNMPSettings of the protocol library.
    /// </summary>
    public partial class CSNMPSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1328; } }

        public CSNMPSettings()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("ManagerIP", 0x290001EC, "");
            Property<Int32>("ManagerPort", 0x290001ED, 0);
            Property<String>("PrivateCommunity", 0x290001EE, "");
            Property<String>("PublicCommunity", 0x290001EF, "");
        }

        public CSNMPSettings(CSNMPSettings other) : this()
        {
            SetValues(other);
        }

        public CSNMPSettings(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public String ManagerIP
        {
            get { return Get<String>("ManagerIP"); }
            set { Set("ManagerIP", value); }
        }

        public static UInt32 ManagerIP_PropertyID
        {
            get { return 0x290001EC; }
        }

        public Int32 ManagerPort
        {
            get { return Get<Int32>("ManagerPort"); }
            set { Set("ManagerPort", value); }
        }

        public static UInt32 ManagerPort_PropertyID
        {
            get { return 0x290001ED; }
        }

        public String PrivateCommunity
        {
            get { return Get<String>("PrivateCommunity"); }
            set { Set("PrivateCommunity", value); }
        }

        public static UInt32 PrivateCommunity_PropertyID
        {
            get { return 0x290001EE; }
        }

        public String PublicCommunity
        {
            get { return Get<String>("PublicCommunity"); }
            set { Set("PublicCommunity", value); }
        }

        public static UInt32 PublicCommunity_PropertyID
        {
            get { return 0x290001EF; }
        }
    }

    /// <summary>
    /// RoomR object SerialPort of the protocol library.
    /// </summary>
    public partial class CSerialPort : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1329; } }

        public CSerialPort()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<byte>("BaudRate", 0x0001102F, 0);
            Property<byte>("Echo", 0x00011030, 0);
            Property<byte>("FlowControl", 0x00011031, 0);
            Property<Byte>("DataBits", 0x29000193, 0);
            Property<Byte>("Parity", 0x29000194, 0);
            Property<Byte>("StopBits", 0x29000195, 0);
        }

        public CSerialPort(CSerialPort other) : this()
        {
            SetValues(other);
        }

        public CSerialPort(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public byte BaudRate
        {
            get { return Get<byte>("BaudRate"); }
            set { Set("BaudRate", value); }
        }

        public static UInt32 BaudRate_PropertyID
        {
            get { return 0x0001102F; }
        }

        public byte Echo
        {
            get { return Get<byte>("Echo"); }
            set { Set("Echo", value); }
        }

        public static UInt32 Echo_PropertyID
        {
            get { return 0x00011030; }
        }

        public byte FlowControl
        {
            get { return Get<byte>("FlowControl"); }
            set { Set("FlowControl", value); }
        }

        public static UInt32 FlowControl_PropertyID
        {
            get { return 0x00011031; }
        }
        public Byte DataBits
        {
            get { return Get<Byte>("DataBits"); }
            set { Set("DataBits", value); }
        }

        public static UInt32 DataBits_PropertyID
        {
            get { return 0x29000193; }
        }

        public Byte Parity
        {
            get { return Get<Byte>("Parity"); }
            set { Set("Parity", value); }
        }

        public static UInt32 Parity_PropertyID
        {
            get { return 0x29000194; }
        }

        public Byte StopBits
        {
            get { return Get<Byte>("StopBits"); }
            set { Set("StopBits", value); }
        }

        public static UInt32 StopBits_PropertyID
        {
            get { return 0x29000195; }
        }
    }

    /// <summary>
    /// Command SetRelativeValue of the protocol.
    /// </summary>
    public partial class CSetRelativeValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetRelativeValue; } }

        public CSetRelativeValue()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<UInt32>("PropertyID", 0x00000003, 0);
        }

        public CSetRelativeValue(CSetRelativeValue other) : this()
        {
            SetValues(other);
        }

        public CSetRelativeValue(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public static UInt32 PropertyID_PropertyID
        {
            get { return 0x00000003; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.SetRelativeValue; }
        }
    }

    /// <summary>
    /// RoomR object SignalGenerator of the protocol library.
    /// </summary>
    public partial class CSignalGenerator : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1020; } }

        public CSignalGenerator()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Amplitude", 0x290001F0, 0m);
            Property<Byte>("Enable", 0x2900016F, 0);
            Property<decimal>("Frequency", 0x29000170, 0m);
            Property<Byte>("SignalGeneratorType", 0x290001F1, 0);
        }

        // PropertyChannels: the ranges and steps the signal generator panel offers, as the
        // IxteLix protocol's signal generator gives them
        public static Decimal Frequency_Min { get { return 20.00M; } }
        public static Decimal Frequency_Max { get { return 20000.00M; } }
        public static Decimal Frequency_Increment { get { return 0.01M; } }
        public static Decimal Amplitude_Min { get { return -60.00M; } }
        public static Decimal Amplitude_Max { get { return 20.00M; } }
        public static Decimal Amplitude_Increment { get { return 1.00M; } }

        public CSignalGenerator(CSignalGenerator other) : this()
        {
            SetValues(other);
        }

        public CSignalGenerator(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Amplitude
        {
            get { return Get<decimal>("Amplitude"); }
            set { Set("Amplitude", value); }
        }

        public static UInt32 Amplitude_PropertyID
        {
            get { return 0x290001F0; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x2900016F; }
        }

        public decimal Frequency
        {
            get { return Get<decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public static UInt32 Frequency_PropertyID
        {
            get { return 0x29000170; }
        }

        public Byte SignalGeneratorType
        {
            get { return Get<Byte>("SignalGeneratorType"); }
            set { Set("SignalGeneratorType", value); }
        }

        public static UInt32 SignalGeneratorType_PropertyID
        {
            get { return 0x290001F1; }
        }
    }

    /// <summary>
    /// Command SignalGeneratorCmd of the protocol.
    /// </summary>
    public partial class CSignalGeneratorCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SignalGeneratorCmd; } }

        public CSignalGeneratorCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CSignalGeneratorCmd(CSignalGeneratorCmd other) : this()
        {
            SetValues(other);
        }

        public CSignalGeneratorCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.SignalGeneratorCmd; }
        }
    }

    /// <summary>
    /// RoomR object SoundMask of the protocol library.
    /// </summary>
    public class CSoundMask : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1333; } }

        public CSoundMask()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CSoundMask(CSoundMask other) : this()
        {
            SetValues(other);
        }

        public CSoundMask(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object SpeakerOutput of the protocol library.
    /// </summary>
    public partial class CSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1027; } }

        public CSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("Polarity", 0x29000119, 0);
        }

        public CSpeakerOutput(CSpeakerOutput other) : this()
        {
            SetValues(other);
        }

        public CSpeakerOutput(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }

        public static UInt32 Polarity_PropertyID
        {
            get { return 0x29000119; }
        }
    }

    /// <summary>
    /// Notification that the stack of devices has changed.
    /// </summary>
    public partial class CStackChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackChanged; } }

        public CStackChanged()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
            Property<UInt16>("DeviceType", 0x29000173, 0);
            Property<Byte>("StackChangedEvent", 0x29000198, 0);
        }

        public CStackChanged(CStackChanged other) : this()
        {
            SetValues(other);
        }

        public CStackChanged(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.StackChanged; }
        }
        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public static UInt32 DeviceType_PropertyID
        {
            get { return 0x29000173; }
        }

        public Byte StackChangedEvent
        {
            get { return Get<Byte>("StackChangedEvent"); }
            set { Set("StackChangedEvent", value); }
        }

        public static UInt32 StackChangedEvent_PropertyID
        {
            get { return 0x29000198; }
        }
    }

    /// <summary>
    /// Command StackDateTimeCmd of the protocol.
    /// </summary>
    public partial class CStackDateTimeCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackDateTimeCmd; } }

        public CStackDateTimeCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CStackDateTimeCmd(CStackDateTimeCmd other) : this()
        {
            SetValues(other);
        }

        public CStackDateTimeCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.StackDateTimeCmd; }
        }
    }

    /// <summary>
    /// RoomR object StackSettings of the protocol library.
    /// </summary>
    public partial class CStackSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1337; } }

        public CStackSettings()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("HighChannelCLinkCount", 0x2900019B, 0);
            Property<String>("NTP_Server1", 0x2900019C, "");
            Property<String>("NTP_Server2", 0x2900019D, "");
            Property<String>("NtpClockMaster", 0x2900019E, "");
            Property<String>("Password", 0x29000122, "");
            Property<String>("StackName", 0x2900019F, "");
            Property<String>("TimeZone", 0x290001A0, "");
            Property<bool>("UseDaylightSavings", 0x290001A1, false);
            Property<String>("UserName", 0x290001A2, "");
            Child<CSMTP>("SMTP");
            Child<CSNMPSettings>("SNMPSettings");
        }

        public CStackSettings(CStackSettings other) : this()
        {
            SetValues(other);
        }

        public CStackSettings(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte HighChannelCLinkCount
        {
            get { return Get<Byte>("HighChannelCLinkCount"); }
            set { Set("HighChannelCLinkCount", value); }
        }

        public static UInt32 HighChannelCLinkCount_PropertyID
        {
            get { return 0x2900019B; }
        }

        public String NTP_Server1
        {
            get { return Get<String>("NTP_Server1"); }
            set { Set("NTP_Server1", value); }
        }

        public static UInt32 NTP_Server1_PropertyID
        {
            get { return 0x2900019C; }
        }

        public String NTP_Server2
        {
            get { return Get<String>("NTP_Server2"); }
            set { Set("NTP_Server2", value); }
        }

        public static UInt32 NTP_Server2_PropertyID
        {
            get { return 0x2900019D; }
        }

        public String NtpClockMaster
        {
            get { return Get<String>("NtpClockMaster"); }
            set { Set("NtpClockMaster", value); }
        }

        public static UInt32 NtpClockMaster_PropertyID
        {
            get { return 0x2900019E; }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public static UInt32 Password_PropertyID
        {
            get { return 0x29000122; }
        }

        public String StackName
        {
            get { return Get<String>("StackName"); }
            set { Set("StackName", value); }
        }

        public static UInt32 StackName_PropertyID
        {
            get { return 0x2900019F; }
        }

        public String TimeZone
        {
            get { return Get<String>("TimeZone"); }
            set { Set("TimeZone", value); }
        }

        public static UInt32 TimeZone_PropertyID
        {
            get { return 0x290001A0; }
        }

        public bool UseDaylightSavings
        {
            get { return Get<bool>("UseDaylightSavings"); }
            set { Set("UseDaylightSavings", value); }
        }

        public static UInt32 UseDaylightSavings_PropertyID
        {
            get { return 0x290001A1; }
        }

        public String UserName
        {
            get { return Get<String>("UserName"); }
            set { Set("UserName", value); }
        }

        public static UInt32 UserName_PropertyID
        {
            get { return 0x290001A2; }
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
    }

    /// <summary>
    /// RoomR object StandardMicrophone of the protocol library.
    /// </summary>
    public partial class CStandardMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1124; } }

        public CStandardMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AgcAlcMode", 0x29000175, 0);
            Property<UInt32>("ChannelSourceID", 0x000000E9, 0);
            Property<Byte>("CoarseGain", 0x000000E7, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("PhantomPowerEnable", 0x29000106, 0);
            Property<Byte>("PowerAmpAdaptiveModeEnable", 0x29000177, 0);
            Child<CMicDelay>("MicDelay");
        }

        public CStandardMicrophone(CStandardMicrophone other) : this()
        {
            SetValues(other);
        }

        public CStandardMicrophone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public static UInt32 AgcAlcMode_PropertyID
        {
            get { return 0x29000175; }
        }

        public UInt32 ChannelSourceID
        {
            get { return Get<UInt32>("ChannelSourceID"); }
            set { Set("ChannelSourceID", value); }
        }

        public static UInt32 ChannelSourceID_PropertyID
        {
            get { return 0x000000E9; }
        }

        public Byte CoarseGain
        {
            get { return Get<Byte>("CoarseGain"); }
            set { Set("CoarseGain", value); }
        }

        public static UInt32 CoarseGain_PropertyID
        {
            get { return 0x000000E7; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte PhantomPowerEnable
        {
            get { return Get<Byte>("PhantomPowerEnable"); }
            set { Set("PhantomPowerEnable", value); }
        }

        public static UInt32 PhantomPowerEnable_PropertyID
        {
            get { return 0x29000106; }
        }

        public Byte PowerAmpAdaptiveModeEnable
        {
            get { return Get<Byte>("PowerAmpAdaptiveModeEnable"); }
            set { Set("PowerAmpAdaptiveModeEnable", value); }
        }

        public static UInt32 PowerAmpAdaptiveModeEnable_PropertyID
        {
            get { return 0x29000177; }
        }

        public CMicDelay MicDelay
        {
            get { return GetChild<CMicDelay>("MicDelay"); }
            set { SetChild("MicDelay", value); }
        }
    }

    /// <summary>
    /// RoomR object Subroom of the protocol library.
    /// </summary>
    public partial class CSubroom : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1339; } }

        public CSubroom()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Left", 0x00011201, 0m);
            Property<decimal>("Top", 0x00011202, 0m);
            Property<decimal>("Right", 0x00011203, 0m);
            Property<decimal>("Bottom", 0x00011204, 0m);
            Property<bool>("IsBaseSubroom", 0x00011205, false);
            Property<UInt32>("NextAudioConfigID", 0x00011206, 0);
            Property<UInt32>("NextPresetID", 0x00011207, 0);
            Property<UInt32>("DefaultAudioConfigID", 0x00011208, 0);
            Property<bool>("IsActive", 0x00011209, false);
            Property<bool>("IsAvailable", 0x0001120A, true);
            ChildArray<CAudioConfiguration>("AudioConfigurations");
            ChildArray<CPreset>("Presets");
            ChildArray<CFVData>("FlowViewDataObjs");
            Property<bool>("IsAtomicSubroom", 0x290001A3, false);
        }

        public CSubroom(CSubroom other) : this()
        {
            SetValues(other);
        }

        public CSubroom(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public decimal Left
        {
            get { return Get<decimal>("Left"); }
            set { Set("Left", value); }
        }

        public static UInt32 Left_PropertyID
        {
            get { return 0x00011201; }
        }

        public decimal Top
        {
            get { return Get<decimal>("Top"); }
            set { Set("Top", value); }
        }

        public static UInt32 Top_PropertyID
        {
            get { return 0x00011202; }
        }

        public decimal Right
        {
            get { return Get<decimal>("Right"); }
            set { Set("Right", value); }
        }

        public static UInt32 Right_PropertyID
        {
            get { return 0x00011203; }
        }

        public decimal Bottom
        {
            get { return Get<decimal>("Bottom"); }
            set { Set("Bottom", value); }
        }

        public static UInt32 Bottom_PropertyID
        {
            get { return 0x00011204; }
        }

        public bool IsBaseSubroom
        {
            get { return Get<bool>("IsBaseSubroom"); }
            set { Set("IsBaseSubroom", value); }
        }

        public static UInt32 IsBaseSubroom_PropertyID
        {
            get { return 0x00011205; }
        }

        public UInt32 NextAudioConfigID
        {
            get { return Get<UInt32>("NextAudioConfigID"); }
            set { Set("NextAudioConfigID", value); }
        }

        public static UInt32 NextAudioConfigID_PropertyID
        {
            get { return 0x00011206; }
        }

        public UInt32 NextPresetID
        {
            get { return Get<UInt32>("NextPresetID"); }
            set { Set("NextPresetID", value); }
        }

        public static UInt32 NextPresetID_PropertyID
        {
            get { return 0x00011207; }
        }

        public UInt32 DefaultAudioConfigID
        {
            get { return Get<UInt32>("DefaultAudioConfigID"); }
            set { Set("DefaultAudioConfigID", value); }
        }

        public static UInt32 DefaultAudioConfigID_PropertyID
        {
            get { return 0x00011208; }
        }

        public bool IsActive
        {
            get { return Get<bool>("IsActive"); }
            set { Set("IsActive", value); }
        }

        public static UInt32 IsActive_PropertyID
        {
            get { return 0x00011209; }
        }

        public bool IsAvailable
        {
            get { return Get<bool>("IsAvailable"); }
            set { Set("IsAvailable", value); }
        }

        public static UInt32 IsAvailable_PropertyID
        {
            get { return 0x0001120A; }
        }

        public CAudioConfiguration[] AudioConfigurations
        {
            get { return GetArray<CAudioConfiguration>("AudioConfigurations"); }
            set { SetArray("AudioConfigurations", value); }
        }

        public CPreset[] Presets
        {
            get { return GetArray<CPreset>("Presets"); }
            set { SetArray("Presets", value); }
        }

        public CFVData[] FlowViewDataObjs
        {
            get { return GetArray<CFVData>("FlowViewDataObjs"); }
            set { SetArray("FlowViewDataObjs", value); }
        }
        public bool IsAtomicSubroom
        {
            get { return Get<bool>("IsAtomicSubroom"); }
            set { Set("IsAtomicSubroom", value); }
        }

        public static UInt32 IsAtomicSubroom_PropertyID
        {
            get { return 0x290001A3; }
        }
    }

    /// <summary>
    /// Command SystemDefault of the protocol.
    /// </summary>
    public partial class CSystemDefault : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemDefault; } }

        public CSystemDefault()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CSystemDefault(CSystemDefault other) : this()
        {
            SetValues(other);
        }

        public CSystemDefault(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.SystemDefault; }
        }
    }

    /// <summary>
    /// RoomR object SystemPoolResource of the protocol library.
    /// </summary>
    public partial class CSystemPoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1341; } }

        public CSystemPoolResource()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CSystemPoolResource(CSystemPoolResource other) : this()
        {
            SetValues(other);
        }

        public CSystemPoolResource(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command that resets the system; SuccessStatus false reports that the reset was not allowed.
    /// </summary>
    public partial class CSystemReset : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemReset; } }

        public CSystemReset()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CSystemReset(CSystemReset other) : this()
        {
            SetValues(other);
        }

        public CSystemReset(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.SystemReset; }
        }
    }

    /// <summary>
    /// Command SystemShutdown of the protocol.
    /// </summary>
    public partial class CSystemShutdown : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemShutdown; } }

        public CSystemShutdown()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CSystemShutdown(CSystemShutdown other) : this()
        {
            SetValues(other);
        }

        public CSystemShutdown(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.SystemShutdown; }
        }
    }

    /// <summary>
    /// RoomR object TelcoConfig of the protocol library.
    /// </summary>
    public partial class CTelcoConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1344; } }

        public CTelcoConfig()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AudibleHookIndicationEnable", 0x290001A4, 0);
            Property<decimal>("AudibleHookIndicationLevel", 0x290001A5, 0m);
            Property<Byte>("AutoAnswerRings", 0x290001A6, 0);
            Property<Byte>("AutoDisconnect", 0x290001A7, 0);
            Property<Byte>("CountryCode", 0x290001A8, 0);
            Property<decimal>("DTMFLevel", 0x290001A9, 0m);
            Property<decimal>("DialToneLevel", 0x290001AA, 0m);
            Property<UInt16>("HookFlashDuration", 0x290001AB, 0);
            Property<String>("LocalNumber", 0x290001AC, "");
            Property<Byte>("RingCadence", 0x290001AD, 0);
            Property<Byte>("RingOffTime", 0x290001AE, 0);
            Property<Byte>("RingOnTime", 0x290001AF, 0);
            Property<Byte>("RingerEnable", 0x290001B0, 0);
            Property<decimal>("RingerLevel", 0x290001B1, 0m);
            Property<Byte>("RingerSelection", 0x290001B2, 0);
            Property<Byte>("TelcoAdaptMode", 0x290001B3, 0);
        }

        public CTelcoConfig(CTelcoConfig other) : this()
        {
            SetValues(other);
        }

        public CTelcoConfig(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AudibleHookIndicationEnable
        {
            get { return Get<Byte>("AudibleHookIndicationEnable"); }
            set { Set("AudibleHookIndicationEnable", value); }
        }

        public static UInt32 AudibleHookIndicationEnable_PropertyID
        {
            get { return 0x290001A4; }
        }

        public decimal AudibleHookIndicationLevel
        {
            get { return Get<decimal>("AudibleHookIndicationLevel"); }
            set { Set("AudibleHookIndicationLevel", value); }
        }

        public static UInt32 AudibleHookIndicationLevel_PropertyID
        {
            get { return 0x290001A5; }
        }

        public Byte AutoAnswerRings
        {
            get { return Get<Byte>("AutoAnswerRings"); }
            set { Set("AutoAnswerRings", value); }
        }

        public static UInt32 AutoAnswerRings_PropertyID
        {
            get { return 0x290001A6; }
        }

        public Byte AutoDisconnect
        {
            get { return Get<Byte>("AutoDisconnect"); }
            set { Set("AutoDisconnect", value); }
        }

        public static UInt32 AutoDisconnect_PropertyID
        {
            get { return 0x290001A7; }
        }

        public Byte CountryCode
        {
            get { return Get<Byte>("CountryCode"); }
            set { Set("CountryCode", value); }
        }

        public static UInt32 CountryCode_PropertyID
        {
            get { return 0x290001A8; }
        }

        public decimal DTMFLevel
        {
            get { return Get<decimal>("DTMFLevel"); }
            set { Set("DTMFLevel", value); }
        }

        public static UInt32 DTMFLevel_PropertyID
        {
            get { return 0x290001A9; }
        }

        public decimal DialToneLevel
        {
            get { return Get<decimal>("DialToneLevel"); }
            set { Set("DialToneLevel", value); }
        }

        public static UInt32 DialToneLevel_PropertyID
        {
            get { return 0x290001AA; }
        }

        public UInt16 HookFlashDuration
        {
            get { return Get<UInt16>("HookFlashDuration"); }
            set { Set("HookFlashDuration", value); }
        }

        public static UInt32 HookFlashDuration_PropertyID
        {
            get { return 0x290001AB; }
        }

        public String LocalNumber
        {
            get { return Get<String>("LocalNumber"); }
            set { Set("LocalNumber", value); }
        }

        public static UInt32 LocalNumber_PropertyID
        {
            get { return 0x290001AC; }
        }

        public Byte RingCadence
        {
            get { return Get<Byte>("RingCadence"); }
            set { Set("RingCadence", value); }
        }

        public static UInt32 RingCadence_PropertyID
        {
            get { return 0x290001AD; }
        }

        public Byte RingOffTime
        {
            get { return Get<Byte>("RingOffTime"); }
            set { Set("RingOffTime", value); }
        }

        public static UInt32 RingOffTime_PropertyID
        {
            get { return 0x290001AE; }
        }

        public Byte RingOnTime
        {
            get { return Get<Byte>("RingOnTime"); }
            set { Set("RingOnTime", value); }
        }

        public static UInt32 RingOnTime_PropertyID
        {
            get { return 0x290001AF; }
        }

        public Byte RingerEnable
        {
            get { return Get<Byte>("RingerEnable"); }
            set { Set("RingerEnable", value); }
        }

        public static UInt32 RingerEnable_PropertyID
        {
            get { return 0x290001B0; }
        }

        public decimal RingerLevel
        {
            get { return Get<decimal>("RingerLevel"); }
            set { Set("RingerLevel", value); }
        }

        public static UInt32 RingerLevel_PropertyID
        {
            get { return 0x290001B1; }
        }

        public Byte RingerSelection
        {
            get { return Get<Byte>("RingerSelection"); }
            set { Set("RingerSelection", value); }
        }

        public static UInt32 RingerSelection_PropertyID
        {
            get { return 0x290001B2; }
        }

        public Byte TelcoAdaptMode
        {
            get { return Get<Byte>("TelcoAdaptMode"); }
            set { Set("TelcoAdaptMode", value); }
        }

        public static UInt32 TelcoAdaptMode_PropertyID
        {
            get { return 0x290001B3; }
        }
    }

    /// <summary>
    /// RoomR object TelcoReceive of the protocol library.
    /// </summary>
    public partial class CTelcoReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1006; } }

        public CTelcoReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<Byte>("AutomaticLevelControlEnable", 0x29000109, 0);
            Property<Byte>("ClearEffectEnable", 0x290001B4, 0);
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("ReceiveBoostEnable", 0x290001BC, 0);
            Property<decimal>("ReceiveBoostLevel", 0x290001B5, 0m);
        }

        public CTelcoReceive(CTelcoReceive other) : this()
        {
            SetValues(other);
        }

        public CTelcoReceive(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public static UInt32 AutomaticLevelControlEnable_PropertyID
        {
            get { return 0x29000109; }
        }

        public Byte ClearEffectEnable
        {
            get { return Get<Byte>("ClearEffectEnable"); }
            set { Set("ClearEffectEnable", value); }
        }

        public static UInt32 ClearEffectEnable_PropertyID
        {
            get { return 0x290001B4; }
        }

        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }

        public Byte ReceiveBoostEnable
        {
            get { return Get<Byte>("ReceiveBoostEnable"); }
            set { Set("ReceiveBoostEnable", value); }
        }

        public static UInt32 ReceiveBoostEnable_PropertyID
        {
            get { return 0x290001BC; }
        }

        public decimal ReceiveBoostLevel
        {
            get { return Get<decimal>("ReceiveBoostLevel"); }
            set { Set("ReceiveBoostLevel", value); }
        }

        public static UInt32 ReceiveBoostLevel_PropertyID
        {
            get { return 0x290001B5; }
        }
    }

    /// <summary>
    /// RoomR object TelcoTransmit of the protocol library.
    /// </summary>
    public partial class CTelcoTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1007; } }

        public CTelcoTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CTelcoTransmit(CTelcoTransmit other) : this()
        {
            SetValues(other);
        }

        public CTelcoTransmit(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object TimedEvent of the protocol library.
    /// </summary>
    public partial class CTimedEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1347; } }

        public CTimedEvent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("EndDate", 0x290001B6, "");
            Property<UInt16>("EndTime", 0x290001B7, 0);
            Property<UInt16>("EventType", 0x2900015B, 0);
            Property<UInt16>("MonthlyRecurrenceType", 0x290001B8, 0);
            Property<String>("StartDate", 0x290001B9, "");
            Property<UInt16>("StartTime", 0x290001BA, 0);
            Property<Byte>("WeekdayRecurrence", 0x290001BB, 0);
        }

        public CTimedEvent(CTimedEvent other) : this()
        {
            SetValues(other);
        }

        public CTimedEvent(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public String EndDate
        {
            get { return Get<String>("EndDate"); }
            set { Set("EndDate", value); }
        }

        public static UInt32 EndDate_PropertyID
        {
            get { return 0x290001B6; }
        }

        public UInt16 EndTime
        {
            get { return Get<UInt16>("EndTime"); }
            set { Set("EndTime", value); }
        }

        public static UInt32 EndTime_PropertyID
        {
            get { return 0x290001B7; }
        }

        public UInt16 EventType
        {
            get { return Get<UInt16>("EventType"); }
            set { Set("EventType", value); }
        }

        public static UInt32 EventType_PropertyID
        {
            get { return 0x2900015B; }
        }

        public UInt16 MonthlyRecurrenceType
        {
            get { return Get<UInt16>("MonthlyRecurrenceType"); }
            set { Set("MonthlyRecurrenceType", value); }
        }

        public static UInt32 MonthlyRecurrenceType_PropertyID
        {
            get { return 0x290001B8; }
        }

        public String StartDate
        {
            get { return Get<String>("StartDate"); }
            set { Set("StartDate", value); }
        }

        public static UInt32 StartDate_PropertyID
        {
            get { return 0x290001B9; }
        }

        public UInt16 StartTime
        {
            get { return Get<UInt16>("StartTime"); }
            set { Set("StartTime", value); }
        }

        public static UInt32 StartTime_PropertyID
        {
            get { return 0x290001BA; }
        }

        public Byte WeekdayRecurrence
        {
            get { return Get<Byte>("WeekdayRecurrence"); }
            set { Set("WeekdayRecurrence", value); }
        }

        public static UInt32 WeekdayRecurrence_PropertyID
        {
            get { return 0x290001BB; }
        }
    }

    /// <summary>
    /// RoomR object TimedEvents of the protocol library.
    /// </summary>
    public class CTimedEvents : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1348; } }

        public CTimedEvents()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CTimedEvents(CTimedEvents other) : this()
        {
            SetValues(other);
        }

        public CTimedEvents(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object TruthConfig of the protocol library.
    /// </summary>
    public partial class CTruthConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1349; } }

        public CTruthConfig()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CTruthConfig(CTruthConfig other) : this()
        {
            SetValues(other);
        }

        public CTruthConfig(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object UsbReceive of the protocol library.
    /// </summary>
    public partial class CUsbReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1015; } }

        public CUsbReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CUsbReceive(CUsbReceive other) : this()
        {
            SetValues(other);
        }

        public CUsbReceive(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object UsbReceiveExp of the protocol library: a UsbReceive channel of an expansion card,
    /// carried under its own payload type.
    /// </summary>
    public partial class CUsbReceiveExp : CUsbReceive
    {
        protected override UInt16 ObjectType { get { return 1144; } }

        public CUsbReceiveExp()
        {
        }

        public CUsbReceiveExp(CUsbReceiveExp other) : this()
        {
            SetValues(other);
        }

        public CUsbReceiveExp(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }
    }

    /// <summary>
    /// RoomR object UsbTransmit of the protocol library.
    /// </summary>
    public partial class CUsbTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1009; } }

        public CUsbTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CUsbTransmit(CUsbTransmit other) : this()
        {
            SetValues(other);
        }

        public CUsbTransmit(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object UsbTransmitExp of the protocol library: a UsbTransmit channel of an expansion card,
    /// carried under its own payload type.
    /// </summary>
    public partial class CUsbTransmitExp : CUsbTransmit
    {
        protected override UInt16 ObjectType { get { return 1145; } }

        public CUsbTransmitExp()
        {
        }

        public CUsbTransmitExp(CUsbTransmitExp other) : this()
        {
            SetValues(other);
        }

        public CUsbTransmitExp(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }
    }

    /// <summary>
    /// RoomR object UserDefinedProjectProperty of the protocol library.
    /// </summary>
    public partial class CUserDefinedProjectProperty : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1354; } }

        public CUserDefinedProjectProperty()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CUserDefinedProjectProperty(CUserDefinedProjectProperty other) : this()
        {
            SetValues(other);
        }

        public CUserDefinedProjectProperty(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object Version of the protocol library.
    /// </summary>
    public partial class CVersion : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1355; } }

        public CVersion()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CVersion(CVersion other) : this()
        {
            SetValues(other);
        }

        public CVersion(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// Command VersionCmd of the protocol.
    /// </summary>
    public partial class CVersionCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.VersionCmd; } }

        public CVersionCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CVersionCmd(CVersionCmd other) : this()
        {
            SetValues(other);
        }

        public CVersionCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public static UInt32 Message_PropertyID
        {
            get { return 0x00000001; }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public static UInt32 SuccessStatus_PropertyID
        {
            get { return 0x00000002; }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.VersionCmd; }
        }
    }

    /// <summary>
    /// RoomR object VirtualReference of the protocol library.
    /// </summary>
    public class CVirtualReference : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1357; } }

        public CVirtualReference()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CVirtualReference(CVirtualReference other) : this()
        {
            SetValues(other);
        }

        public CVirtualReference(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object VoiceLift of the protocol library.
    /// </summary>
    public partial class CVoiceLift : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1187; } }

        public CVoiceLift()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CVoiceLift(CVoiceLift other) : this()
        {
            SetValues(other);
        }

        public CVoiceLift(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
    }

    /// <summary>
    /// RoomR object VoipBase of the protocol library.
    /// </summary>
    public partial class CVoipBase : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1113; } }

        public CVoipBase()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("EnableTLS", 0x00011001, false);
            Property<UInt32>("RtpVLanPriority", 0x00011002, 0);
            Property<String>("CurrentVLanIPAddress", 0x00011003, "");
            Property<byte>("DtmfRelay", 0x00011004, 0);
            Property<UInt16>("DtmfRelayDynamicPayload", 0x00011005, 0);
            Property<byte>("EnableSRTCP", 0x00011006, 0);
            Property<UInt32>("RtpStartPort", 0x00011007, 0);
            Property<UInt32>("RtpRange", 0x00011008, 0);
            Property<byte>("SipDscpPacketTagging", 0x00011009, 0);
            Property<byte>("RtpDscpPacketTagging", 0x0001100A, 0);
            Property<UInt32>("RegistrationExpire_inSec", 0x0001100B, 0);
            Property<UInt32>("UnRegistrationExpire_inSec", 0x0001100C, 0);
            Property<UInt32>("DialToneDuration_inMSec", 0x0001100D, 0);
            Property<bool>("SessionTimerRefreshByUpdate", 0x0001100E, false);
            Property<UInt32>("SessionTimerMinimumAllowed", 0x0001100F, 0);
            Property<UInt32>("SessionTimerSessionExpires", 0x00011010, 0);
            Property<UInt32>("DigitMapShortTimer", 0x00011011, 0);
            Property<UInt32>("DigitMapLongTimer", 0x00011012, 0);
            Property<UInt32>("DigitMapStartTimeout", 0x00011013, 0);
            Property<byte>("DebugLevel", 0x00011014, 0);
            Property<bool>("Secondary_Enable", 0x00011015, false);
            Property<byte>("CodecULawPriority", 0x00011016, 0);
            Property<byte>("CodecALawPriority", 0x00011017, 0);
            Property<byte>("Codec722Priority", 0x00011018, 0);
            Property<String>("DialPlan", 0x00011019, "");
            ChildArray<CVoipConnection>("VoipConnections");
            ChildArray<CVoipPhone>("VoipPhone");
            ChildArray<CCertificate>("CaCertificates");
            Child<CCertificate>("SipPublicCertificate");
            Child<CCertificate>("SipPrivateCertificate");
            Property<String>("DNSDomain1", 0x290001BF, "");
            Property<String>("DNSDomain2", 0x290001C0, "");
            Property<String>("DNSDomain3", 0x290001C1, "");
            Property<String>("DNSDomain4", 0x290001C2, "");
            Property<String>("DNSDomain5", 0x290001C3, "");
            Property<String>("DNSServer1", 0x290001C4, "");
            Property<String>("DNSServer2", 0x290001C5, "");
            Property<String>("DNSServer3", 0x290001C6, "");
            Property<String>("DNSServer4", 0x290001C7, "");
            Property<String>("DNSServer5", 0x290001C8, "");
            Property<UInt16>("DNSServerPort", 0x290001C9, 0);
            Property<Byte>("MaxDNSDomains", 0x290001CA, 0);
            Property<Byte>("MaxDNSServers", 0x290001CB, 0);
        }

        public CVoipBase(CVoipBase other) : this()
        {
            SetValues(other);
        }

        public CVoipBase(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public bool EnableTLS
        {
            get { return Get<bool>("EnableTLS"); }
            set { Set("EnableTLS", value); }
        }

        public static UInt32 EnableTLS_PropertyID
        {
            get { return 0x00011001; }
        }

        public UInt32 RtpVLanPriority
        {
            get { return Get<UInt32>("RtpVLanPriority"); }
            set { Set("RtpVLanPriority", value); }
        }

        public static UInt32 RtpVLanPriority_PropertyID
        {
            get { return 0x00011002; }
        }

        public String CurrentVLanIPAddress
        {
            get { return Get<String>("CurrentVLanIPAddress"); }
            set { Set("CurrentVLanIPAddress", value); }
        }

        public static UInt32 CurrentVLanIPAddress_PropertyID
        {
            get { return 0x00011003; }
        }

        public byte DtmfRelay
        {
            get { return Get<byte>("DtmfRelay"); }
            set { Set("DtmfRelay", value); }
        }

        public static UInt32 DtmfRelay_PropertyID
        {
            get { return 0x00011004; }
        }

        public UInt16 DtmfRelayDynamicPayload
        {
            get { return Get<UInt16>("DtmfRelayDynamicPayload"); }
            set { Set("DtmfRelayDynamicPayload", value); }
        }

        public static UInt32 DtmfRelayDynamicPayload_PropertyID
        {
            get { return 0x00011005; }
        }

        public byte EnableSRTCP
        {
            get { return Get<byte>("EnableSRTCP"); }
            set { Set("EnableSRTCP", value); }
        }

        public static UInt32 EnableSRTCP_PropertyID
        {
            get { return 0x00011006; }
        }

        public UInt32 RtpStartPort
        {
            get { return Get<UInt32>("RtpStartPort"); }
            set { Set("RtpStartPort", value); }
        }

        public static UInt32 RtpStartPort_PropertyID
        {
            get { return 0x00011007; }
        }

        public UInt32 RtpRange
        {
            get { return Get<UInt32>("RtpRange"); }
            set { Set("RtpRange", value); }
        }

        public static UInt32 RtpRange_PropertyID
        {
            get { return 0x00011008; }
        }

        public byte SipDscpPacketTagging
        {
            get { return Get<byte>("SipDscpPacketTagging"); }
            set { Set("SipDscpPacketTagging", value); }
        }

        public static UInt32 SipDscpPacketTagging_PropertyID
        {
            get { return 0x00011009; }
        }

        public byte RtpDscpPacketTagging
        {
            get { return Get<byte>("RtpDscpPacketTagging"); }
            set { Set("RtpDscpPacketTagging", value); }
        }

        public static UInt32 RtpDscpPacketTagging_PropertyID
        {
            get { return 0x0001100A; }
        }

        public UInt32 RegistrationExpire_inSec
        {
            get { return Get<UInt32>("RegistrationExpire_inSec"); }
            set { Set("RegistrationExpire_inSec", value); }
        }

        public static UInt32 RegistrationExpire_inSec_PropertyID
        {
            get { return 0x0001100B; }
        }

        public UInt32 UnRegistrationExpire_inSec
        {
            get { return Get<UInt32>("UnRegistrationExpire_inSec"); }
            set { Set("UnRegistrationExpire_inSec", value); }
        }

        public static UInt32 UnRegistrationExpire_inSec_PropertyID
        {
            get { return 0x0001100C; }
        }

        public UInt32 DialToneDuration_inMSec
        {
            get { return Get<UInt32>("DialToneDuration_inMSec"); }
            set { Set("DialToneDuration_inMSec", value); }
        }

        public static UInt32 DialToneDuration_inMSec_PropertyID
        {
            get { return 0x0001100D; }
        }

        public bool SessionTimerRefreshByUpdate
        {
            get { return Get<bool>("SessionTimerRefreshByUpdate"); }
            set { Set("SessionTimerRefreshByUpdate", value); }
        }

        public static UInt32 SessionTimerRefreshByUpdate_PropertyID
        {
            get { return 0x0001100E; }
        }

        public UInt32 SessionTimerMinimumAllowed
        {
            get { return Get<UInt32>("SessionTimerMinimumAllowed"); }
            set { Set("SessionTimerMinimumAllowed", value); }
        }

        public static UInt32 SessionTimerMinimumAllowed_PropertyID
        {
            get { return 0x0001100F; }
        }

        public UInt32 SessionTimerSessionExpires
        {
            get { return Get<UInt32>("SessionTimerSessionExpires"); }
            set { Set("SessionTimerSessionExpires", value); }
        }

        public static UInt32 SessionTimerSessionExpires_PropertyID
        {
            get { return 0x00011010; }
        }

        public UInt32 DigitMapShortTimer
        {
            get { return Get<UInt32>("DigitMapShortTimer"); }
            set { Set("DigitMapShortTimer", value); }
        }

        public static UInt32 DigitMapShortTimer_PropertyID
        {
            get { return 0x00011011; }
        }

        public UInt32 DigitMapLongTimer
        {
            get { return Get<UInt32>("DigitMapLongTimer"); }
            set { Set("DigitMapLongTimer", value); }
        }

        public static UInt32 DigitMapLongTimer_PropertyID
        {
            get { return 0x00011012; }
        }

        public UInt32 DigitMapStartTimeout
        {
            get { return Get<UInt32>("DigitMapStartTimeout"); }
            set { Set("DigitMapStartTimeout", value); }
        }

        public static UInt32 DigitMapStartTimeout_PropertyID
        {
            get { return 0x00011013; }
        }

        public byte DebugLevel
        {
            get { return Get<byte>("DebugLevel"); }
            set { Set("DebugLevel", value); }
        }

        public static UInt32 DebugLevel_PropertyID
        {
            get { return 0x00011014; }
        }

        public bool Secondary_Enable
        {
            get { return Get<bool>("Secondary_Enable"); }
            set { Set("Secondary_Enable", value); }
        }

        public static UInt32 Secondary_Enable_PropertyID
        {
            get { return 0x00011015; }
        }

        public byte CodecULawPriority
        {
            get { return Get<byte>("CodecULawPriority"); }
            set { Set("CodecULawPriority", value); }
        }

        public static UInt32 CodecULawPriority_PropertyID
        {
            get { return 0x00011016; }
        }

        public byte CodecALawPriority
        {
            get { return Get<byte>("CodecALawPriority"); }
            set { Set("CodecALawPriority", value); }
        }

        public static UInt32 CodecALawPriority_PropertyID
        {
            get { return 0x00011017; }
        }

        public byte Codec722Priority
        {
            get { return Get<byte>("Codec722Priority"); }
            set { Set("Codec722Priority", value); }
        }

        public static UInt32 Codec722Priority_PropertyID
        {
            get { return 0x00011018; }
        }

        public String DialPlan
        {
            get { return Get<String>("DialPlan"); }
            set { Set("DialPlan", value); }
        }

        public static UInt32 DialPlan_PropertyID
        {
            get { return 0x00011019; }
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

        public CCertificate[] CaCertificates
        {
            get { return GetArray<CCertificate>("CaCertificates"); }
            set { SetArray("CaCertificates", value); }
        }

        public CCertificate SipPublicCertificate
        {
            get { return GetChild<CCertificate>("SipPublicCertificate"); }
            set { SetChild("SipPublicCertificate", value); }
        }

        public CCertificate SipPrivateCertificate
        {
            get { return GetChild<CCertificate>("SipPrivateCertificate"); }
            set { SetChild("SipPrivateCertificate", value); }
        }
        public String DNSDomain1
        {
            get { return Get<String>("DNSDomain1"); }
            set { Set("DNSDomain1", value); }
        }

        public static UInt32 DNSDomain1_PropertyID
        {
            get { return 0x290001BF; }
        }

        public String DNSDomain2
        {
            get { return Get<String>("DNSDomain2"); }
            set { Set("DNSDomain2", value); }
        }

        public static UInt32 DNSDomain2_PropertyID
        {
            get { return 0x290001C0; }
        }

        public String DNSDomain3
        {
            get { return Get<String>("DNSDomain3"); }
            set { Set("DNSDomain3", value); }
        }

        public static UInt32 DNSDomain3_PropertyID
        {
            get { return 0x290001C1; }
        }

        public String DNSDomain4
        {
            get { return Get<String>("DNSDomain4"); }
            set { Set("DNSDomain4", value); }
        }

        public static UInt32 DNSDomain4_PropertyID
        {
            get { return 0x290001C2; }
        }

        public String DNSDomain5
        {
            get { return Get<String>("DNSDomain5"); }
            set { Set("DNSDomain5", value); }
        }

        public static UInt32 DNSDomain5_PropertyID
        {
            get { return 0x290001C3; }
        }

        public String DNSServer1
        {
            get { return Get<String>("DNSServer1"); }
            set { Set("DNSServer1", value); }
        }

        public static UInt32 DNSServer1_PropertyID
        {
            get { return 0x290001C4; }
        }

        public String DNSServer2
        {
            get { return Get<String>("DNSServer2"); }
            set { Set("DNSServer2", value); }
        }

        public static UInt32 DNSServer2_PropertyID
        {
            get { return 0x290001C5; }
        }

        public String DNSServer3
        {
            get { return Get<String>("DNSServer3"); }
            set { Set("DNSServer3", value); }
        }

        public static UInt32 DNSServer3_PropertyID
        {
            get { return 0x290001C6; }
        }

        public String DNSServer4
        {
            get { return Get<String>("DNSServer4"); }
            set { Set("DNSServer4", value); }
        }

        public static UInt32 DNSServer4_PropertyID
        {
            get { return 0x290001C7; }
        }

        public String DNSServer5
        {
            get { return Get<String>("DNSServer5"); }
            set { Set("DNSServer5", value); }
        }

        public static UInt32 DNSServer5_PropertyID
        {
            get { return 0x290001C8; }
        }

        public UInt16 DNSServerPort
        {
            get { return Get<UInt16>("DNSServerPort"); }
            set { Set("DNSServerPort", value); }
        }

        public static UInt32 DNSServerPort_PropertyID
        {
            get { return 0x290001C9; }
        }

        public Byte MaxDNSDomains
        {
            get { return Get<Byte>("MaxDNSDomains"); }
            set { Set("MaxDNSDomains", value); }
        }

        public static UInt32 MaxDNSDomains_PropertyID
        {
            get { return 0x290001CA; }
        }

        public Byte MaxDNSServers
        {
            get { return Get<Byte>("MaxDNSServers"); }
            set { Set("MaxDNSServers", value); }
        }

        public static UInt32 MaxDNSServers_PropertyID
        {
            get { return 0x290001CB; }
        }
    }

    /// <summary>
    /// RoomR object VoipConnection of the protocol library.
    /// </summary>
    public class CVoipConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1360; } }

        public CVoipConnection()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("StackTcpPort", 0x0001101A, 0);
            Property<UInt32>("StackUdpPort", 0x0001101B, 0);
            Property<UInt32>("StackTlsPort", 0x0001101C, 0);
            Property<String>("UserDomain", 0x0001101D, "");
            Property<String>("RegistarAddress", 0x0001101E, "");
            Property<UInt32>("RegistarPort", 0x0001101F, 0);
            Property<String>("OutboundProxyAddress", 0x00011020, "");
            Property<UInt32>("OutboundProxyPort", 0x00011021, 0);
            Property<byte>("TransportType", 0x00011022, 0);
            Property<bool>("ObpEnable", 0x00011023, false);
        }

        public CVoipConnection(CVoipConnection other) : this()
        {
            SetValues(other);
        }

        public CVoipConnection(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public UInt32 StackTcpPort
        {
            get { return Get<UInt32>("StackTcpPort"); }
            set { Set("StackTcpPort", value); }
        }

        public static UInt32 StackTcpPort_PropertyID
        {
            get { return 0x0001101A; }
        }

        public UInt32 StackUdpPort
        {
            get { return Get<UInt32>("StackUdpPort"); }
            set { Set("StackUdpPort", value); }
        }

        public static UInt32 StackUdpPort_PropertyID
        {
            get { return 0x0001101B; }
        }

        public UInt32 StackTlsPort
        {
            get { return Get<UInt32>("StackTlsPort"); }
            set { Set("StackTlsPort", value); }
        }

        public static UInt32 StackTlsPort_PropertyID
        {
            get { return 0x0001101C; }
        }

        public String UserDomain
        {
            get { return Get<String>("UserDomain"); }
            set { Set("UserDomain", value); }
        }

        public static UInt32 UserDomain_PropertyID
        {
            get { return 0x0001101D; }
        }

        public String RegistarAddress
        {
            get { return Get<String>("RegistarAddress"); }
            set { Set("RegistarAddress", value); }
        }

        public static UInt32 RegistarAddress_PropertyID
        {
            get { return 0x0001101E; }
        }

        public UInt32 RegistarPort
        {
            get { return Get<UInt32>("RegistarPort"); }
            set { Set("RegistarPort", value); }
        }

        public static UInt32 RegistarPort_PropertyID
        {
            get { return 0x0001101F; }
        }

        public String OutboundProxyAddress
        {
            get { return Get<String>("OutboundProxyAddress"); }
            set { Set("OutboundProxyAddress", value); }
        }

        public static UInt32 OutboundProxyAddress_PropertyID
        {
            get { return 0x00011020; }
        }

        public UInt32 OutboundProxyPort
        {
            get { return Get<UInt32>("OutboundProxyPort"); }
            set { Set("OutboundProxyPort", value); }
        }

        public static UInt32 OutboundProxyPort_PropertyID
        {
            get { return 0x00011021; }
        }

        public byte TransportType
        {
            get { return Get<byte>("TransportType"); }
            set { Set("TransportType", value); }
        }

        public static UInt32 TransportType_PropertyID
        {
            get { return 0x00011022; }
        }

        public bool ObpEnable
        {
            get { return Get<bool>("ObpEnable"); }
            set { Set("ObpEnable", value); }
        }

        public static UInt32 ObpEnable_PropertyID
        {
            get { return 0x00011023; }
        }
    }

    /// <summary>
    /// RoomR object VoipPhone of the protocol library.
    /// </summary>
    public partial class CVoipPhone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1111; } }

        public CVoipPhone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("UAEnable", 0x00011033, false);
            Property<Byte>("ActiveRingtone", 0x290001CC, 0);
            Property<Byte>("AutoAnswerEnable", 0x290001CD, 0);
            Property<String>("DisplayName", 0x290001CE, "");
            Property<String>("PrimaryPassword", 0x290001CF, "");
            Property<String>("PrimaryUserName", 0x290001D0, "");
            Property<String>("SecondaryPassword", 0x290001D1, "");
            Property<String>("SecondaryUserName", 0x290001D2, "");
        }

        public CVoipPhone(CVoipPhone other) : this()
        {
            SetValues(other);
        }

        public CVoipPhone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public bool UAEnable
        {
            get { return Get<bool>("UAEnable"); }
            set { Set("UAEnable", value); }
        }

        public static UInt32 UAEnable_PropertyID
        {
            get { return 0x00011033; }
        }
        public Byte ActiveRingtone
        {
            get { return Get<Byte>("ActiveRingtone"); }
            set { Set("ActiveRingtone", value); }
        }

        public static UInt32 ActiveRingtone_PropertyID
        {
            get { return 0x290001CC; }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public static UInt32 AutoAnswerEnable_PropertyID
        {
            get { return 0x290001CD; }
        }

        public String DisplayName
        {
            get { return Get<String>("DisplayName"); }
            set { Set("DisplayName", value); }
        }

        public static UInt32 DisplayName_PropertyID
        {
            get { return 0x290001CE; }
        }

        public String PrimaryPassword
        {
            get { return Get<String>("PrimaryPassword"); }
            set { Set("PrimaryPassword", value); }
        }

        public static UInt32 PrimaryPassword_PropertyID
        {
            get { return 0x290001CF; }
        }

        public String PrimaryUserName
        {
            get { return Get<String>("PrimaryUserName"); }
            set { Set("PrimaryUserName", value); }
        }

        public static UInt32 PrimaryUserName_PropertyID
        {
            get { return 0x290001D0; }
        }

        public String SecondaryPassword
        {
            get { return Get<String>("SecondaryPassword"); }
            set { Set("SecondaryPassword", value); }
        }

        public static UInt32 SecondaryPassword_PropertyID
        {
            get { return 0x290001D1; }
        }

        public String SecondaryUserName
        {
            get { return Get<String>("SecondaryUserName"); }
            set { Set("SecondaryUserName", value); }
        }

        public static UInt32 SecondaryUserName_PropertyID
        {
            get { return 0x290001D2; }
        }
    }

    /// <summary>
    /// RoomR object VoipReceive of the protocol library.
    /// </summary>
    public partial class CVoipReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1016; } }

        public CVoipReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CVoipReceive(CVoipReceive other) : this()
        {
            SetValues(other);
        }

        public CVoipReceive(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object VoipTransmit of the protocol library.
    /// </summary>
    public partial class CVoipTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1008; } }

        public CVoipTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<decimal>("Gain", 0x29000102, 0m);
            Property<decimal>("GainMax", 0x29000103, 0m);
            Property<decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("Mute", 0x29000105, 0);
        }

        public CVoipTransmit(CVoipTransmit other) : this()
        {
            SetValues(other);
        }

        public CVoipTransmit(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }
        public decimal Gain
        {
            get { return Get<decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x29000102; }
        }

        public decimal GainMax
        {
            get { return Get<decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x29000103; }
        }

        public decimal GainMin
        {
            get { return Get<decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x29000104; }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x29000105; }
        }
    }

    /// <summary>
    /// RoomR object VoipVlan of the protocol library.
    /// </summary>
    public class CVoipVlan : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1364; } }

        public CVoipVlan()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("UseVoIPVLAN", 0x00011024, false);
            Property<bool>("RedirectUSBMac", 0x00011025, false);
            Property<UInt32>("VoipVlanId", 0x00011026, 0);
            Property<bool>("LLDP_MED", 0x00011027, false);
            Property<byte>("SipVlanPriority", 0x00011028, 0);
            ChildArray<CEthernetValues>("EthernetValues");
        }

        public CVoipVlan(CVoipVlan other) : this()
        {
            SetValues(other);
        }

        public CVoipVlan(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 0x0000009A; }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0x00000000; }
        }

        public bool UseVoIPVLAN
        {
            get { return Get<bool>("UseVoIPVLAN"); }
            set { Set("UseVoIPVLAN", value); }
        }

        public static UInt32 UseVoIPVLAN_PropertyID
        {
            get { return 0x00011024; }
        }

        public bool RedirectUSBMac
        {
            get { return Get<bool>("RedirectUSBMac"); }
            set { Set("RedirectUSBMac", value); }
        }

        public static UInt32 RedirectUSBMac_PropertyID
        {
            get { return 0x00011025; }
        }

        public UInt32 VoipVlanId
        {
            get { return Get<UInt32>("VoipVlanId"); }
            set { Set("VoipVlanId", value); }
        }

        public static UInt32 VoipVlanId_PropertyID
        {
            get { return 0x00011026; }
        }

        public bool LLDP_MED
        {
            get { return Get<bool>("LLDP_MED"); }
            set { Set("LLDP_MED", value); }
        }

        public static UInt32 LLDP_MED_PropertyID
        {
            get { return 0x00011027; }
        }

        public byte SipVlanPriority
        {
            get { return Get<byte>("SipVlanPriority"); }
            set { Set("SipVlanPriority", value); }
        }

        public static UInt32 SipVlanPriority_PropertyID
        {
            get { return 0x00011028; }
        }

        public CEthernetValues[] EthernetValues
        {
            get { return GetArray<CEthernetValues>("EthernetValues"); }
            set { SetArray("EthernetValues", value); }
        }
    }

}
