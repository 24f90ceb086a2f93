using System.ComponentModel;

namespace RmrProtocol_V10
{
    // 017_DeviceProps: the kinds of communication test a device runs, the network ports it runs
    // them from and the VoIP codecs it offers; their numbers, which CCommunicationTestCmd carries
    // as Type and NetworkPort, are the project's own choice.

    /// <summary>
    /// The test a device runs; Max marks the end of the list and is never offered.
    /// </summary>
    public enum ECommTestType
    {
        None = 0,
        Ping = 1,
        Traceroute = 2,
        Max = 3
    }

    /// <summary>
    /// The port a device runs its test from: its own network (EKI) or its VoIP port (SIP).
    /// </summary>
    public enum ECommTestNetworkPort
    {
        EKI = 0,
        SIP = 1
    }

    /// <summary>
    /// The VoIP codecs, whose order of preference the device's three codec priorities give.
    /// </summary>
    public enum ECodec
    {
        [Description("G.711 u-law")]
        ULaw = 0,
        [Description("G.711 A-law")]
        ALaw = 1,
        [Description("G.722")]
        G722 = 2
    }
}
