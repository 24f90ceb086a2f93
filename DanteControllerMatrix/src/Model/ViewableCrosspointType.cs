namespace DanteControllerMatrix.Model
{
    /// <summary>
    /// How a cell of the routing grid is drawn: the crosspoint's own state (crosspoint_*) or the
    /// look of an empty, muted, grey, deferred or selected cell.
    /// </summary>
    public enum ViewableCrosspointType
    {
        Off,
        OffSelected,
        OffDeferred,
        NotUsed,
        PreviouslyUsed,
        SelectedBackgroundCP,
        Connect_Deferred,
        DeferredSelected,
        DeferredUnsel,
        Muted,
        MutedDeferred,
        Gray,
        MutedGray,
        crosspoint_none,
        crosspoint_unused,
        crosspoint_notAvailable,
        crosspoint_cneInvalid,
        crosspoint_expectedInitializationError,
        crosspoint_Muted,
        crosspoint_Analog,
        crosspoint_AnalogAndAudioMuteGroups,
        crosspoint_AnalogAndLogoGroups,
        crosspoint_AudioUDP,
        crosspoint_AudioUDPAndAudioMuteGroups,
        crosspoint_AudioUDPAndLogoGroups,
        crosspoint_DeviceManaged,
        crosspoint_DeviceManagedAndAudioMuteGroups,
        crosspoint_DeviceManagedAndLogoGroups,
        crosspoint_danteSubscribed,
        crosspoint_danteAirSubscribed,
        crosspoint_danteUnresolved,
        crosspoint_danteNotExist
    }
}
