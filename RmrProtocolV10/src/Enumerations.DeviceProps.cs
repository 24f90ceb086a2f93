namespace RmrProtocol_V10
{
    // DeviceProps: the kinds of communication test a device runs and the network ports it runs
    // them from; their numbers, which CCommunicationTestCmd carries as Type and NetworkPort, are
    // the project's own choice.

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
}
