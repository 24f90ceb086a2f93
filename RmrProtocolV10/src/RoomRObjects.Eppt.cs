using System;
using System.Linq;

namespace RmrProtocol_V10
{
    // EPPT2RoomRV3: the parts of a GreenRiver device's channels and device node that its EPPT
    // block numbers name, and the members of the rooms and commands that its helpers read. A
    // channel's parts travel in its payload and are located below it. The property IDs are this
    // library's own numbering, from 0x00013101 up.

    /// <summary>
    /// A GreenRiver input channel with its automatic gain control, four filters, gate and noise
    /// cancellation.
    /// </summary>
    public partial class CBasicMicrophone
    {
        public const int FilterCount = 4;

        private readonly CFilter[] _Filter = Enumerable.Range(0, FilterCount).Select(i => new CFilter { ID = (UInt32)i }).ToArray();

        protected override void DeclareProperties()
        {
            Child<CAutomaticGainControl>("AGC");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
        }

        public CAutomaticGainControl AGC { get { return GetChild<CAutomaticGainControl>("AGC"); } }

        public CGate Gate { get { return GetChild<CGate>("Gate"); } set { SetChild("Gate", value); } }

        public CNoiseCancellation NoiseCancellation { get { return GetChild<CNoiseCancellation>("NoiseCancellation"); } set { SetChild("NoiseCancellation", value); } }

        public CFilter[] Filter { get { return _Filter; } }

        public override object GetLocalObject(CLocationID locationid)
        {
            return base.GetLocalObject(locationid) ?? _Filter.Select(filter => filter.GetLocalObject(locationid)).FirstOrDefault(found => found != null);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            base.SetLocationNodes(nodes, addNode);
            AGC.SetLocationNodes(LocationID.IDNode);
            Gate.SetLocationNodes(LocationID.IDNode);
            NoiseCancellation.SetLocationNodes(LocationID.IDNode);
            foreach (CFilter filter in _Filter)
            {
                filter.SetLocationNodes(LocationID.IDNode);
            }
        }
    }

    /// <summary>
    /// A GreenRiver output channel with its four filters, compressor, delay, graphic equalizer and
    /// limiter.
    /// </summary>
    public partial class COutputGR
    {
        public const int FilterCount = 4;

        private readonly CFilter[] _Filter = Enumerable.Range(0, FilterCount).Select(i => new CFilter { ID = (UInt32)i }).ToArray();

        protected override void DeclareProperties()
        {
            Child<CCompressor>("Compressor");
            Child<CDelay>("Delay");
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
        }

        public CCompressor Compressor { get { return GetChild<CCompressor>("Compressor"); } set { SetChild("Compressor", value); } }

        public CDelay Delay { get { return GetChild<CDelay>("Delay"); } set { SetChild("Delay", value); } }

        public CGraphicEqualizer GraphicEqualizer { get { return GetChild<CGraphicEqualizer>("GraphicEqualizer"); } set { SetChild("GraphicEqualizer", value); } }

        public CLimiter Limiter { get { return GetChild<CLimiter>("Limiter"); } set { SetChild("Limiter", value); } }

        public CFilter[] Filter { get { return _Filter; } }

        public override object GetLocalObject(CLocationID locationid)
        {
            return base.GetLocalObject(locationid) ?? _Filter.Select(filter => filter.GetLocalObject(locationid)).FirstOrDefault(found => found != null);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            base.SetLocationNodes(nodes, addNode);
            Compressor.SetLocationNodes(LocationID.IDNode);
            Delay.SetLocationNodes(LocationID.IDNode);
            GraphicEqualizer.SetLocationNodes(LocationID.IDNode);
            Limiter.SetLocationNodes(LocationID.IDNode);
            foreach (CFilter filter in _Filter)
            {
                filter.SetLocationNodes(LocationID.IDNode);
            }
        }
    }

    public partial class CGRDevice
    {
        public CRedundantDevInfo RedundantDevInfo { get { return GetChild<CRedundantDevInfo>("RedundantDevInfo"); } set { SetChild("RedundantDevInfo", value); } }
    }

