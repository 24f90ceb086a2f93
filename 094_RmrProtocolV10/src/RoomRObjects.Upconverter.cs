using System;

namespace RmrProtocol_V10
{
    // 051_VellaRel: the members of the RoomR objects that the file up-converter reads, converts and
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

        public UInt16 DNSServerPort
        {
            get { return Get<UInt16>("DNSServerPort"); }
            set { Set("DNSServerPort", value); }
        }

        public static UInt32 DNSServerPort_PropertyID
        {
            get { return 0x00051003; }
        }

        public static UInt16 DNSServerPort_Default
        {
            get { return (UInt16)0; }
        }

        public Byte MaxDNSServers
        {
            get { return Get<Byte>("MaxDNSServers"); }
            set { Set("MaxDNSServers", value); }
        }

        public static UInt32 MaxDNSServers_PropertyID
        {
            get { return 0x00051004; }
        }

        public static Byte MaxDNSServers_Default
        {
            get { return (Byte)0; }
        }

        public Byte MaxDNSDomains
        {
            get { return Get<Byte>("MaxDNSDomains"); }
            set { Set("MaxDNSDomains", value); }
        }

        public static UInt32 MaxDNSDomains_PropertyID
        {
            get { return 0x00051005; }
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

        public String DNSServer1
        {
            get { return Get<String>("DNSServer1"); }
            set { Set("DNSServer1", value); }
        }

        public static UInt32 DNSServer1_PropertyID
        {
            get { return 0x0005100C; }
        }

        public static String DNSServer1_Default
        {
            get { return ""; }
        }

        public String DNSServer2
        {
            get { return Get<String>("DNSServer2"); }
            set { Set("DNSServer2", value); }
        }

        public static UInt32 DNSServer2_PropertyID
        {
            get { return 0x0005100D; }
        }

        public static String DNSServer2_Default
        {
            get { return ""; }
        }

        public String DNSServer3
        {
            get { return Get<String>("DNSServer3"); }
            set { Set("DNSServer3", value); }
        }

        public static UInt32 DNSServer3_PropertyID
        {
            get { return 0x0005100E; }
        }

        public static String DNSServer3_Default
        {
            get { return ""; }
        }

        public String DNSServer4
        {
            get { return Get<String>("DNSServer4"); }
            set { Set("DNSServer4", value); }
        }

        public static UInt32 DNSServer4_PropertyID
        {
            get { return 0x0005100F; }
        }

        public static String DNSServer4_Default
        {
            get { return ""; }
        }

        public String DNSServer5
        {
            get { return Get<String>("DNSServer5"); }
            set { Set("DNSServer5", value); }
        }

        public static UInt32 DNSServer5_PropertyID
        {
            get { return 0x00051010; }
        }

        public static String DNSServer5_Default
        {
            get { return ""; }
        }

        public String DNSDomain1
        {
            get { return Get<String>("DNSDomain1"); }
            set { Set("DNSDomain1", value); }
        }

        public static UInt32 DNSDomain1_PropertyID
        {
            get { return 0x00051011; }
        }

        public static String DNSDomain1_Default
        {
            get { return ""; }
        }

        public String DNSDomain2
        {
            get { return Get<String>("DNSDomain2"); }
            set { Set("DNSDomain2", value); }
        }

        public static UInt32 DNSDomain2_PropertyID
        {
            get { return 0x00051012; }
        }

        public static String DNSDomain2_Default
        {
            get { return ""; }
        }

        public String DNSDomain3
        {
            get { return Get<String>("DNSDomain3"); }
            set { Set("DNSDomain3", value); }
        }

        public static UInt32 DNSDomain3_PropertyID
        {
            get { return 0x00051013; }
        }

        public static String DNSDomain3_Default
        {
            get { return ""; }
        }

        public String DNSDomain4
        {
            get { return Get<String>("DNSDomain4"); }
            set { Set("DNSDomain4", value); }
        }

        public static UInt32 DNSDomain4_PropertyID
        {
            get { return 0x00051014; }
        }

        public static String DNSDomain4_Default
        {
            get { return ""; }
        }

        public String DNSDomain5
        {
            get { return Get<String>("DNSDomain5"); }
            set { Set("DNSDomain5", value); }
        }

        public static UInt32 DNSDomain5_PropertyID
        {
            get { return 0x00051015; }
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
    /// The stack's clock, link-count and mail and SNMP settings.
    /// </summary>
    public partial class CStackSettings
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("HighChannelCLinkCount", 0x00051016, (UInt32)0);
            Property<String>("NtpClockMaster", 0x00051017, "");
            Property<Boolean>("UseNetworkTime", 0x00051018, false);
            Child<CSMTP>("SMTP");
            Child<CSNMPSettings>("SNMPSettings");
        }

        public UInt32 HighChannelCLinkCount
        {
            get { return Get<UInt32>("HighChannelCLinkCount"); }
            set { Set("HighChannelCLinkCount", value); }
        }

        public static UInt32 HighChannelCLinkCount_PropertyID
        {
            get { return 0x00051016; }
        }

        public String NtpClockMaster
        {
            get { return Get<String>("NtpClockMaster"); }
            set { Set("NtpClockMaster", value); }
        }

        public static UInt32 NtpClockMaster_PropertyID
        {
            get { return 0x00051017; }
        }

        public Boolean UseNetworkTime
        {
            get { return Get<Boolean>("UseNetworkTime"); }
            set { Set("UseNetworkTime", value); }
        }

        public static UInt32 UseNetworkTime_PropertyID
        {
            get { return 0x00051018; }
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
        protected override void DeclareProperties()
        {
            Child<CLocationID>("ControllerLocationID");
            Child<CLocationID>("CameraPresetLocationID");
        }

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
    /// A camera's presets.
    /// </summary>
    public partial class CCameraProps
    {
        protected override void DeclareProperties()
        {
            ChildArray<CCameraPreset>("CameraPreset");
        }

        public CCameraPreset[] CameraPreset
        {
            get { return GetArray<CCameraPreset>("CameraPreset"); }
            set { SetArray("CameraPreset", value); }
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
    /// The command an event action runs.
    /// </summary>
    public partial class CEventAction
    {

        public CCommand EventCommand
        {
            get { return GetChild<CCommand>("EventCommand"); }
            set { SetChild("EventCommand", value); }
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
    /// A GPIO expander's pins.
    /// </summary>
    public partial class CCP2GPIOExpanderDeviceProps
    {

        public CGPIOPin[] GPIOPin
        {
            get { return GetArray<CGPIOPin>("GPIOPin"); }
            set { SetArray("GPIOPin", value); }
        }
    }

    /// <summary>
    /// The microphones of a gating group.
    /// </summary>
    public partial class CGatingGroupProps
    {

        public CIDList[] MicIDs
        {
            get { return GetArray<CIDList>("MicIDs"); }
            set { SetArray("MicIDs", value); }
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
    /// A Dialog 20 receiver's microphones.
    /// </summary>
    public partial class CDialog20DeviceProps
    {

        public CDialogMicrophone[] DialogMicrophone
        {
            get { return GetArray<CDialogMicrophone>("DialogMicrophone"); }
            set { SetArray("DialogMicrophone", value); }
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
        }
    }
}
