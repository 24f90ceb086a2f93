namespace EPPT2RoomR_V3
{
    /// <summary>
    /// The type codes the EPPT version 3 helpers name. The object types of the RoomR objects a
    /// GreenRiver device holds are their payload types in RmrProtocol_V10, so that a location's node
    /// types compare with them; the others (value types, and objects the protocol library has no
    /// class for) are this converter's own numbering.
    /// </summary>
    public class Constants
    {
        public enum EDataType : ushort
        {
            // The type of a value in a value array, as GetPropertyTypeIdFromPropertyId gives it.
            _Bytes = 0,
            _Char = 1,
            _Unsigned16 = 2,
            _Unsigned32 = 3,
            _Float = 4,
            _Unsigned64 = 5,
            _Signed16 = 6,
            _Signed32 = 7,
            _Signed64 = 8,
            _Boolean = 10,

            // The RoomR objects of a GreenRiver device, by their payload type.
            _RedundantDevInfo = 1141,
            _AGC = 1003,
            _BasicMicrophone = 1205,
            _Channel = 1226,
            _Compressor = 1232,
            _DANTECardInfo = 1238,
            _DanteInput = 1073,
            _DanteOutput = 1096,
            _Opt1Delay = 1242,
            _EQBand = 1259,
            _EthernetValues = 1260,
            _GenericFilter = 1010,
            _GRDevice = 1277,
            _Gate = 1035,
            _GraphicEqualizer = 1285,
            _Limiter = 1028,
            _NoiseCancellation = 1036,
            _OutputGR = 1315,
            _SerialPort = 1329,

            // The objects of the GreenRiver world that the protocol library has no class for.
            _DeviceHardwareInfo = 2001,
            _VtableMonitoring = 2002,
            _PTPGenericComponentInfo = 2003,
            _GenericComponent = 2004,
            _VolumeControl = 2005,
            _GreenRiverInterface = 2006,
            _Dirana = 2007,
            _CrossPointModule = 2008,
            _AcousTechDUp = 2009,
            _GPIO = 2010,
            _GPIOGRDevice = 2011,
            _GreenRiverOutput = 2012,
            _DiranaOutput = 2013,
            _GPIOGeneric = 2014,
            _GenericGPIO = 2015,
            _GenericDevice = 2016,
            _AudioConsoleOutput = 2017,
            _CrossPointModuleOutput = 2018,

            // The device model of a GreenRiver, the type of its device's node.
            _GreenRiver = 60001,
        }

        /// <summary>
        /// The names of the properties whose value types the helpers know, for their messages.
        /// </summary>
        public enum EProperties
        {
            Name = 0,
            Gain = 2,
            Mute = 197,
        }

        /// <summary>
        /// The names of the properties this converter reads and writes under IDs of its own.
        /// </summary>
        public enum EOverriddenProperties
        {
            CoarseGain = 231,
        }
    }

    /// <summary>
    /// The routable types of a GreenRiver room's channels, as a crosspoint names its input and
    /// output.
    /// </summary>
    public enum RoutableType : ushort
    {
        all = 0,
        acoustech_amp_input_OBSOLETE,
        acoustech_d_up_at_output_OBSOLETE,
        dante_input,
        dante_output,
        CrossPointModuleInput,
        CrossPointModuleOutput,
        dirana_input,
        dirana_output,
        galexis_input,
        galexis_output,
        greenriver_input,
        greenriver_output,
        subcore_speaker_input_OBSOLETE,
        grio_generic_input,
        grio_generic_output,
        grio_generic_IO,
        generic_grio_IO,
        generic_OBSOLETE,
    }

    /// <summary>
    /// The kinds of physical component a GreenRiver room places.
    /// </summary>
    public enum PhysicalComponentType : ushort
    {
        generic = 0,
        acoustech_amp,
        acoustech_d_up,
        dante_input,
        dante_output,
        dirana,
        galexis_interface,
        galexis_output_interface,
        green_river_interface,
        subcore_speaker,
        generic_grio,
        generic_grio_io,
    }

    /// <summary>
    /// The kinds of logical component a GreenRiver room places.
    /// </summary>
    public enum LogicalComponentType : ushort
    {
        _ALL_COMPONENTS = 0,
        _ACOUSTECH_AMP,
        _ACOUSTECH_D_UP,
        _AUDIO_CONSOLE,
        _CORE_SPEAKER,
        _DANTE_INPUT,
        _DANTE_OUTPUT,
        _DEVICE,
        _DIRANA,
        _GPIO,
        _GPIO_OUTPUT,
    }

    /// <summary>
    /// How a crosspoint joins its input and output channels.
    /// </summary>
    public enum CrosspointType : ushort
    {
        _1to1 = 1,
        _MtoM,
        _MtoN,
    }
}