    /// <summary>
    /// A room's physical component: its type, the connector of its device it stands on and, for a Dante channel, its card, connector and index.
    /// </summary>
    public partial class CPhysicalComponent
    {
        protected override void DeclareProperties()
        {            Property<UInt16>("PhysicalComponentType", 0x00013101, (UInt16)0);
            Property<UInt32>("DeviceConnectorIndex", 0x00013102, 0u);
            Property<UInt32>("CardID", 0x00013103, 0u);
            Property<UInt32>("DanteConnectorNumber", 0x00013104, 0u);
            Property<UInt32>("DanteIndex", 0x00013105, 0u);
            // Model: what the project model saves of a physical component
            Property<Decimal>("X", 0x00047063, 0m);
            Property<Decimal>("Y", 0x00047064, 0m);
            Property<UInt32>("PLinkDeviceID", 0x00047065, 0u);
            Property<Int32>("PlinkProductID", 0x00047066, 0);
            Property<Int32>("PlinkVirtualConnectorIndex", 0x00047067, 0);
            Property<UInt16>("CardIndex", 0x00047068, (UInt16)0);
            Property<Boolean>("IsEnabled", 0x00047069, false);
            Property<Boolean>("IsAvailable", 0x0004706A, false);
        }

        public UInt16 PhysicalComponentType
        {
            get { return Get<UInt16>("PhysicalComponentType"); }
            set { Set("PhysicalComponentType", value); }
        }

        public static UInt32 PhysicalComponentType_PropertyID
        {
            get { return 0x00013101; }
        }

        public UInt32 DeviceConnectorIndex
        {
            get { return Get<UInt32>("DeviceConnectorIndex"); }
            set { Set("DeviceConnectorIndex", value); }
        }

        public static UInt32 DeviceConnectorIndex_PropertyID
        {
            get { return 0x00013102; }
        }

        public UInt32 CardID
        {
            get { return Get<UInt32>("CardID"); }
            set { Set("CardID", value); }
        }

        public static UInt32 CardID_PropertyID
        {
            get { return 0x00013103; }
        }

        public UInt32 DanteConnectorNumber
        {
            get { return Get<UInt32>("DanteConnectorNumber"); }
            set { Set("DanteConnectorNumber", value); }
        }

        public static UInt32 DanteConnectorNumber_PropertyID
        {
            get { return 0x00013104; }
        }

        public UInt32 DanteIndex
        {
            get { return Get<UInt32>("DanteIndex"); }
            set { Set("DanteIndex", value); }
        }

        public static UInt32 DanteIndex_PropertyID
        {
            get { return 0x00013105; }
        }
    }

    /// <summary>
    /// A room's logical component: the physical component it stands for.
    /// </summary>
    public partial class CLogicalComponent
    {
        protected override void DeclareProperties()
        {            Property<UInt32>("PhysicalComponentID", 0x00013106, 0u);
            // Model: what the project model saves of a logical component
            Property<String>("SecondaryName", 0x00047056, "");
            Property<UInt64>("LogicalComponentType", 0x00047057, 0ul);
            Property<UInt16>("DeviceType", 0x00047058, (UInt16)0);
            Property<UInt32>("IDofDevice", 0x00047059, 0u);
            Property<UInt32>("DeviceConnectorIndex", 0x0004705A, 0u);
            Property<Int32>("PlinkProductID", 0x0004705B, 0);
            Property<Int32>("PlinkVirtualConnectorIndex", 0x0004705C, 0);
            Property<UInt32>("PLinkDeviceID", 0x0004705D, 0u);
            Property<UInt32>("CardID", 0x0004705E, 0u);
            Property<UInt16>("CardIndex", 0x0004705F, (UInt16)0);
            Property<Boolean>("IsEnabled", 0x00047060, false);
            Property<UInt32>("DanteConnectorNumber", 0x00047061, 0u);
            Property<UInt32>("DanteIndex", 0x00047062, 0u);
        }

        public UInt32 PhysicalComponentID
        {
            get { return Get<UInt32>("PhysicalComponentID"); }
            set { Set("PhysicalComponentID", value); }
        }

        public static UInt32 PhysicalComponentID_PropertyID
        {
            get { return 0x00013106; }
        }
    }

    /// <summary>
    /// The user name and password a connection signs in with, and the device it reaches.
    /// </summary>
    public partial class CConnection
    {
        protected override void DeclareProperties()
        {            Property<String>("UsrName", 0x00013107, "");
            Property<String>("Password", 0x00013108, "");
            Property<UInt32>("DeviceID", 0x00013112, 0u);
            Property<UInt16>("DeviceType", 0x00013113, (UInt16)0);
            // EPADeviceHandler and GRHandler: the port the unit takes commands on
            Property<UInt16>("CommandPort", 0x00022001, (UInt16)0);
        }

        public UInt16 CommandPort
        {
            get { return Get<UInt16>("CommandPort"); }
            set { Set("CommandPort", value); }
        }

        public static UInt32 CommandPort_PropertyID
        {
            get { return 0x00022001; }
        }

        public String UsrName
        {
            get { return Get<String>("UsrName"); }
            set { Set("UsrName", value); }
        }

