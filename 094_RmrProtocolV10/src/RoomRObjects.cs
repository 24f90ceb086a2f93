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
        protected override UInt16 ObjectType { get { return 1203; } }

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
        protected override UInt16 ObjectType { get { return 1204; } }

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
    }

    /// <summary>
    /// RoomR object BeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1207; } }

        public CBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// Command that turns a beam-forming device's beam reports on (Enable 1) or off (Enable 0).
    /// </summary>
    public class CBeamReportCmd : CRoomRObj, IRCommand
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
        protected override UInt16 ObjectType { get { return 1209; } }

        public CBluetoothReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object BluetoothTransmit of the protocol library.
    /// </summary>
    public partial class CBluetoothTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1210; } }

        public CBluetoothTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object CT2BeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CCT2BeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1212; } }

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
        protected override UInt16 ObjectType { get { return 1214; } }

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
    }

    /// <summary>
    /// RoomR object CTBeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CCTBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1216; } }

        public CCTBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object CTDBeamFormingMicrophone of the protocol library.
    /// </summary>
    public class CCTDBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1217; } }

        public CCTDBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object CTHBeamFormingMicrophone of the protocol library.
    /// </summary>
    public partial class CCTHBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1220; } }

        public CCTHBeamFormingMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object CTHSpeakerOutput of the protocol library.
    /// </summary>
    public partial class CCTHSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1221; } }

        public CCTHSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object CTSpeakerOutput of the protocol library.
    /// </summary>
    public partial class CCTSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1222; } }

        public CCTSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object CameraPreset of the protocol library.
    /// </summary>
    public class CCameraPreset : CRoomRObj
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
    public class CCertificate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1225; } }

        public CCertificate()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    public class CChannelConnector : CRoomRObj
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
    public class CCheckList : CRoomRObj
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
    }

    /// <summary>
    /// RoomR object Compressor of the protocol library.
    /// </summary>
    public partial class CCompressor : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1232; } }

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
    public class CController : CRoomRObj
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
    public class CDanteGlobalPortCmd : CRoomRObj, IRCommand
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
        protected override UInt16 ObjectType { get { return 1240; } }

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
        protected override UInt16 ObjectType { get { return 1241; } }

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
    public class CDelay : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1242; } }

        public CDelay()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    public class CDevCard : CRoomRObj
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
    public class CDevicePoolResource : CRoomRObj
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
    public class CDeviceResource : CRoomRObj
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
    public class CDialog20Transmitter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1249; } }

        public CDialog20Transmitter()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
        protected override UInt16 ObjectType { get { return 1254; } }

        public CDialogMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// Command that ends the connection to a device.
    /// </summary>
    public class CDisconnect : CRoomRObj, IRCommand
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
    public class CDivider : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1257; } }

        public CDivider()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    public class CFVAnnotation : CRoomRObj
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
    public class CFVExpansionState : CRoomRObj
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
    public class CFVHideRoute : CRoomRObj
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
    public class CFVPosition : CRoomRObj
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
    public class CFVSize : CRoomRObj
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
        protected override UInt16 ObjectType { get { return 1269; } }

        public CFader()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object FeedbackElimination of the protocol library.
    /// </summary>
    public partial class CFeedbackElimination : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1270; } }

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
        protected override UInt16 ObjectType { get { return 1273; } }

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
    public class CGPIOPin : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1275; } }

        public CGPIOPin()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
        protected override UInt16 ObjectType { get { return 1278; } }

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
    public class CGatingGroup : CRoomRObj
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
    public class CGatingGroupMembership : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GatingGroupMembership; } }

        public CGatingGroupMembership()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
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
    }

    /// <summary>
    /// RoomR object GatingGroupProps of the protocol library.
    /// </summary>
    public partial class CGatingGroupProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1282; } }

        public CGatingGroupProps()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
        protected override UInt16 ObjectType { get { return 1285; } }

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
    public class CHeartBeat : CRoomRObj, IRCommand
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
        protected override UInt16 ObjectType { get { return 1288; } }

        public CHuddleAuxReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object HuddleAuxTransmit of the protocol library.
    /// </summary>
    public partial class CHuddleAuxTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1289; } }

        public CHuddleAuxTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object HuddleLineInput of the protocol library.
    /// </summary>
    public partial class CHuddleLineInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1292; } }

        public CHuddleLineInput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object HuddleMicrophone of the protocol library.
    /// </summary>
    public partial class CHuddleMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1293; } }

        public CHuddleMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object HuddleOutput of the protocol library.
    /// </summary>
    public partial class CHuddleOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1294; } }

        public CHuddleOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object HuddleProcBlock of the protocol library.
    /// </summary>
    public partial class CHuddleProcBlock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1295; } }

        public CHuddleProcBlock()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object HuddleSpeakerOutput of the protocol library.
    /// </summary>
    public partial class CHuddleSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1296; } }

        public CHuddleSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    public class CIDPair : CRoomRObj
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
    public class CKernelRoomChannel : CRoomRObj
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
        protected override UInt16 ObjectType { get { return 1302; } }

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
    public class CMacroDelaySec : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MacroDelaySec; } }

        public CMacroDelaySec()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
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
        protected override UInt16 ObjectType { get { return 1308; } }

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
        protected override UInt16 ObjectType { get { return 1309; } }

        public CMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
        protected override UInt16 ObjectType { get { return 1311; } }

        public CNoiseCancellation()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
        protected override UInt16 ObjectType { get { return 1314; } }

        public COutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object OutputRef of the protocol library.
    /// </summary>
    public class COutputRef : CRoomRObj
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
    public class COutputRefCustomTracker : CRoomRObj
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
    public class CPLinkDeviceAllocation : CRoomRObj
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
    public class CPartitionPresetChange : CRoomRObj, IRCommand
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
    }

    /// <summary>
    /// RoomR object ProcBlock of the protocol library.
    /// </summary>
    public partial class CProcBlock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1324; } }

        public CProcBlock()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// Command RFScanCmd of the protocol.
    /// </summary>
    public class CRFScanCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.RFScanCmd; } }

        public CRFScanCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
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
    }

    /// <summary>
    /// RoomR object RoomChannel of the protocol library.
    /// </summary>
    public class CRoomChannel : CRoomRObj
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
    public class CSMTP : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1327; } }

        public CSMTP()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object SNMPSettings of the protocol library.
    /// </summary>
    public class CSNMPSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1328; } }

        public CSNMPSettings()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    public class CSignalGenerator : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1331; } }

        public CSignalGenerator()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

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
    }

    /// <summary>
    /// Command SignalGeneratorCmd of the protocol.
    /// </summary>
    public class CSignalGeneratorCmd : CRoomRObj, IRCommand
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
        protected override UInt16 ObjectType { get { return 1334; } }

        public CSpeakerOutput()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// Notification that the stack of devices has changed.
    /// </summary>
    public class CStackChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackChanged; } }

        public CStackChanged()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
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
    }

    /// <summary>
    /// RoomR object StandardMicrophone of the protocol library.
    /// </summary>
    public partial class CStandardMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1338; } }

        public CStandardMicrophone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object Subroom of the protocol library.
    /// </summary>
    public class CSubroom : CRoomRObj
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
    }

    /// <summary>
    /// Command SystemDefault of the protocol.
    /// </summary>
    public class CSystemDefault : CRoomRObj, IRCommand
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
    public class CSystemPoolResource : CRoomRObj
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
    public class CSystemReset : CRoomRObj, IRCommand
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
    public class CSystemShutdown : CRoomRObj, IRCommand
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
    public class CTelcoConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1344; } }

        public CTelcoConfig()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object TelcoReceive of the protocol library.
    /// </summary>
    public partial class CTelcoReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1345; } }

        public CTelcoReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object TelcoTransmit of the protocol library.
    /// </summary>
    public partial class CTelcoTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1346; } }

        public CTelcoTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object TimedEvent of the protocol library.
    /// </summary>
    public class CTimedEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1347; } }

        public CTimedEvent()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
        protected override UInt16 ObjectType { get { return 1350; } }

        public CUsbReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object UsbReceiveExp of the protocol library: a UsbReceive channel of an expansion card,
    /// carried under its own payload type.
    /// </summary>
    public class CUsbReceiveExp : CUsbReceive
    {
        protected override UInt16 ObjectType { get { return 1351; } }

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
        protected override UInt16 ObjectType { get { return 1352; } }

        public CUsbTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object UsbTransmitExp of the protocol library: a UsbTransmit channel of an expansion card,
    /// carried under its own payload type.
    /// </summary>
    public class CUsbTransmitExp : CUsbTransmit
    {
        protected override UInt16 ObjectType { get { return 1353; } }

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
    public class CUserDefinedProjectProperty : CRoomRObj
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
        protected override UInt16 ObjectType { get { return 1358; } }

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
        protected override UInt16 ObjectType { get { return 1359; } }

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
    public class CVoipPhone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1361; } }

        public CVoipPhone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<bool>("UAEnable", 0x00011033, false);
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
    }

    /// <summary>
    /// RoomR object VoipReceive of the protocol library.
    /// </summary>
    public partial class CVoipReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1362; } }

        public CVoipReceive()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
    }

    /// <summary>
    /// RoomR object VoipTransmit of the protocol library.
    /// </summary>
    public partial class CVoipTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 1363; } }

        public CVoipTransmit()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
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
