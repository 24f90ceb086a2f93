using System;

namespace RmrProtocol_V10
{
    // VellaRel: the members of the RoomR objects that the file up-converter reads, converts and
    // repairs; their property IDs from 0x00051001 are the project's own.
    /// <summary>
    /// The VoIP settings the file up-converter merges across a file's devices, each with its default.
    /// </summary>
    public partial class CVoipBase
    {

        public String FQDN
        {
            get { return Get<String>("FQDN"); }
            set { Set("FQDN", value); }
        }

        public static UInt32 FQDN_PropertyID
        {
            get { return 0x00051001; }
        }

        public static String FQDN_Default
        {
            get { return ""; }
        }

        public Byte NumCACerts
        {
            get { return Get<Byte>("NumCACerts"); }
            set { Set("NumCACerts", value); }
        }

        public static UInt32 NumCACerts_PropertyID
        {
            get { return 0x00051002; }
        }

        public static Byte NumCACerts_Default
        {
            get { return (Byte)0; }
        }

        public static UInt16 DNSServerPort_Default
        {
            get { return (UInt16)0; }
        }

        public static Byte MaxDNSServers_Default
        {
            get { return (Byte)0; }
        }

        public static Byte MaxDNSDomains_Default
        {
            get { return (Byte)0; }
        }

        public Byte DnsTransportType
        {
            get { return Get<Byte>("DnsTransportType"); }
            set { Set("DnsTransportType", value); }
        }

        public static UInt32 DnsTransportType_PropertyID
        {
            get { return 0x00051006; }
        }

        public static Byte DnsTransportType_Default
        {
            get { return (Byte)0; }
        }

        public Boolean VoipAutoConfigEnable
        {
            get { return Get<Boolean>("VoipAutoConfigEnable"); }
            set { Set("VoipAutoConfigEnable", value); }
        }

        public static UInt32 VoipAutoConfigEnable_PropertyID
        {
            get { return 0x00051007; }
        }

        public static Boolean VoipAutoConfigEnable_Default
        {
            get { return false; }
        }

        public String VoipAutoConfigUserName
        {
            get { return Get<String>("VoipAutoConfigUserName"); }
            set { Set("VoipAutoConfigUserName", value); }
        }

        public static UInt32 VoipAutoConfigUserName_PropertyID
        {
            get { return 0x00051008; }
        }

        public static String VoipAutoConfigUserName_Default
        {
            get { return ""; }
        }

        public String VoipAutoConfigPassword
        {
            get { return Get<String>("VoipAutoConfigPassword"); }
            set { Set("VoipAutoConfigPassword", value); }
        }

        public static UInt32 VoipAutoConfigPassword_PropertyID
        {
            get { return 0x00051009; }
        }

        public static String VoipAutoConfigPassword_Default
        {
            get { return ""; }
        }

        public Boolean VoipAutoConfigOnBoot
        {
            get { return Get<Boolean>("VoipAutoConfigOnBoot"); }
            set { Set("VoipAutoConfigOnBoot", value); }
        }

        public static UInt32 VoipAutoConfigOnBoot_PropertyID
        {
            get { return 0x0005100A; }
        }

        public static Boolean VoipAutoConfigOnBoot_Default
        {
            get { return false; }
        }

        public Byte AutoConfigOption
        {
            get { return Get<Byte>("AutoConfigOption"); }
            set { Set("AutoConfigOption", value); }
        }

        public static UInt32 AutoConfigOption_PropertyID
        {
            get { return 0x0005100B; }
        }

        public static Byte AutoConfigOption_Default
        {
            get { return (Byte)0; }
        }

        public static String DNSServer1_Default
        {
            get { return ""; }
        }

        public static String DNSServer2_Default
        {
            get { return ""; }
        }

        public static String DNSServer3_Default
        {
            get { return ""; }
        }

        public static String DNSServer4_Default
        {
            get { return ""; }
        }

        public static String DNSServer5_Default
        {
            get { return ""; }
        }

        public static String DNSDomain1_Default
        {
            get { return ""; }
        }

        public static String DNSDomain2_Default
        {
            get { return ""; }
        }

        public static String DNSDomain3_Default
        {
            get { return ""; }
        }

        public static String DNSDomain4_Default
        {
            get { return ""; }
        }

        public static String DNSDomain5_Default
        {
            get { return ""; }
        }

        public static bool EnableTLS_Default
        {
            get { return false; }
        }

        public static UInt32 RtpVLanPriority_Default
        {
            get { return 0; }
        }

        public static String CurrentVLanIPAddress_Default
        {
            get { return ""; }
        }

        public static byte DtmfRelay_Default
        {
            get { return 0; }
        }

        public static UInt16 DtmfRelayDynamicPayload_Default
        {
            get { return 0; }
        }

        public static byte EnableSRTCP_Default
        {
            get { return 0; }
        }

