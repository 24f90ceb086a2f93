namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// The settings a preset can hold: the save dialog's names, the load dialog's names (in the
    /// order it lists them) and the steps the apply progress runs.
    /// </summary>
    public enum SelectPresetParamType
    {
        Name,
        Redundany,
        VLAN,
        PreferredPTPMaster,
        ExternalWordClockLock,
        PullUp,
        SampleRate,
        Encoding,
        Latency,
        HARemoteBridgeMode,
        StaticIPAddress,
        ChannelLabel,
        Bundles,
        AvaialbleChannels,
        SubscribedTransmitters,

        DEVICE_NAME,
        REDUNDANCY,
        SWITCH_VLAN,
        PREFERRED_MASTER,
        EXTERNAL_WORD_LOCK,
        PULL_UP,
        SAMPLE_RATE_AND_ENCODING,
        LATENCY_SETTINGS,
        HA_REMOTE_BRIDGE_MODE,
        NETWORKING,
        ENCODING,
        CHANNEL_LABELS_TX,
        HIGH_NUMBER_OF_FLOWS,
        CHANNEL_LABELS_RX,
        CONNECTION_MCD_CHANNEL,

        NameAndSubscription,
        PreferredClock,
        NetworkRedundancyMode,
        ExternalWordClock,
        AudioSampleRatePullUp,
        AudioSampleRate,
        Receiver,
        Transmitter,
        TransmitterFlows,
        Subscription
    }
}
