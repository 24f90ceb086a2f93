using System;
using System.Linq;

namespace RmrProtocol_V10
{
    // The RoomR objects that stand for channels report themselves through IRChannel; their ID,
    // LocationID and payload come from CRoomRObj, their ModelID and ChannelName too.
    public partial class CBasicMicrophone : IRChannel { }
    public partial class CBluetoothReceive : IRChannel { }
    public partial class CBluetoothTransmit : IRChannel { }
    public partial class CDanteInput : IRChannel { }
    public partial class CDanteOutput : IRChannel { }
    public partial class CFader : IRChannel { }
    public partial class CHuddleAuxReceive : IRChannel { }
    public partial class CHuddleAuxTransmit : IRChannel { }
    public partial class CHuddleLineInput : IRChannel { }
    public partial class CHuddleMicrophone : IRChannel { }
    public partial class CHuddleOutput : IRChannel { }
    public partial class CHuddleProcBlock : IRChannel { }
    public partial class CHuddleSpeakerOutput : IRChannel { }
    public partial class CMicrophone : IRChannel { }
    public partial class COutput : IRChannel { }
    public partial class COutputGR : IRChannel { }
    public partial class CProcBlock : IRChannel { }
    public partial class CSpeakerOutput : IRChannel { }
    public partial class CStandardMicrophone : IRChannel { }
    public partial class CTelcoReceive : IRChannel { }
    public partial class CTelcoTransmit : IRChannel { }
    public partial class CUsbReceive : IRChannel { }
    public partial class CUsbTransmit : IRChannel { }
    public partial class CVoipReceive : IRChannel { }
    public partial class CVoipTransmit : IRChannel { }
    public partial class CCT2SpeakerOutput : IRChannel { }
    public partial class CVoiceLift : IRChannel { }
    public partial class CCT2BeamFormingMicrophone : IRChannel { }
    public partial class CCTSpeakerOutput : IRChannel { }
    public partial class CCTBeamFormingMicrophone : IRChannel { }
    public partial class CCTHSpeakerOutput : IRChannel { }
    public partial class CCTHBeamFormingMicrophone : IRChannel { }
    public partial class CDialog360Microphone : IRChannel { }
    public partial class CDialog360SpeakerOutput : IRChannel { }

    /// <summary>
    /// A beamforming microphone with its gate, noise cancellation, four filters and eight
    /// beamforming zones.
    /// </summary>
    public partial class CBeamFormingMicrophone
    {
        public const int FilterCount = 4;
        public const int BFZoneCount = 8;

        private readonly CFilter[] _Filters = Enumerable.Range(0, FilterCount).Select(i => new CFilter { ID = (UInt32)i }).ToArray();
        private readonly CBFZone[] _BFZones = Enumerable.Range(0, BFZoneCount).Select(i => new CBFZone { ID = (UInt32)i }).ToArray();

        /// <summary>
        /// The gate and the noise cancellation travel in the microphone's payload, so a copy of it
        /// (a channel template's) keeps their settings.
        /// </summary>
        protected override void DeclareProperties()
        {
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            Property<Byte>("HDEchoCancelMode", 0x00093001, 0);
            Property<Decimal>("RefGain", 0x00030022, 0m);
        }

        public CGate Gate { get { return GetChild<CGate>("Gate"); } set { SetChild("Gate", value); } }

        // PropertyChannels: the HD echo canceller's mono or stereo mode (the property ID is
        // the project's own)
        public Byte HDEchoCancelMode
        {
            get { return Get<Byte>("HDEchoCancelMode"); }
            set { Set("HDEchoCancelMode", value); }
        }

        // PropertyChannels: the HD echo canceller's reference gain, as the CT2 beamformer's
        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }

        public CNoiseCancellation NoiseCancellation { get { return GetChild<CNoiseCancellation>("NoiseCancellation"); } set { SetChild("NoiseCancellation", value); } }

        public CFilter GetFilter(UInt32 index)
        {
            return _Filters[index];
        }

