namespace EPATimp2RoomR_V1
{
    /// <summary>
    /// The type codes of the version 1 converter. A location that a value command names starts at
    /// its device's node (a CTimpDeviceProps of the kernel, whose node type is TYPE_BOX_CONTROL);
    /// an endpoint's value is then named by the endpoint's node (an eObjType code) and the node of
    /// the endpoint's block (a TYPE_ code), whose type picks the EPA command that carries it.
    /// </summary>
    public static class Constants
    {
        public enum EDataType : ushort
        {
            TYPE_NULL = 0,

            // The blocks of an endpoint, in the order of their EPA block numbers (1 up).
            TYPE_IN_PORT = 1,
            TYPE_IN_PORT_PRE_EQ,
            TYPE_IN_PORT_POST_EQ,
            TYPE_IN_PORT_ALARMS,
            TYPE_IN_PORT_ENABLE,
            TYPE_IN_PORT_STEREO,
            TYPE_OUT_PORT,
            TYPE_RF_SIGNAL_GENERATOR,
            TYPE_GROUP,
            TYPE_CROSS_POINT,
            TYPE_MIXER,
            TYPE_FILTER,
            TYPE_METER,
            TYPE_RING_BALANCED_DELAY,
            TYPE_DELAY,
            TYPE_DYNAMICS_NAME,
            TYPE_COMPRESSOR,
            TYPE_LIMITER,
            TYPE_EXPANDER,
            TYPE_GATE,
            TYPE_DYNAMICS_NAME_MODULE_RIDE_GAIN,
            TYPE_FLEX_Q,
            TYPE_LOGIC,
            TYPE_PHASE_INVERT,
            TYPE_EQ_ENABLE,
            TYPE_SRC_PORT,
            TYPE_SRC_ENABLE,
            TYPE_TALKBACK,
            TYPE_CONTROL,
            TYPE_TDM_OUT_PORT,
            TYPE_TDM_IN_PORT,
            TYPE_POWER_SUPPLY,
            TYPE_DOWNMIX_ON_OFF,
            TYPE_DOWNMIX_MATRIX,
            TYPE_SEPARATED_POWER_SUPPLY,

            // The stack's and the device's own settings.
            TYPE_SPEAKER_SETTINGS = 100,
            TYPE_SPEAKER_STACK,
            TYPE_SIGNAL_GENERATOR_BOX,
            TYPE_POWER_SUPPLY_BOX,
            TYPE_BOX_ALARMS,

            // The endpoints of a device.
            eObjTypeNone = 200,
            eObjTypeEMic,
            eObjTypeEInput,
            eObjTypeDante,
            eObjTypeSoftRx,
            eObjTypeOutput,
            eObjTypeSpeaker,
            eObjTypeTelcoRx,
            eObjTypeDanteSpk,
            eObjTypeBfm,
            eObjTypeShareRx,
            eObjTypeTelcoTx,
            eObjTypeSoftTx,
            eObjTypeDanteSpkRef,
            eObjTypeSoftRef,
            eObjTypeShareTx,
            eObjTypeShareRef,
            eObjTypeSgen,
            eObjTypeSideTone,
            eObjTypeAdvanced,

            /// <summary>
            /// A device's settings: the node of a CTimpDeviceProps, whose payload type it is.
            /// </summary>
            TYPE_BOX_CONTROL = 1099,
        }
    }

    /// <summary>
    /// The endpoint types of a version 1 device, as its EPA commands number them.
    /// </summary>
    public enum eEPT : ushort
    {
        EPT_MIC = 1,
        EPT_INPUT,
        EPT_TELCO_RX,
        EPT_TELCO_TX,
        EPT_VOIP_RX,
        EPT_VOIP_TX,
        EPT_OUTPUT,
        EPT_SPEAKER,
        EPT_PROC,
        EPT_FADER,
        EPT_DANTE,
        EPT_BFM,
        EPT_USB_RX,
        EPT_USB_TX,
        EPT_VIRTUAL_REF,
        EPT_AEC_REF,
        EPT_PLINKIN,
        EPT_PLINKOUT,
        EPT_UA,
        EPT_GPIO,
        EPT_SGEN,
        EPT_PLINK_REF,
        EPT_SRMIC,
    }

    /// <summary>
    /// The kinds of logical component of a version 1 room.
    /// </summary>
    public enum LogicalComponentType : ushort
    {
        eMIC = 1,
        eINPUT,
        eDANTE,
        eSOFT_RX,
        eOUTPUT,
        eSPK,
        eTELCO_RX,
        eDANTE_SPK,
        eBFM,
        eSHARE_RX,
        eTELCO_TX,
        eSOFT_TX,
        eDANTE_SPK_REF,
        eSOFT_REF,
        eSHARE_TX,
        eSHARE_REF,
        eMIC_SIDE_TONE,
    }

    /// <summary>
    /// The routable types of a version 1 room's channels.
    /// </summary>
    public enum RoutableType : ushort
    {
        eMIC = 1,
        eINPUT,
        eDANTE,
        eSOFT_RX,
        eSGEN,
        eOUTPUT,
        eSPK,
        eTELCO_RX,
        eDANTE_SPK,
        eMIC_SIDE_TONE,
        eREF,
        eREF_DANTE,
        eBFM,
        eSHARE_RX,
        eTELCO_TX,
        eSOFT_TX,
        eDANTE_SPK_REF,
        eSOFT_REF,
        eSHARE_TX,
        eSHARE_REF,
    }
}