        public static UInt32 UsrName_PropertyID
        {
            get { return 0x00013107; }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public static UInt32 Password_PropertyID
        {
            get { return 0x00013108; }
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
    }

    /// <summary>
    /// How a crosspoint joins its channels, and its attenuation.
    /// </summary>
    public partial class CCrosspoint
    {
        protected override void DeclareProperties()
        {            Property<UInt16>("CrosspointType", 0x00013109, (UInt16)0);
            Property<Decimal>("Attenuation", 0x0001310A, 0m);
            // EPATimp2RoomRV3: the crosspoint's mute, which its matrix command sends, under the
            // property ID MacroCommandCompiler's route compiler reads it by
            Property<Byte>("Mute", 0x000000C5, (Byte)0);
        }

        public UInt16 CrosspointType
        {
            get { return Get<UInt16>("CrosspointType"); }
            set { Set("CrosspointType", value); }
        }

        public static UInt32 CrosspointType_PropertyID
        {
            get { return 0x00013109; }
        }

        public Decimal Attenuation
        {
            get { return Get<Decimal>("Attenuation"); }
            set { Set("Attenuation", value); }
        }

        public static UInt32 Attenuation_PropertyID
        {
            get { return 0x0001310A; }
        }

        // MacroCommandCompiler: the range and step (dB) of the matrices' attenuation dialogs
        // (TNMatrix's SetMultipleCrosspointsDlg), and the precision its macro compiler reads
        public static Decimal Attenuation_Min { get { return -20m; } }
        public static Decimal Attenuation_Max { get { return 12m; } }
        public static Decimal Attenuation_Increment { get { return 0.5m; } }
        public static Byte Attenuation_Precision { get { return 1; } }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x000000C5; }
        }
    }

    /// <summary>
    /// The kind and name of the file to delete.
    /// </summary>
    public partial class CDeleteFiles
    {
        protected override void DeclareProperties()
        {            Property<Byte>("CommandType", 0x0001310B, (Byte)0);
            Property<String>("FileName", 0x0001310C, "");
        }

        public Byte CommandType
        {
            get { return Get<Byte>("CommandType"); }
            set { Set("CommandType", value); }
        }

        public static UInt32 CommandType_PropertyID
        {
            get { return 0x0001310B; }
        }

        public String FileName
        {
            get { return Get<String>("FileName"); }
            set { Set("FileName", value); }
        }

        public static UInt32 FileName_PropertyID
        {
            get { return 0x0001310C; }
        }
    }

    /// <summary>
    /// The connector, number and state of the output pin to set.
    /// </summary>
    public partial class CGpioOutputPinUpdate
    {
        protected override void DeclareProperties()
        {            Property<Byte>("OutputConnector", 0x0001310D, (Byte)0);
            Property<Byte>("OutputPinNumber", 0x0001310E, (Byte)0);
            Property<Byte>("OutputPinState", 0x0001310F, (Byte)0);
        }

        public Byte OutputConnector
        {
            get { return Get<Byte>("OutputConnector"); }
            set { Set("OutputConnector", value); }
        }

        public static UInt32 OutputConnector_PropertyID
        {
            get { return 0x0001310D; }
        }

        public Byte OutputPinNumber
        {
            get { return Get<Byte>("OutputPinNumber"); }
            set { Set("OutputPinNumber", value); }
        }

        public static UInt32 OutputPinNumber_PropertyID
        {
            get { return 0x0001310E; }
        }

        public Byte OutputPinState
        {
            get { return Get<Byte>("OutputPinState"); }
            set { Set("OutputPinState", value); }
        }

        public static UInt32 OutputPinState_PropertyID
        {
            get { return 0x0001310F; }
        }
    }

    /// <summary>
    /// How long a macro waits.
    /// </summary>
    public partial class CMacroDelay
    {
        protected override void DeclareProperties()
        {            Property<Decimal>("DelayTime", 0x00013110, 0m);
        }

        public Decimal DelayTime
        {
            get { return Get<Decimal>("DelayTime"); }
            set { Set("DelayTime", value); }
        }

        public static UInt32 DelayTime_PropertyID
        {
            get { return 0x00013110; }
        }
    }

    /// <summary>
    /// The stack's date and time, in seconds from the start of the calendar.
    /// </summary>
    public partial class CStackDateTimeCmd
    {
        protected override void DeclareProperties()
        {            Property<UInt64>("Time", 0x00013111, 0UL);
            // EPATimp2RoomRV3: whether the time goes to the device
            Property<Boolean>("ToDevice", 0x00026021, false);
        }

        public UInt64 Time
        {
            get { return Get<UInt64>("Time"); }
            set { Set("Time", value); }
        }