        public CBFZone GetBFZone(UInt32 index)
        {
            return _BFZones[index];
        }
    }

    /// <summary>
    /// A DIALOG 20 microphone with its gate.
    /// </summary>
    public partial class CDialogMicrophone
    {
        /// <summary>
        /// The gate travels in the microphone's payload, so a copy of it keeps the gate's settings.
        /// </summary>
        protected override void DeclareProperties()
        {
            Child<CGate>("Gate");
            // PropertyChannels' panels: whether the transmitter's own mute switch is on (the ID is the
            // project's own)
            Property<Byte>("HardwareMuteStatus", 0x00093001, (Byte)0);
        }

        public CGate Gate { get { return GetChild<CGate>("Gate"); } set { SetChild("Gate", value); } }

        public Byte HardwareMuteStatus
        {
            get { return Get<Byte>("HardwareMuteStatus"); }
            set { Set("HardwareMuteStatus", value); }
        }
    }

    /// <summary>
    /// A BMA 360 accessory: its beamforming microphone, its speaker outputs, its voice lift
    /// channels and the custom output reference settings it keeps per output reference.
    /// </summary>
    public partial class CCT2DeviceProps
    {
        public const int SpeakerOutputCount = 2;
        public const int VoiceLiftCount = 2;

        private readonly CCT2BeamFormingMicrophone _CT2BeamFormingMicrophone = new CCT2BeamFormingMicrophone();
        private readonly CCT2SpeakerOutput[] _CT2SpeakerOutput = Enumerable.Range(0, SpeakerOutputCount).Select(i => new CCT2SpeakerOutput { ID = (UInt32)i }).ToArray();
        private readonly CVoiceLift[] _VoiceLift = Enumerable.Range(0, VoiceLiftCount).Select(i => new CVoiceLift { ID = (UInt32)i }).ToArray();
        private readonly System.Collections.Generic.Dictionary<UInt16, COutputRefCustomProps> _OutputRefCustomProps = new System.Collections.Generic.Dictionary<UInt16, COutputRefCustomProps>();

        public CCT2BeamFormingMicrophone CT2BeamFormingMicrophone { get { return _CT2BeamFormingMicrophone; } }

        public CCT2SpeakerOutput[] CT2SpeakerOutput { get { return _CT2SpeakerOutput; } }

        public CVoiceLift[] VoiceLift { get { return _VoiceLift; } }

        /// <summary>
        /// The custom output reference settings at the index, made on the first request for it.
        /// </summary>
        public COutputRefCustomProps GetOutputRefCustomProps(UInt16 index)
        {
            COutputRefCustomProps props;
            if (!_OutputRefCustomProps.TryGetValue(index, out props))
            {
                props = new COutputRefCustomProps();
                _OutputRefCustomProps[index] = props;
            }
            return props;
        }
    }

    /// <summary>
    /// A BMA CT accessory: its beamforming microphone and its two speaker outputs.
    /// </summary>
    public partial class CCTBeamForm2DeviceProps
    {
        public const int SpeakerOutputCount = 2;

        private readonly CCTBeamFormingMicrophone _CTBeamFormingMicrophone = new CCTBeamFormingMicrophone();
        private readonly CCTSpeakerOutput[] _CTSpeakerOutput = Enumerable.Range(0, SpeakerOutputCount).Select(i => new CCTSpeakerOutput { ID = (UInt32)i }).ToArray();

        public CCTBeamFormingMicrophone CTBeamFormingMicrophone { get { return _CTBeamFormingMicrophone; } }

        public CCTSpeakerOutput[] CTSpeakerOutput { get { return _CTSpeakerOutput; } }
    }

    /// <summary>
    /// A BMA CTH accessory: its beamforming microphone and its two speaker outputs.
    /// </summary>
    public partial class CCTHBeamForm2DeviceProps
    {
        public const int SpeakerOutputCount = 2;

        private readonly CCTHBeamFormingMicrophone _CTHBeamFormingMicrophone = new CCTHBeamFormingMicrophone();
        private readonly CCTHSpeakerOutput[] _CTHSpeakerOutput = Enumerable.Range(0, SpeakerOutputCount).Select(i => new CCTHSpeakerOutput { ID = (UInt32)i }).ToArray();

        public CCTHBeamFormingMicrophone CTHBeamFormingMicrophone { get { return _CTHBeamFormingMicrophone; } }

        public CCTHSpeakerOutput[] CTHSpeakerOutput { get { return _CTHSpeakerOutput; } }
    }

    /// <summary>
    /// A DIALOG 360 microphone accessory: its microphone and its two speaker outputs.
    /// </summary>
    public partial class CDialog360MicDeviceProps
    {
        public const int SpeakerOutputCount = 2;

        private readonly CDialog360Microphone _Dialog360Microphone = new CDialog360Microphone();
        private readonly CDialog360SpeakerOutput[] _Dialog360SpeakerOutput = Enumerable.Range(0, SpeakerOutputCount).Select(i => new CDialog360SpeakerOutput { ID = (UInt32)i }).ToArray();

        public CDialog360Microphone Dialog360Microphone { get { return _Dialog360Microphone; } }

        public CDialog360SpeakerOutput[] Dialog360SpeakerOutput { get { return _Dialog360SpeakerOutput; } }
    }

    /// <summary>
    /// The object ID a location gives the device settings, as CTimpDeviceProps has.
    /// </summary>
    public partial class CHuddleDeviceProps
    {
        public UInt32 ObjectID { get; set; }
    }

    public partial class CDialog360DeviceProps
    {
        public UInt32 ObjectID { get; set; }
    }

    /// <summary>
    /// The node of a GreenRiver device: its device type and device ID besides its object ID.
    /// </summary>
    public partial class CGRDevice
    {
        // GRHandler: the device's type and ID travel with it (a copy of the kernel keeps them),
        // in the properties a connection names them by, and so does the virtual ID a push stamps
        public UInt32 DeviceType
        {
            get { return Get<UInt32>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public static UInt32 DeviceType_PropertyID
        {
            get { return 0x00013113; }
        }

        public static UInt32 DeviceID_PropertyID
        {
            get { return 0x00013112; }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }
    }

    /// <summary>
    /// An expansion card's Dante channels have a secondary name besides their name.
    /// </summary>
    public partial class CExpDanteInput
    {
        public String SecondaryName { get; set; }
    }

    public partial class CExpDanteOutput
    {
        public String SecondaryName { get; set; }
    }

    public partial class CDanteInput
    {
        public String ChannelSecondaryName { get; set; }
    }

    public partial class CDanteOutput
    {
        public String ChannelSecondaryName { get; set; }
    }
}