        public static UInt32 RtpStartPort_Default
        {
            get { return 0; }
        }

        public static UInt32 RtpRange_Default
        {
            get { return 0; }
        }

        public static byte SipDscpPacketTagging_Default
        {
            get { return 0; }
        }

        public static byte RtpDscpPacketTagging_Default
        {
            get { return 0; }
        }

        public static UInt32 RegistrationExpire_inSec_Default
        {
            get { return 0; }
        }

        public static UInt32 UnRegistrationExpire_inSec_Default
        {
            get { return 0; }
        }

        public static UInt32 DialToneDuration_inMSec_Default
        {
            get { return 0; }
        }

        public static bool SessionTimerRefreshByUpdate_Default
        {
            get { return false; }
        }

        public static UInt32 SessionTimerMinimumAllowed_Default
        {
            get { return 0; }
        }

        public static UInt32 SessionTimerSessionExpires_Default
        {
            get { return 0; }
        }

        public static UInt32 DigitMapShortTimer_Default
        {
            get { return 0; }
        }

        public static UInt32 DigitMapLongTimer_Default
        {
            get { return 0; }
        }

        public static UInt32 DigitMapStartTimeout_Default
        {
            get { return 0; }
        }

        public static byte DebugLevel_Default
        {
            get { return 0; }
        }

        public static bool Secondary_Enable_Default
        {
            get { return false; }
        }

        public static byte CodecULawPriority_Default
        {
            get { return 0; }
        }

        public static byte CodecALawPriority_Default
        {
            get { return 0; }
        }

        public static byte Codec722Priority_Default
        {
            get { return 0; }
        }

        public static String DialPlan_Default
        {
            get { return ""; }
        }

        private static readonly Byte[] _CodecPriority_Default = new Byte[0];
        private Byte[] _CodecPriority = _CodecPriority_Default;

        /// <summary>
        /// The codecs in the order they are offered; kept with the object, not in its payload.
        /// </summary>
        public Byte[] CodecPriority
        {
            get { return _CodecPriority; }
            set { _CodecPriority = value; OnPropertyChanged("CodecPriority"); }
        }

        public static Byte[] CodecPriority_Default
        {
            get { return _CodecPriority_Default; }
        }
    }

    /// <summary>
    /// Whether the stack takes its clock from the network.
    /// </summary>
    public partial class CStackSettings
    {
        public Boolean UseNetworkTime
        {
            get { return Get<Boolean>("UseNetworkTime"); }
            set { Set("UseNetworkTime", value); }
        }

        public static UInt32 UseNetworkTime_PropertyID
        {
            get { return 0x00051018; }
        }
    }

