namespace VelviRix
{
    /// <summary>
    /// What a room run command asks the device for, as CRunCommand.CommandType numbers it.
    /// </summary>
    internal enum ERunCommandType : uint
    {
        SendPowerCommand = 0,
        DividerStateChange = 1,
        SendMCCFMessage = 2,
        SendEBUSMessage = 4
    }

    /// <summary>
    /// A matrix command's kind, as CMatrixCmd.MatrixCmdType numbers it: a crosspoint set or a
    /// reference to one.
    /// </summary>
    internal enum EMatrixCmdType : uint
    {
        CrosspointBreakThru = 0,
        Reference = 1
    }

    /// <summary>
    /// How an output reference crosspoint is addressed: by reference or by index.
    /// </summary>
    internal enum EOutputRefCrosspointType : uint
    {
        Basic = 0,
        ORRef = 1,
        ORIndex = 2
    }

    /// <summary>
    /// The change of a stack a device reports; its kind is not told apart here.
    /// </summary>
    internal enum ERmrStackChanged : byte
    {
        UNKNOWN = 0
    }

    /// <summary>
    /// The endpoint type a plink list names for a device found in the park.
    /// </summary>
    internal enum ENetworkDataTypes : ushort
    {
        VoipRxPODef = 5,
        BeamFormingMicPODef = 13,
        DialogMicPODef = 28,
        UsbReceiveExpPODef = 29,
        BinDefined1 = 31,
        BinDefined2 = 32,
        CTBeamFormingMicPODef = 45,
        CTSpeakerOutputPODef = 47,
        CTHBeamFormingMicPODef = 50,
        CTHSpeakerOutputPODef = 51,
    }

    /// <summary>
    /// The CPU (endpoint type) and board (block) a beamformer reports its mode and zones from.
    /// </summary>
    internal enum ECPUList
    {
        BlockFarm = 13,
        Clp = 45,
    }

    internal enum EBoardNumbers
    {
        Pm_Extender = 7,
    }

    /// <summary>
    /// The block of a processing endpoint that holds the feedback eliminator's notches.
    /// </summary>
    internal enum EPlaneEBUSS : uint
    {
        FEEDBACK_NOTCH_ARRAY = 20,
    }

    /// <summary>
    /// What a feedback command does: the first six are the feedback command of a RoomR feedback
    /// control, the others the FBE operator that names the notch setting changed.
    /// </summary>
    internal enum EFeedbackCommands : byte
    {
        SetFbFrq = 0,
        ClearFbFrq = 1,
        ClearAllFbFrq = 2,
        AutoSweepFbFrq = 3,
        ClearSomeFbFrq = 4,
        FrqReport = 5,
        SetMin = 6,
        SetDwell = 7,
        SetGain = 8,
        SetWidth = 9,
        SetRolloff = 10,
    }

    /// <summary>
    /// RoomR property IDs the set-value reader treats specially: the coarse gain code and the
    /// properties that carry a logical channel ID, sent as its label. The others stand for
    /// properties no object here declares.
    /// </summary>
    internal enum EPropertyId : ushort
    {
        CoarseGain = 231,
        DeviceLabel = 233,
        AreaLabel = 234,
        IOChannelBaudrate = 235,
        BackupServerConnectionStatus = 236,
    }

    /// <summary>
    /// Property IDs that are read back from the EPA side without a way back to it.
    /// </summary>
    internal enum EProcBlockproperties : uint
    {
        ParameterType_VALUE = 0x29000290,
    }

    internal enum ECTSpeakerOutputProperties : uint
    {
        DeviceAddress = 0x29000291,
        IsHorizontal = 0x29000292,
    }

    internal enum ERunCommandTypes : byte
    {
        User = 1,
    }

    internal enum CParkevents : byte
    {
        Stack_Changed_event_detected_change = 1,
        Stack_Changed_event_delete_device = 2,
    }

    internal enum CRPartitionConstants : byte
    {
        Partition_Active_yes = 1,
    }

    internal enum CRoomRSet1Constants : byte
    {
        Commit_Changes_Reboot = 1,
        Commit_Changes_Unlatch_Save = 2,
    }

    internal enum CROOMrConstants : byte
    {
        UC_OFF = 0,
        UC_ON = 1,
    }

    /// <summary>
    /// Node types under a device that stand for the device itself: its extender, PM module and
    /// PM slot.
    /// </summary>
    internal static class MyCTypeId
    {
        internal const uint EXTENDERID = 1134;
        internal const uint PMMODULEID = 1135;
        internal const uint PMSLOTID = 1136;
    }

    /// <summary>
    /// Kernel property IDs of a device's name and serial number.
    /// </summary>
    internal static class LocationIDs
    {
        internal const uint DeviceNameField = 0;
        internal const uint HardwareSerialNumber = 108;
    }

    /// <summary>
    /// The first location node (device) of the channels a system check reports on.
    /// </summary>
    internal enum ConfigServiceObject : uint
    {
        Basic_Microphone = 1002,
    }

    internal enum AudioServiceObject : uint
    {
        Microphone = 1004,
        Standard_Microphone = 1124,
    }

    internal enum TelephoneInterfaceServiceObject : uint
    {
        Telco_Receive = 1006,
    }

    /// <summary>
    /// The packet type of a packet to the device: data, or the one authentication packet.
    /// </summary>
    internal enum PacketType : uint
    {
        Data = 1,
        Authentication = 2,
    }

    /// <summary>
    /// RoomR node types a meter or filter location is checked against.
    /// </summary>
    internal enum RoomRDataType : uint
    {
        DtOutput = 1005,
        DtSpeakerOutput = 1027,
        DtRouter = 1078,
    }
}
