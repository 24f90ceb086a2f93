namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// The mute state of a device clock or of its audio paths.
    /// </summary>
    public enum MuteEnum
    {
        None,
        NoMute,
        Mute,
        MUTE,
        CLEAR,
        DISABLE,
        MUTE_CLOCK_UNLOCKED,
        MasterMute,
        InputMute,
        NetMute,
        NetworkMute,
        DestToNet,
        SrcToDest
    }
}