        public static UInt32 Time_PropertyID
        {
            get { return 0x00013111; }
        }

        public Boolean ToDevice
        {
            get { return Get<Boolean>("ToDevice"); }
            set { Set("ToDevice", value); }
        }
    }

    /// <summary>
    /// The device whose version is asked, its type and the version it reports.
    /// </summary>
    public partial class CVersionCmd
    {
        protected override void DeclareProperties()
        {            Property<UInt32>("DeviceID", 0x00013112, 0u);
            Property<UInt16>("DeviceType", 0x00013113, (UInt16)0);
            Property<UInt32>("DeviceTypeNumber", 0x00013114, 0u);
            Property<String>("VersionString", 0x00013115, "");
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public static UInt32 DeviceID_PropertyID
        {
            get { return 0x00013112; }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public static UInt32 DeviceType_PropertyID
        {
            get { return 0x00013113; }
        }

        public UInt32 DeviceTypeNumber
        {
            get { return Get<UInt32>("DeviceTypeNumber"); }
            set { Set("DeviceTypeNumber", value); }
        }

        public static UInt32 DeviceTypeNumber_PropertyID
        {
            get { return 0x00013114; }
        }

        public String VersionString
        {
            get { return Get<String>("VersionString"); }
            set { Set("VersionString", value); }
        }

        public static UInt32 VersionString_PropertyID
        {
            get { return 0x00013115; }
        }
    }

    /// <summary>
    /// A discovery's status, the virtual device ID it names and the table of the devices it finds.
    /// </summary>
    public partial class CDiscovery
    {
        protected override void DeclareProperties()
        {            Property<String>("StatusMessage", 0x00013116, "");
            Property<String>("VirtualDID", 0x00013117, "");
            Child<CVTable>("VTable");
            // EPATimp2RoomRV3: the level the discovery asks for
            Property<Byte>("DiscoveryLevel", 0x00026022, (Byte)0);
            // VelreNex: whether a discovery is turned on or off, how and for which console
            // program it looks, and whether it names its devices' addresses
            Property<Byte>("Enable", 0x00003001, (Byte)0);
            Property<UInt32>("DiscoveryStrategies", 0x00003002, (UInt32)0);
            Property<UInt16>("DeviceType", 0x00003003, (UInt16)0);
            Property<bool>("DirectedIP", 0x00003004, false);
            // LocatorUtils: the discoveries for single programs that a discovery carries along
            ChildArray<CDiscovery>("RoutingInfo");
        }

        public String StatusMessage
        {
            get { return Get<String>("StatusMessage"); }
            set { Set("StatusMessage", value); }
        }

        public static UInt32 StatusMessage_PropertyID
        {
            get { return 0x00013116; }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }

        public static UInt32 VirtualDID_PropertyID
        {
            get { return 0x00013117; }
        }

        public CVTable VTable
        {
            get { return GetChild<CVTable>("VTable"); }
            set { SetChild("VTable", value); }
        }

        public Byte DiscoveryLevel
        {
            get { return Get<Byte>("DiscoveryLevel"); }
            set { Set("DiscoveryLevel", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public UInt32 DiscoveryStrategies
        {
            get { return Get<UInt32>("DiscoveryStrategies"); }
            set { Set("DiscoveryStrategies", value); }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public bool DirectedIP
        {
            get { return Get<bool>("DirectedIP"); }
            set { Set("DirectedIP", value); }
        }

        /// <summary>
        /// Adds the discovery that packet holds to the ones this discovery carries along.
        /// </summary>
        public void AddRoutingInfo(C1Packet.SPacket packet)
        {
            CDiscovery routing = new CDiscovery();
            routing.SetPacketData(packet);
            CDiscovery[] routingInfo = GetArray<CDiscovery>("RoutingInfo");
            Array.Resize(ref routingInfo, routingInfo.Length + 1);
            routingInfo[routingInfo.Length - 1] = routing;
            SetArray("RoutingInfo", routingInfo);
        }
    }

    /// <summary>
    /// A solution file: the kernel it holds.
    /// </summary>
    public partial class CFileContainer
    {
        protected override void DeclareProperties()
        {
            Child<CKernel>("Kernel");
            // VellaRel: what the file up-converter reads and converts.
            Child<CVersion>("Version");
            // Model: the console application that wrote the file
            Property<UInt32>("ApplicationID", 0x000470A0, 0u);
        }

        public CKernel Kernel
        {
            get { return GetChild<CKernel>("Kernel"); }
            set { SetChild("Kernel", value); }
        }

        public UInt32 ApplicationID
        {
            get { return Get<UInt32>("ApplicationID"); }
            set { Set("ApplicationID", value); }
        }
    }
}
