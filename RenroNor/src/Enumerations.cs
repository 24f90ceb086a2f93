namespace RenroNor
{
    /// <summary>
    /// The camera commands a RoomR manual camera command carries (CameraControlEnum), each with its
    /// VISCA string in InitCameraCommands where it has one.
    /// </summary>
    public enum ECameraCommand : byte
    {
        PTZStop,
        PTZUp,
        PTZDown,
        PTZLeft,
        PTZRight,
        ZoomTele,
        ZoomWide,
        PZomStop,
        FocusAuto,
        FocusFar,
        FocusNear,
        ExposureAuto,
        BacklightOn,
        BacklightOff,
        Brightness,
        Brightness_Inquiry,
        Contrast_Inquiry,
        Sharpness,
        Sharpness_Inquiry,
        Saturation_Inquiry,
        AutoWhiteBalance_Inquiry,
        OnePushWhiteBalance_Trigger,
        Reset,
        ClearMemory,
        GlobePowerOn,
        GlobePowerOff,
        GlobeStatus,
        GoToPreset,
        TriggerPreset,
        Preset_Set,
        Preset_Recall,
        ADM_CameraClear,
        ADM_CameraPresetSave,
        ADM_CameraPresetRun,
        ADM_CameraPresetRestore,
        // The camera command table holds the pan and tilt moves under these names.
        PanLeft = PTZLeft,
        PanRight = PTZRight,
        TiltUp = PTZUp,
        TiltDown = PTZDown,
    }

    /// <summary>
    /// The endpoint types under the names of the reference and baseline paths; each has the number
    /// of its EEPT endpoint type.
    /// </summary>
    public enum EPT : ushort
    {
        ePDfw = 0,
        MICROPHONE = (ushort)EPPT2RoomRCommon.EEPT.Microphone,
        OUTPUT = (ushort)EPPT2RoomRCommon.EEPT.Output_Line,
        L_SPEAKER50 = (ushort)EPPT2RoomRCommon.EEPT.Speaker,
        R_PROCESSOR50 = (ushort)EPPT2RoomRCommon.EEPT.Processing,
        BR_FEED = (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic,
        CT_MUSIC_PLAYERS = (ushort)EPPT2RoomRCommon.EEPT.USB_Rx,
        SRMICROPHONE = (ushort)EPPT2RoomRCommon.EEPT.SR_Microphone,
        HUDDLE_MICROPHONE = (ushort)EPPT2RoomRCommon.EEPT.HMicrophone,
        HPROCESSOR50 = (ushort)EPPT2RoomRCommon.EEPT.HProcessing,
        CT_BR_FEED = (ushort)EPPT2RoomRCommon.EEPT.CT_BeamformingMic,
        CT_L_SPEAKER = (ushort)EPPT2RoomRCommon.EEPT.CT_Speaker,
        CT2_BR_FEED = (ushort)EPPT2RoomRCommon.EEPT.CT2_BeamformingMic,
        CT2_L_SPEAKER = (ushort)EPPT2RoomRCommon.EEPT.CT2_Speaker,
        HCT_BR_FEED = (ushort)EPPT2RoomRCommon.EEPT.CTH_BeamformingMic,
        HCT_L_SPEAKER = (ushort)EPPT2RoomRCommon.EEPT.CTH_Speaker,
    }

    /// <summary>
    /// The content types of the P-Link and G-Link tables, under the names each path gives them;
    /// each has the number of its EEPT endpoint type.
    /// </summary>
    public static class cConst
    {
        public enum Plink : ushort
        {
            EPPT_SOURCE_MIC = (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic,
            EPPT_SOURCE_SPEAKER_GENERIC = (ushort)EPPT2RoomRCommon.EEPT.CT_Speaker,
            EPPT_SOURCE_MICS = (ushort)EPPT2RoomRCommon.EEPT.CT_BeamformingMic,
            EPPT_SOURCE_SPEAKERS = (ushort)EPPT2RoomRCommon.EEPT.CT2_Speaker,
            EPPT_SOURCE_MCBMA = (ushort)EPPT2RoomRCommon.EEPT.CT2_BeamformingMic,
            EPPT_SOURCE_VOICE_LIFT = 52,
        }

        public enum Glink : ushort
        {
            EPPT_BFORM_MIC = (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic,
        }
    }

    public enum djnContentType : ushort
    {
        EJuceMicChannel = (ushort)EPPT2RoomRCommon.EEPT.CTH_BeamformingMic,
        EHUD001BluetoothRx = (ushort)EPPT2RoomRCommon.EEPT.Bluetooth_Expander_Rx,
        EHUD001BluetoothTx = (ushort)EPPT2RoomRCommon.EEPT.Bluetooth_Expander_Tx,
    }

    public enum EPluginType : ushort
    {
        CTIMP013D20MICROPHONE = (ushort)EPPT2RoomRCommon.EEPT.D20_Microphone,
        CTH_SPEAKER = (ushort)EPPT2RoomRCommon.EEPT.CTH_Speaker,
        CHUD002DIALOG360_BMA = 53,
        CHUD002DIALOG360_SPEAKER = 54,
    }

    public enum EGLinkLevels : ushort
    {
        CTIMP013DANTE_RX = (ushort)EPPT2RoomRCommon.EEPT.Dante_Rx,
        HUD002_OUTPUT = 54,
    }

    public enum EContentType : ushort
    {
        GPIO_PLinkDown = (ushort)EPPT2RoomRCommon.EEPT.GPIO,
    }

    /// <summary>
    /// The keys of the live value tables, by endpoint kind.
    /// </summary>
    public enum ETIMPObjectType : ushort
    {
        microphone = (ushort)EPPT2RoomRCommon.EEPT.Microphone,
        fader = (ushort)EPPT2RoomRCommon.EEPT.Fader,
        beamformingmic = (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic,
        srmicrophone = (ushort)EPPT2RoomRCommon.EEPT.SR_Microphone,
        hud001mobiletx = (ushort)EPPT2RoomRCommon.EEPT.Moble_Tx,
        hud001hmic = (ushort)EPPT2RoomRCommon.EEPT.HMicrophone,
        hud001hprocblock = (ushort)EPPT2RoomRCommon.EEPT.HProcessing,
        hud001houtput = 40,
        hud001hspk = (ushort)EPPT2RoomRCommon.EEPT.HSpeaker,
        beamformingmicB = (ushort)EPPT2RoomRCommon.EEPT.CT_BeamformingMic,
        bma360beamformingmic = (ushort)EPPT2RoomRCommon.EEPT.CT2_BeamformingMic,
        hud001ctbmf = (ushort)EPPT2RoomRCommon.EEPT.CTH_BeamformingMic,
        bma360soundreinforcementmic = 52,
        dialogbmf = 53,
    }

    /// <summary>
    /// The operators of a feedback command that set a value (7 and up, as CommandConverter reads
    /// them).
    /// </summary>
    public enum EFeedbackOperators : byte
    {
        IsMuted = 7,
        IsNotMuted,
        GreaterThanolWarningThreshold,
        GreaterThanEqualTolWarningThreshold,
        LessThanolWarningThreshold,
        LessThanEqualTolWarningThreshold,
    }

    public enum ECrossPointTypeSW : ushort
    {
        eCrossPointTypeSW_AES_EBU = 1,
        eCrossPointTypeSW_Video,
        eCrossPointTypeSW_Data,
        eCrossPointTypeSW_Logic,
    }

    public enum ECrossPointType : ushort
    {
        eCrossPointType_NotDefined = 0,
        eCrossPointType_AES_EBU,
        eCrossPointType_Video,
        eCrossPointType_Data,
        eCrossPointType_Logic,
    }

    /// <summary>
    /// Property IDs of a room and of the system that the property mapping checks.
    /// </summary>
    public enum ERoomProps : uint
    {
        NAME = 0,
        GPI_STATES = 1,
    }

    public enum ESystemProps : uint
    {
        GPIO_CONFIG = 1,
    }

    public enum ERIPParameters : uint
    {
        parAA_Name = 0,
    }

    public enum ERIPNodeType : uint
    {
        Attribute = 0,
    }

    public static class CConverter2Constants
    {
        /// <summary>
        /// The monthly recurrences beyond Common's: the last weekday of the month.
        /// </summary>
        public enum EMonthlyRecurrenceType
        {
            LastWeekDay = (int)Common.Utahsystem.EMonthlyRecurrenceType.Specific + 1,
        }
    }

    /// <summary>
    /// The numbers of the reference paths: the EBUS ports, each with the number of its EEPT
    /// endpoint type, and the offsets of the connectors' firmware device IDs.
    /// </summary>
    public static class EPPT2RoomREnumerations
    {
        public enum EBUSPorts : ushort
        {
            EBUSPort_AudioInput = (ushort)EPPT2RoomRCommon.EEPT.Microphone,
            EBUSPort_AudioOutput_Ref = (ushort)EPPT2RoomRCommon.EEPT.Output_Line,
            EBUSPort_PinkOutput = (ushort)EPPT2RoomRCommon.EEPT.Speaker,
            EBUSPort_Processing = (ushort)EPPT2RoomRCommon.EEPT.Processing,
            EBUSPort_BeamformingMic = (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic,
            EBUSPort_VirtualReference = (ushort)EPPT2RoomRCommon.EEPT.Virtual_Reference,
            EBUSPort_EventOutput = (ushort)EPPT2RoomRCommon.EEPT.AEC_Reference,
            EBUSPort_EventOutput_Ref = (ushort)EPPT2RoomRCommon.EEPT.PLink_Reference,
            EBUSPort_SRMic = (ushort)EPPT2RoomRCommon.EEPT.SR_Microphone,
            EBUSPort_HUD_H_UMic = (ushort)EPPT2RoomRCommon.EEPT.HMicrophone,
            EBUSPort_HuddleOutput_Ref = 40,
            EBUSPort_HuddleEventOutput_Ref = (ushort)EPPT2RoomRCommon.EEPT.HSpeaker,
            EBUSPort_CT_BeamformingMic = (ushort)EPPT2RoomRCommon.EEPT.CT_BeamformingMic,
            EBUSPort_CT_BeamformingMic2 = (ushort)EPPT2RoomRCommon.EEPT.CT2_BeamformingMic,
            EBUSPort_CTH_BeamformingMic = (ushort)EPPT2RoomRCommon.EEPT.CTH_BeamformingMic,
            EBUSPort_VUC16_2_360_SpeakerOutput_Ref = 54,
        }

        public enum ConnectorsFWDIDOffsets : uint
        {
            ConnectorsFWDIDOffset = 10,
        }

        public enum HuddleConnectorFWDIDOffsets : uint
        {
            HuddleConnectorFWDIDOffset = 20,
        }

        public enum VUC161ConnectorFWDIDOffsets : uint
        {
            VUC161ConnectorFWDIDOffset = 30,
        }

        public enum VUC162ConnectorFWDIDOffsets : uint
        {
            VUC162ConnectorFWDIDOffset = 40,
        }

        public static class EpptConstants
        {
            public const uint MaxVuc16Per360Device = 4;
        }
    }

    /// <summary>
    /// The status a packet sent to a device carries.
    /// </summary>
    public static class RoomRObject
    {
        public const uint STATUS_DIRTY = (uint)DaldaVan.Constants.EEndPointStatus.Success;
    }

    /// <summary>
    /// The transitions an audio-triggered GPIO output takes: off on a low event, on on a high one.
    /// </summary>
    public enum EGpioOutputControlStates : byte
    {
        AtU_IsOff = 0,
        AtU_IsOn = 1,
    }
}