    /// <summary>
    /// The four parts of a version number.
    /// </summary>
    public partial class CVersion
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("Major", 0x00051019, (Byte)0);
            Property<Byte>("Minor", 0x0005101A, (Byte)0);
            Property<Byte>("Revision", 0x0005101B, (Byte)0);
            Property<Byte>("Build", 0x0005101C, (Byte)0);
        }

        public Byte Major
        {
            get { return Get<Byte>("Major"); }
            set { Set("Major", value); }
        }

        public static UInt32 Major_PropertyID
        {
            get { return 0x00051019; }
        }

        public Byte Minor
        {
            get { return Get<Byte>("Minor"); }
            set { Set("Minor", value); }
        }

        public static UInt32 Minor_PropertyID
        {
            get { return 0x0005101A; }
        }

        public Byte Revision
        {
            get { return Get<Byte>("Revision"); }
            set { Set("Revision", value); }
        }

        public static UInt32 Revision_PropertyID
        {
            get { return 0x0005101B; }
        }

        public Byte Build
        {
            get { return Get<Byte>("Build"); }
            set { Set("Build", value); }
        }

        public static UInt32 Build_PropertyID
        {
            get { return 0x0005101C; }
        }
    }

    /// <summary>
    /// The text of a macro command.
    /// </summary>
    public partial class CCommandString
    {
        protected override void DeclareProperties()
        {
            Property<String>("CmdString", 0x0005101D, "");
        }

        public String CmdString
        {
            get { return Get<String>("CmdString"); }
            set { Set("CmdString", value); }
        }

        public static UInt32 CmdString_PropertyID
        {
            get { return 0x0005101D; }
        }
    }

    /// <summary>
    /// Where a truth-table entry's controller and camera preset are.
    /// </summary>
    public partial class CTruthConfig
    {
        public CLocationID ControllerLocationID
        {
            get { return GetChild<CLocationID>("ControllerLocationID"); }
            set { SetChild("ControllerLocationID", value); }
        }

        public CLocationID CameraPresetLocationID
        {
            get { return GetChild<CLocationID>("CameraPresetLocationID"); }
            set { SetChild("CameraPresetLocationID", value); }
        }
    }

    /// <summary>
    /// The IDs of a matrix command's input and output groups.
    /// </summary>
    public partial class CMatrixCmd
    {

        public UInt32 InputGroupID
        {
            get { return Get<UInt32>("InputGroupID"); }
            set { Set("InputGroupID", value); }
        }

        public static UInt32 InputGroupID_PropertyID
        {
            get { return 0x0005101E; }
        }

        public UInt32 OutputGroupID
        {
            get { return Get<UInt32>("OutputGroupID"); }
            set { Set("OutputGroupID", value); }
        }

        public static UInt32 OutputGroupID_PropertyID
        {
            get { return 0x0005101F; }
        }
    }

    /// <summary>
    /// A microphone's compressor.
    /// </summary>
    public partial class CMicrophone
    {

        public CCompressor Compressor
        {
            get { return GetChild<CCompressor>("Compressor"); }
            set { SetChild("Compressor", value); }
        }
    }

    /// <summary>
    /// A Huddle device's communication test settings.
    /// </summary>
    public partial class CHuddleDeviceProps
    {

        public CCommunicationTestProps CommunicationTestProps
        {
            get { return GetChild<CCommunicationTestProps>("CommunicationTestProps"); }
            set { SetChild("CommunicationTestProps", value); }
        }
    }

    /// <summary>
    /// An input's filters.
    /// </summary>
    public partial class CInput
    {

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }
    }

    /// <summary>
    /// A beamforming device's microphone.
    /// </summary>
    public partial class CBeamForm2DeviceProps
    {

        public CBeamFormingMicrophone BeamFormingMicrophone
        {
            get { return GetChild<CBeamFormingMicrophone>("BeamFormingMicrophone"); }
            set { SetChild("BeamFormingMicrophone", value); }
        }
    }

    /// <summary>
    /// The version a file was written with.
    /// </summary>
    public partial class CFileContainer
    {

        public CVersion Version
        {
            get { return GetChild<CVersion>("Version"); }
            set { SetChild("Version", value); }
        }
    }

    /// <summary>
    /// A matrix command read from its packet bytes.
    /// </summary>
    public partial class CMatrixCmd
    {
        public CMatrixCmd(byte[] data) : this()
        {
            uint index = 0;
            SetPacketData(C1Packet.ByteArrayToPacket(data, ref index));
        }
    }

    /// <summary>
    /// A horn filter command read from its packet bytes.
    /// </summary>
    public partial class CHornFilterCmd
    {
        public CHornFilterCmd(byte[] data) : this()
        {
            uint index = 0;
            SetPacketData(C1Packet.ByteArrayToPacket(data, ref index));
        }
    }

    /// <summary>
    /// A relative value command read from its packet bytes.
    /// </summary>
    public partial class CSetRelativeValue
    {
        public CSetRelativeValue(byte[] data) : this()
        {
            uint index = 0;
            SetPacketData(C1Packet.ByteArrayToPacket(data, ref index));
        }
    }

    /// <summary>
    /// The model that room models start from: a device of no product yet.
    /// </summary>
    public class CRoomModelBase : CTimpModel
    {
        public CRoomModelBase() : base(DeviceInfo.ProductID.Unknown, 0)
        {
        }
    }

    public partial class Constants
    {
        /// <summary>
        /// The VoIP-capable device types the file up-converter recognises (the project's own numbers).
        /// </summary>
        public enum EDevices : ushort
        {
            VIP216 = 1660,
            VIP424_2500 = 1661,
            VIP424_1200 = 1662,
            VIP400PS = 1663,
            VIP1616_2500 = 1664,
            VIP1616_V650 = 1665,
            VIP1616_V450 = 1666,
            VIP1616_S100 = 1667,
            CONLESSCORE_EMBED = 1668,
            // HandlerUtils: the stack devices its device-type conversion names.
            EDT_CLEARONE_AV_DANTE = 1669,
            EDT_DIG_DANTE_CARD = 1670,
            EDT_DSP128_QUILTER_LT = 1671,
            EDT_DSP128_MAX_QUILTER = 1672,
            EDT_DSP128_MASTERCLASS_MODULAR_OAW = 1673,
            EDT_DSP24_QUILTER_X = 1674,
            EDT_FLEX_8_4_4_DANTE = 1675,
            EDT_FLEXICORE_64_2_2 = 1676,
            EDT_FLEXICORE_64_DANTE_2_2 = 1677,
            EDT_CM300_2_2 = 1678,
            EDT_DX_FAR_FIELD_DANTE = 1679,
            EDT_DX_HIGH_FIDELITY_DANTE = 1680,
            EDT_DANTE_EXPANDER_8x8 = 1681,
            EDT_DGN300 = 1682,
            EDT_CLEARONE_AV_FICO_DANTE = 1683,
        }
    }
}
